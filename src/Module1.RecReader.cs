internal partial class Module1
{
    /// <summary>
    /// Zeroes only the int at offset 12 and leaves every other field as it was, returning the same
    /// pointer so the call can be chained.
    /// </summary>
    internal static unsafe _dinfo_file* InitDinfoFile(_dinfo_file* b)
    {
        *(int*)((nint)b + 12) = 0;
        return b;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std._Exception_ptr* CopyExceptionPtr(std._Exception_ptr* b, std._Exception_ptr* _Rhs)
    {
        __ExceptionPtrCopy(b, _Rhs);
        return b;
    }

    /// <summary>
    /// Copy-constructs an iterator by first clearing both words (the container-proxy pointer at 0
    /// and the next-iterator link at 4), so AssignIteratorBase starts from an unregistered iterator
    /// rather than from whatever bytes the memory held.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std._Iterator_base12* ConstructIterator(std._Iterator_base12* b, std._Iterator_base12* _Right)
    {
        *(int*)b = 0;
        *(int*)((nint)b + 4) = 0;
        AssignIteratorBase(b, _Right);
        return b;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.bt* ConstructAllocator(std.bt* b, std.bt* h)
    {
        return b;
    }

    /// <summary>
    /// Caches the process id from NIWDebug in DebugPidD; InitDebugPidE and InitDebugPidF do the
    /// same for their own fields.
    /// </summary>
    internal static void InitDebugPidD()
    {
        DebugPidD = MSLib.Diagnostics.NIWDebug.PID;
    }

    /// <summary>
    /// Converts the NUL-terminated byte string to a managed string and writes it with the fixed tag
    /// "REC", passed both as category and as source, at the caller's level.
    /// </summary>
    internal static unsafe void WriteDebugLogD(int nLevel, sbyte* pMsg)
    {
        string message = new string(pMsg);
        string tag = "REC";
        MSLib.Diagnostics.NIWDebug.WriteLine(message, tag, tag, nLevel);
    }

    /// <summary>
    /// Elapsed ticks between two 32-bit counter readings. Without a wrap it is a plain difference:
    /// 100 then 250 gives 150. When the counter has wrapped (nCur &lt; nPre), the unsigned
    /// subtraction already wraps and one more is taken off: nPre 0xFFFFFFF0 and nCur 0x10 give 0x20
    /// - 1 = 31.
    /// </summary>
    internal static uint GetTickDiffD(uint nPre, uint nCur)
    {
        if (nCur >= nPre)
        {
            return nCur - nPre;
        }
        return nCur - nPre - 1;
    }

    /// <summary>
    /// The file handle lives in the int at offset 4. Both 0 and all-ones (the Win32
    /// INVALID_HANDLE_VALUE) count as closed, so a reader that was never opened and one whose open
    /// failed both report 0.
    /// </summary>
    internal unsafe static int IsRecReaderOpen(CRecReader* b)
    {
        bool value;
        uint num = (uint)(*(int*)((nint)b + 4));
        if (num != 0 && num != uint.MaxValue)
        {
            value = true;
        }
        else
        {
            value = false;
        }
        return value ? 1 : 0;
    }

    /// <summary>
    /// Stores the handle where IsRecReaderOpen, SeekHour and SeekData read it, at offset 4,
    /// truncated to 32 bits.
    /// </summary>
    internal static unsafe void SetRecReaderFile(CRecReader* b, void* hFile)
    {
        *(int*)((nint)b + 4) = (int)(nint)hFile;
    }

    /// <summary>
    /// Copies the NUL-terminated path into the character buffer at offset 316 of the reader. The
    /// loop keeps a single source pointer and writes through it at a fixed distance (destination
    /// minus source), and it stops only after it has copied the terminating zero, so the stored
    /// path is always terminated.
    /// </summary>
    internal static unsafe void SetRecReaderPath(CRecReader* b, sbyte* pFullPath)
    {
        sbyte* ptr;
        sbyte b2;
        int num = (int)((nint)b + 316L - (nint)pFullPath);
        ptr = pFullPath;
        do
        {
            b2 = *ptr;
            *(ptr + num) = b2;
            ptr += 1;
        }
        while (b2 != 0);
    }

    /// <summary>
    /// Counts error codes 1, 2 and 3 in separate counters at offsets 300, 304 and 308. Any other
    /// code is ignored. Only code 3 makes the function return 1, so callers can treat that one as
    /// fatal and codes 1 and 2 as tallies.
    /// </summary>
    internal static unsafe int CountRecReaderError(CRecReader* b, uint ErrorNum)
    {
        int result;
        if (ErrorNum == 1)
        {
            *(int*)((nint)b + 300) = *(int*)((nint)b + 300) + 1;
            result = 0;
        }
        else if (ErrorNum == 2)
        {
            *(int*)((nint)b + 304) = *(int*)((nint)b + 304) + 1;
            result = 0;
        }
        else if (ErrorNum == 3)
        {
            *(int*)((nint)b + 308) = *(int*)((nint)b + 308) + 1;
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Sums the per-frame sizes of a GOP. The frame count sits at offset 288 and the sizes are
    /// 4-byte entries starting at offset 124. The table holds at most 30 entries: with 3 frames of
    /// 10, 20 and 30 the result is 60, and with a count of 35 the first 30 sizes are summed and the
    /// int at offset 292 is added once for all the rest. A count of 0 gives 0.
    /// </summary>
    internal static unsafe uint GetFrameSizeTotal(CRecReaderV3* b, _dgop_data* gop_data)
    {
        uint result;
        uint num;
        uint num3;
        _dgop_data* ptr;
        num3 = 0u;
        result = 0u;
        num = (uint)(*(int*)((nint)gop_data + 288));
        if (0 < num)
        {
            ptr = (_dgop_data*)((nint)gop_data + 124);
            do
            {
                if (result >= 30)
                {
                    return (uint)(*(int*)((nint)gop_data + 292)) + num3;
                }
                num3 += (uint)(*(int*)ptr);
                result += 1;
                ptr = (_dgop_data*)((nint)ptr + 4);
            }
            while (result < num);
        }
        return num3;
    }

    /// <summary>
    /// The reader holds a table of 24 file offsets, one per hour, at offsets 12 to 104, and the
    /// call moves the handle to the chosen hour's offset from the file start (move method 0). It
    /// returns 1 for hours 0 to 23 even if the seek fails, and 0 for anything larger without
    /// touching the file.
    /// </summary>
    internal static unsafe int SeekHour(CRecReaderV3* b, uint dwHourIdx)
    {
        if (dwHourIdx < 24)
        {
            SetFilePointer(*(int*)((nint)b + 4), *(int*)((nint)b + (int)(dwHourIdx * 4u) + 12), 0, 0U);
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Scans 60 entries of the hour record, 4 bytes each. The first size above 314572800 bytes (300
    /// MiB) ends the scan with 3; if none is larger the result is 0. An entry of exactly 300 MiB
    /// passes.
    /// </summary>
    internal static unsafe uint CheckHourSizes(CRecReaderV3* b, _dinfo_hour* Hour)
    {
        int num = 0;
        do
        {
            if ((uint)(*(int*)((nint)Hour + 4 * num)) > 0 && (uint)(*(int*)((nint)Hour + 4 * num)) > 314572800)
            {
                // 3 is the same code that CountRecReaderError counts at offset 308 and answers with
                // 1, unlike codes 1 and 2.
                return 3u;
            }
            num++;
        }
        while (num < 60);
        return 0u;
    }

    /// <summary>
    /// Seeks from the file start and returns 1 only if the new position is at least 288.
    /// SetFilePointer reports failure as 0xFFFFFFFF, which is -1 as a signed int, so a failed seek
    /// also gives 0. Only the low 32 bits of the position are used.
    /// </summary>
    internal static unsafe int SeekData(CRecReaderV3* b, uint dwOffset)
    {
        int num2;
        if (SetFilePointer(*(int*)((nint)b + 4), (int)dwOffset, 0, 0U) >= 288)
        {
            num2 = 1;
        }
        else
        {
            num2 = 0;
        }
        return num2;
    }

    /// <summary>
    /// Same summing rule as the V3 reader's GetFrameSizeTotal, applied to the current-format
    /// reader. The two must stay in step because they read the same _dgop_data layout.
    /// </summary>
    internal static unsafe uint GetFrameSizeTotal(CRecReaderCurrent* b, _dgop_data* gop_data)
    {
        uint result;
        uint num;
        uint num3;
        _dgop_data* ptr;
        num3 = 0u;
        result = 0u;
        num = (uint)(*(int*)((nint)gop_data + 288));
        if (0 < num)
        {
            ptr = (_dgop_data*)((nint)gop_data + 124);
            do
            {
                if (result >= 30)
                {
                    return (uint)(*(int*)((nint)gop_data + 292)) + num3;
                }
                num3 += (uint)(*(int*)ptr);
                result += 1;
                ptr = (_dgop_data*)((nint)ptr + 4);
            }
            while (result < num);
        }
        return num3;
    }

    /// <summary>
    /// Follows the same 24-entry hour table and return rule as the V3 overload, because both reader
    /// types keep the handle at offset 4 and the table at offset 12.
    /// </summary>
    internal static unsafe int SeekHour(CRecReaderCurrent* b, uint dwHourIdx)
    {
        if (dwHourIdx < 24)
        {
            SetFilePointer(*(int*)((nint)b + 4), *(int*)((nint)b + (int)(dwHourIdx * 4u) + 12), 0, 0U);
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Same 60-entry, 300 MiB check as the V3 reader's CheckHourSizes, applied to the
    /// current-format reader.
    /// </summary>
    internal static unsafe uint CheckHourSizes(CRecReaderCurrent* b, _dinfo_hour* Hour)
    {
        int num = 0;
        do
        {
            if ((uint)(*(int*)((nint)Hour + 4 * num)) > 0 && (uint)(*(int*)((nint)Hour + 4 * num)) > 314572800)
            {
                return 3u;
            }
            num++;
        }
        while (num < 60);
        return 0u;
    }

    /// <summary>
    /// Same as the V3 reader's SeekData, except that the smallest accepted position here is 296,
    /// not 288.
    /// </summary>
    internal static unsafe int SeekData(CRecReaderCurrent* b, uint dwOffset)
    {
        int num2;
        if (SetFilePointer(*(int*)((nint)b + 4), (int)dwOffset, 0, 0U) >= 296)
        {
            num2 = 1;
        }
        else
        {
            num2 = 0;
        }
        return num2;
    }

    /// <summary>
    /// The buffer handle sits at offset 104, and zero means no buffer, so FreeBuffer is called only
    /// for a non-zero value.
    /// </summary>
    internal static unsafe void FreeAnalyzerBuffer(CAnalyzer* b)
    {
        uint num = (uint)(*(int*)((nint)b + 104));
        if (num != 0)
        {
            FreeBuffer(num);
        }
    }

    internal static unsafe int GetTime32D(int* _Time)
    {
        return _time32(_Time);
    }

    internal static unsafe uint GetPrivateProfileString(sbyte* lpAppName, sbyte* lpKeyName, sbyte* lpDefault, sbyte* lpReturnedString, uint nSize, sbyte* lpFileName)
    {
        return GetPrivateProfileStringA(lpAppName, lpKeyName, lpDefault, lpReturnedString, nSize, lpFileName);
    }

    internal static unsafe tm* ToLocalTime32D(int* _Time)
    {
        return _localtime32(_Time);
    }

    /// <summary>
    /// Passes the trace module id from offset 4 of the trace object, together with the caller's
    /// file, line, category, level and argument list, to AtlTraceVA.
    /// </summary>
    internal static unsafe void TraceV(ATL.CTrace* b, sbyte* pszFileName, int nLine, uint dwCategory, uint nLevel, sbyte* pszFmt, sbyte* args)
    {
        AtlTraceVA((uint)(*(int*)((nint)b + 4)), pszFileName, nLine, dwCategory, nLevel, pszFmt, args);
    }

    /// <summary>
    /// Stores the file-name pointer (truncated to 32 bits) at offset 0 and the line number at
    /// offset 4.
    /// </summary>
    internal static unsafe ATL.CTraceFileAndLineInfo* ConstructTraceFileAndLineInfo(ATL.CTraceFileAndLineInfo* b, sbyte* pszFileName, int nLineNo)
    {
        *(int*)b = (int)(nint)pszFileName;
        *(int*)((nint)b + 4) = nLineNo;
        return b;
    }

    internal static unsafe uint GetTraceCategory(ATL.CTraceCategory* b)
    {
        return (uint)(*(int*)b);
    }

    /// <summary>
    /// _Count is in wide characters, and memmove needs bytes, so the shift doubles it: 5 characters
    /// move 10 bytes. Because it is memmove, the two ranges may overlap.
    /// </summary>
    internal static unsafe char* MoveWideChars(char* _First1, char* _First2, uint _Count)
    {
        return (char*)memmove(_First1, _First2, _Count << 1);
    }

    internal static unsafe void AssignWideChar(char* _Left, char* _Right)
    {
        *(short*)_Left = *(short*)_Right;
    }

    /// <summary>
    /// Initializes an empty container proxy: a null container pointer at 0 and no first iterator at
    /// 4.
    /// </summary>
    internal static unsafe std._Container_proxy* ConstructIterator(std._Container_proxy* b)
    {
        *(int*)b = 0;
        *(int*)((nint)b + 4) = 0;
        return b;
    }

    internal static unsafe void DestroyException(std.runtime_error* b)
    {
        DestroyException((std.exception*)b);
    }

    /// <summary>
    /// Copies the locale pointer, then calls LocaleIncref on it.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.locale* CopyLocale(std.locale* b, std.locale* _Right)
    {
        int num = *(int*)_Right;
        *(int*)b = num;
        LocaleIncref(num);
        return b;
    }

    internal static unsafe void DestroyException(std.system_error* b)
    {
        DestroyException((std.exception*)b);
    }

    internal static unsafe void DestroyException(std.ios_base.failure* b)
    {
        DestroyException((std.exception*)b);
    }

    internal static void InitDebugPidE()
    {
        DebugPidE = MSLib.Diagnostics.NIWDebug.PID;
    }

    /// <summary>
    /// Must run before CalcNetSizeE, which reads auz; it subtracts avb and a fixed 40 from avc.
    /// </summary>
    internal static void CalcInnerSizeE()
    {
        auz = avc - avb - 40;
    }

    internal static void CalcNetSizeE()
    {
        auw = auz - auy;
    }

    /// <summary>
    /// The read position is at offset 0, the write position at 4 and the capacity at 8. With
    /// capacity 100, read 10 and write 30 the free space is 100 - 30 + 10 = 80, and with read 30
    /// and write 10 it is 20. Equal positions give the whole capacity, so an empty ring reports
    /// capacity free.
    /// </summary>
    internal static unsafe int GetRingFreeSize(CRingBuffer* b)
    {
        int num3;
        int num4;
        num3 = *(int*)b;
        num4 = *(int*)((nint)b + 4);
        if (num3 <= num4)
        {
            return *(int*)((nint)b + 8) - num4 + num3;
        }
        return num3 - num4;
    }

    /// <summary>
    /// Used space, the counterpart of GetRingFreeSize. With capacity 100, positions 10 and 30 give
    /// 20, and equal positions give 0. For any state the two results add up to the capacity.
    /// </summary>
    internal static unsafe int GetRingUsedSize(CRingBuffer* b)
    {
        int num;
        int num3;
        int num4;
        num3 = *(int*)b;
        num4 = *(int*)((nint)b + 4);
        if (num3 <= num4)
        {
            return num4 - num3;
        }
        num = *(int*)((nint)b + 8) - num3 + num4;
        return num;
    }

    /// <summary>
    /// Starts the ring empty with a capacity of 1. The int at offset 12 holds the NewArray(1)
    /// result.
    /// </summary>
    internal static unsafe CRingBuffer* ConstructRingBuffer(CRingBuffer* b)
    {
        *(int*)b = 0;
        *(int*)((nint)b + 4) = 0;
        *(int*)((nint)b + 8) = 1;
        *(int*)((nint)b + 12) = NewArray(1u);
        return b;
    }

    /// <summary>
    /// Empties the ring by setting both positions to 0. The capacity and the buffer at offset 12
    /// are kept, so data is not erased, only made unreachable.
    /// </summary>
    internal static unsafe void ResetRingBuffer(CRingBuffer* b)
    {
        *(int*)b = 0;
        *(int*)((nint)b + 4) = 0;
    }

    /// <summary>
    /// Rounds up to the next multiple of 4 by adding 3 and clearing the two low bits: 5 becomes 8,
    /// 8 stays 8, 0 stays 0. Negative inputs are rounded toward positive infinity in the same way,
    /// so -5 gives -4.
    /// </summary>
    internal static int LENGTH_ALIGN_4_BYTE(int x)
    {
        return (x + 3) & -4;
    }

    /// <summary>
    /// The length in characters is kept at offset 20, and the terminator is not counted.
    /// </summary>
    internal static unsafe uint GetStringLength(std.StdWString* b)
    {
        return (uint)(*(int*)((nint)b + 20));
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ki* ConstructIterator(std.ki* b, std.ki* h)
    {
        *(int*)b = 0;
        *(int*)((nint)b + 4) = 0;
        AssignIteratorBase((std._Iterator_base12*)b, (std._Iterator_base12*)h);
        return b;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.kk* ConstructIterator(std.kk* b, std.kk* h)
    {
        *(int*)b = 0;
        *(int*)((nint)b + 4) = 0;
        AssignIteratorBase((std._Iterator_base12*)b, (std._Iterator_base12*)h);
        return b;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ia* ConstructIterator(std.ia* b, std.ia* h)
    {
        *(int*)b = 0;
        *(int*)((nint)b + 4) = 0;
        AssignIteratorBase((std._Iterator_base12*)b, (std._Iterator_base12*)h);
        return b;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ig* ConstructIterator(std.ig* b, std.ig* h)
    {
        *(int*)b = 0;
        *(int*)((nint)b + 4) = 0;
        AssignIteratorBase((std._Iterator_base12*)b, (std._Iterator_base12*)h);
        return b;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.CharAllocator* ConstructAllocator(std.CharAllocator* b, std.CharAllocator* h)
    {
        return b;
    }

    /// <summary>
    /// The wide string keeps its capacity at offset 24. Below 8 characters the text sits inline,
    /// starting at offset 4. From 8 upward, offset 4 holds a pointer to a heap buffer instead.
    /// GetStringBuffer and SetStringEnd make the same choice, and the three must agree.
    /// </summary>
    internal static unsafe char* GetStringChars(std.StdWString* b)
    {
        nint result;
        if (8u <= (uint)(*(int*)((nint)b + 24)))
        {
            result = *(int*)((nint)b + 4);
        }
        else
        {
            result = (nint)b + 4;
        }
        return (char*)result;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.WCharAllocator* ConstructAllocator(std.WCharAllocator* b, std.WCharAllocator* h)
    {
        return b;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.MetaItemAllocator* ConstructAllocator(std.MetaItemAllocator* b, std.MetaItemAllocator* h)
    {
        return b;
    }

    /// <summary>
    /// Takes over the manager pointer and stores it at offset 0; DestroyManagerHolder later
    /// destroys it and frees it.
    /// </summary>
    internal static unsafe std.FileListManagerPtr* ConstructManagerHolder(std.FileListManagerPtr* b, CNmdNmtFileListManager* _Ptr)
    {
        *(int*)b = (int)(nint)_Ptr;
        return b;
    }

    /// <summary>
    /// A null pointer means the holder owns nothing, and then the call does nothing. Otherwise the
    /// manager is torn down before its memory is released.
    /// </summary>
    internal static unsafe void DestroyManagerHolder(std.FileListManagerPtr* b)
    {
        CNmdNmtFileListManager* ptr = (CNmdNmtFileListManager*)*(int*)b;
        if (ptr != null)
        {
            DestroyFileListManager(ptr);
            delete(ptr);
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.RecFileDataAllocator* ConstructAllocator(std.RecFileDataAllocator* b, std.RecFileDataAllocator* h)
    {
        return b;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ka* ConstructAllocator(std.ka* b, std.ka* h)
    {
        return b;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.PlayBackMediaAllocator* ConstructAllocator(std.PlayBackMediaAllocator* b, std.PlayBackMediaAllocator* h)
    {
        return b;
    }

    /// <summary>
    /// Always runs the manager's teardown. The memory itself is freed only when bit 0 of h is set,
    /// so the same routine serves both delete and a plain destructor call. The pointer is returned
    /// in either case, even after it has been freed.
    /// </summary>
    internal static unsafe void* DeleteFileListManager(CNmdNmtFileListManager* b, uint h)
    {
        DestroyFileListManager(b);
        if ((h & 1u) != 0)
        {
            delete(b);
        }
        return (void*)b;
    }

    /// <summary>
    /// Sets the length at offset 20 and writes a zero character at index _Newsize of whichever
    /// buffer is active (inline below capacity 8, heap otherwise). It does not check _Newsize
    /// against the capacity.
    /// </summary>
    internal static unsafe void SetStringEnd(std.StdWString* b, uint _Newsize)
    {
        char* ptr;
        *(int*)((nint)b + 20) = (int)_Newsize;
        if (8u <= (uint)(*(int*)((nint)b + 24)))
        {
            ptr = (char*)*(int*)((nint)b + 4);
        }
        else
        {
            ptr = (char*)((nint)b + 4L);
        }
        ptr[_Newsize] = '\0';
    }

    internal static unsafe char* GetStringBuffer(std.StdWString* b)
    {
        nint result;
        if (8u <= (uint)(*(int*)((nint)b + 24)))
        {
            result = *(int*)((nint)b + 4);
        }
        else
        {
            result = (nint)b + 4;
        }
        return (char*)result;
    }

    internal static unsafe void Deallocate(std.WCharAllocator* b, char* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe void Deallocate(std.ContainerProxyAllocator* b, std._Container_proxy* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Requests _Count proxies from AllocateProxies, with 0 as its second argument.
    /// </summary>
    internal static unsafe std._Container_proxy* Allocate(std.ContainerProxyAllocator* b, uint _Count)
    {
        return AllocateProxies(_Count, 0);
    }

    internal static unsafe uint MaxSize(std.StdWString* b)
    {
        return 2147483646u;
    }

    internal static unsafe char* Allocate(std.WCharAllocator* b, uint _Count)
    {
        return AllocateWideChars(_Count, 0);
    }

    internal static unsafe uint MaxSize(std.WCharAllocator* b)
    {
        return 2147483647u;
    }

    /// <summary>
    /// Registers DestroyGlobalFileListManager with _atexit_m so the global manager is torn down at
    /// exit.
    /// </summary>
    internal static unsafe void RegisterFileListManagerExitHandler()
    {
        _atexit_m(&DestroyGlobalFileListManager);
    }

    /// <summary>
    /// Container proxies hold only plain pointers, so destroying one does nothing; Destroy and
    /// DestroyAt below are empty for the same reason.
    /// </summary>
    internal static unsafe void DestroyValue(std.ContainerProxyAllocator* _Alval, std._Container_proxy* _Pdest)
    {
    }

    internal static unsafe std.ContainerProxyAllocator* ConvertAllocator(std.ContainerProxyAllocator* b, std.WCharAllocator* h)
    {
        return b;
    }

    internal static unsafe void Destroy(std.ContainerProxyAllocator* b, std._Container_proxy* _Ptr)
    {
    }

    internal static unsafe std._Container_proxy* Forward(std._Container_proxy* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void DestroyAt(std._Container_proxy* _Ptr)
    {
    }

    /// <summary>
    /// Placement delete takes no action; ConstructValue relies on it to release nothing when a
    /// placement construction fails.
    /// </summary>
    internal static unsafe void delete(void* b, void* h)
    {
    }

    /// <summary>
    /// Placement new returns the caller's storage unchanged and ignores the size.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where)
    {
        return _Where;
    }

    internal static unsafe char* wmemmove(char* _S1, char* _S2, uint _N)
    {
        return (char*)memmove(_S1, _S2, _N << 1);
    }

    /// <summary>
    /// Clears all four 32-bit fields of the expanded GOP record.
    /// </summary>
    internal static unsafe _ExpendGop_data* InitExpendGopData(_ExpendGop_data* b)
    {
        *(int*)b = 0;
        *(int*)((nint)b + 4) = 0;
        *(int*)((nint)b + 8) = 0;
        *(int*)((nint)b + 12) = 0;
        return b;
    }

    internal static void InitDebugPidF()
    {
        DebugPidF = MSLib.Diagnostics.NIWDebug.PID;
    }

    /// <summary>
    /// Same logging as WriteDebugLogD; the two must stay in step.
    /// </summary>
    internal static unsafe void WriteDebugLogF(int nLevel, sbyte* pMsg)
    {
        string message = new string(pMsg);
        string tag = "REC";
        MSLib.Diagnostics.NIWDebug.WriteLine(message, tag, tag, nLevel);
    }

    /// <summary>
    /// Same wrap rule as GetTickDiffD, including the extra -1 after a wrap.
    /// </summary>
    internal static uint GetTickDiffF(uint nPre, uint nCur)
    {
        if (nCur >= nPre)
        {
            return nCur - nPre;
        }
        return nCur - nPre - 1;
    }

    /// <summary>
    /// Reads a Win32 TIME_ZONE_INFORMATION. The daylight transition date (month, day of week, day,
    /// hour at offsets 154 to 160) is compared with the standard date at offsets 70 to 76. If they
    /// are identical there is no changeover and the result is 0. Otherwise the result is 1 only
    /// when DaylightBias at offset 168 is non-zero, so a zone with transition dates but a zero bias
    /// also reports 0.
    /// </summary>
    internal unsafe static int HasDaylightSavingC(_TIME_ZONE_INFORMATION* tz)
    {
        int result;
        if (*(ushort*)((nint)tz + 154) == *(ushort*)((nint)tz + 70) && *(ushort*)((nint)tz + 156) == *(ushort*)((nint)tz + 72) && *(ushort*)((nint)tz + 158) == *(ushort*)((nint)tz + 74) && *(ushort*)((nint)tz + 160) == *(ushort*)((nint)tz + 76))
        {
            return 0;
        }
        if (*(int*)((nint)tz + 168) != 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// DaylightBias is in minutes, so * 60 turns it into seconds. A bias of -60 adds 3600 seconds
    /// for each unit IsDaylightTimeC returns.
    /// </summary>
    internal static unsafe int ConvertUtcToLocalSecondsC(int utc, _TIME_ZONE_INFORMATION* tz)
    {
        return utc - IsDaylightTimeC(utc, tz) * *(int*)((nint)tz + 168) * 60;
    }

    /// <summary>
    /// The SYSTEMTIME fields are checked in layout order: year 1980 to 2037, month 1 to 12, day 1
    /// to 31, hour below 24, and minute and second below 60. Day of week and milliseconds are not
    /// checked, and neither is the day against the month's length, so 31 February passes while year
    /// 2038 fails.
    /// </summary>
    internal static unsafe int IsValidSystemTimeB(_SYSTEMTIME* pST)
    {
        ushort num;
        ushort num2;
        ushort num3;
        num2 = *(ushort*)pST;
        if (num2 >= 1980 && num2 < 2038)
        {
            num3 = *(ushort*)((nint)pST + 2);
            if (num3 >= 1 && num3 <= 12)
            {
                num = *(ushort*)((nint)pST + 6);
                if (num >= 1 && num <= 31 && *(ushort*)((nint)pST + 8) < 24 && *(ushort*)((nint)pST + 10) < 60 && *(ushort*)((nint)pST + 12) < 60)
                {
                    return 1;
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// _tzset refreshes the CRT time-zone settings, and _timezone is UTC minus local time in
    /// seconds. Subtracting it yields local seconds: for UTC+9 it is -32400, so nine hours are
    /// added. No daylight-saving adjustment is made here.
    /// </summary>
    internal static unsafe void UtcToLocalSystemTimeC(int tUtc, _SYSTEMTIME* pstLocal)
    {
        _tzset();
        int* timezone = __timezone();
        tUtc = tUtc - *timezone;
        SecondsToSystemTimeC(tUtc, pstLocal);
    }

    /// <summary>
    /// Goes through seconds: the UTC SYSTEMTIME is flattened by SystemTimeToSeconds and then split
    /// back out as local time by UtcSecondsToLocalSystemTime.
    /// </summary>
    internal static unsafe void UtcSystemTimeToLocal(_SYSTEMTIME* pstUtc, _SYSTEMTIME* pstLocal)
    {
        UtcSecondsToLocalSystemTime(SystemTimeToSeconds(pstUtc), pstLocal);
    }

    internal static void CalcInnerSizeF()
    {
        ayw = ayz - ayy - 40;
    }

    /// <summary>
    /// Reads ayw, so it depends on CalcInnerSizeF having run first.
    /// </summary>
    internal static void CalcNetSizeF()
    {
        ayt = ayw - ayv;
    }

    /// <summary>
    /// The start and end times are stored as raw 32-bit values in adjacent fields at offsets
    /// 1188508 and 1188512.
    /// </summary>
    internal static unsafe void SetEsbTimeRange(CESBRecorder* b, uint tStart, uint tEnd)
    {
        *(int*)((nint)b + 1188508) = (int)tStart;
        *(int*)((nint)b + 1188512) = (int)tEnd;
    }

    /// <summary>
    /// Sets the pair of codes at offsets 1188544 and 1188548. A disconnect takes precedence and
    /// gives 93 and 4. Failing that, 92 and 0 needs both a non-zero MID (offset 40, written by
    /// SetEsbMID) and bStatus equal to 1, so SetEsbMID must come first for that code to appear.
    /// Every other case clears both codes to 0.
    /// </summary>
    internal unsafe static void SetEsbStatus(CESBRecorder* b, int bStatus, int bDisconnect)
    {
        if (bDisconnect == 1)
        {
            *(int*)((nint)b + 1188544) = 93;
            *(int*)((nint)b + 1188548) = 4;
        }
        else if (*(int*)((nint)b + 40) != 0 && bStatus == 1)
        {
            *(int*)((nint)b + 1188544) = 92;
            *(int*)((nint)b + 1188548) = 0;
        }
        else
        {
            *(int*)((nint)b + 1188544) = 0;
            *(int*)((nint)b + 1188548) = 0;
        }
    }

    /// <summary>
    /// Writes the same pair of status-code fields that SetEsbStatus sets.
    /// </summary>
    internal static unsafe void SetEsbLog(CESBRecorder* b, int nLog, int nSubLog)
    {
        *(int*)((nint)b + 1188544) = nLog;
        *(int*)((nint)b + 1188548) = nSubLog;
    }

    /// <summary>
    /// Sets the int at offset 1188540 to 1 and never clears it.
    /// </summary>
    internal static unsafe void dhu(CESBRecorder* b)
    {
        *(int*)((nint)b + 1188540) = 1;
    }

    internal static unsafe void SetEsbMID(CESBRecorder* b, uint dwMID)
    {
        *(int*)((nint)b + 40) = (int)dwMID;
    }

    /// <summary>
    /// Stores the track id, with the managed bool flattened to 1 or 0 in the field that follows it.
    /// </summary>
    internal unsafe static void SetEsbTrackID(CESBRecorder* b, uint nTrackID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bDST)
    {
        *(int*)((nint)b + 827760) = (int)nTrackID;
        *(int*)((nint)b + 827764) = (bDST ? 1 : 0);
    }

    /// <summary>
    /// Registers DestroyGlobalStrListMap to run at exit through _atexit_m, in the same way as the
    /// file-list manager.
    /// </summary>
    internal static unsafe void RegisterStrListMapExitHandler()
    {
        _atexit_m(&DestroyGlobalStrListMap);
    }

    internal static unsafe int MakeTime32(tm* _Tm)
    {
        return _mktime32(_Tm);
    }

    internal static unsafe int GetTime32F(int* _Time)
    {
        return _time32(_Time);
    }

    internal static unsafe tm* ToLocalTime32F(int* _Time)
    {
        return _localtime32(_Time);
    }

    internal static unsafe void dif(std._Bool_struct* b)
    {
    }

    /// <summary>
    /// Counts bytes up to the first zero, the same result as strlen. The first-byte check makes an
    /// empty string return 0 without entering the loop.
    /// </summary>
    internal static unsafe uint CharsLength(sbyte* _First)
    {
        sbyte* ptr = _First;
        if (*_First != 0)
        {
            do
            {
                ptr += 1;
            }
            while (*ptr != 0);
        }
        return (uint)(int)((nint)ptr - (nint)_First);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool EqualIntTypes(int* _Left, int* _Right)
    {
        return *_Left == *_Right;
    }

    /// <summary>
    /// The end-of-file marker for narrow characters is -1, the value EOF has in the C runtime.
    /// </summary>
    internal static int GetEof()
    {
        return -1;
    }

    internal unsafe static std._Iterator_base12* ConstructIterator(std._Iterator_base12* b)
    {
        *(int*)b = 0;
        *(int*)((nint)b + 4) = 0;
        return b;
    }

    /// <summary>
    /// Detaches the iterator from its container by clearing the proxy pointer at offset 0; the
    /// next-iterator link at offset 4 is left alone.
    /// </summary>
    internal static unsafe void OrphanIterator(std._Iterator_base12* b)
    {
        *(int*)b = 0;
    }

    /// <summary>
    /// Returns the address of the link at offset 4, so the caller can unlink or relink the iterator
    /// in the proxy's chain in place.
    /// </summary>
    internal unsafe static std._Iterator_base12** GetNextIteratorSlot(std._Iterator_base12* b)
    {
        return (std._Iterator_base12**)((nint)b + 4);
    }

    /// <summary>
    /// The pair's 8-byte key needs no cleanup, so only the string list stored after it at offset 8
    /// is destroyed.
    /// </summary>
    internal unsafe static void DestroyPair(std.my* b)
    {
        DestroyList((std.StringList*)((nint)b + 8));
    }

    internal unsafe static void DestroyPair(std.StrListMapInsertResult* b)
    {
        DestroyPair((std.StrListMapInsertResultBase*)b);
    }

    internal unsafe static void DestroyPair(std.nb* b)
    {
        DestroyList((std.StringList*)((nint)b + 8));
    }

    /// <summary>
    /// Map iterators add a node pointer at offset 8 to the base part. It is copied after the base
    /// registration so that both iterators point at the same node.
    /// </summary>
    internal unsafe static std.StrListMapIterator* AssignIterator(std.StrListMapIterator* b, std.StrListMapIterator* h)
    {
        AssignIteratorBase((std._Iterator_base12*)b, (std._Iterator_base12*)h);
        *(int*)((nint)b + 8) = *(int*)((nint)h + 8);
        return b;
    }

    internal unsafe static std.StrListMapConstIterator* AssignIterator(std.StrListMapConstIterator* b, std.StrListMapConstIterator* h)
    {
        AssignIteratorBase((std._Iterator_base12*)b, (std._Iterator_base12*)h);
        *(int*)((nint)b + 8) = *(int*)((nint)h + 8);
        return b;
    }

    internal unsafe static std.StrListMapIteratorBase* AssignIterator(std.StrListMapIteratorBase* b, std.StrListMapIteratorBase* h)
    {
        AssignIteratorBase((std._Iterator_base12*)b, (std._Iterator_base12*)h);
        *(int*)((nint)b + 8) = *(int*)((nint)h + 8);
        return b;
    }

    /// <summary>
    /// This iterator type carries no node word, so only the base part is assigned.
    /// </summary>
    internal unsafe static std.ne* AssignIterator(std.ne* b, std.ne* h)
    {
        AssignIteratorBase((std._Iterator_base12*)b, (std._Iterator_base12*)h);
        return b;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static std.ne* ConstructIterator(std.ne* b, std.ne* h)
    {
        *(int*)b = 0;
        *(int*)((nint)b + 4) = 0;
        AssignIteratorBase((std._Iterator_base12*)b, (std._Iterator_base12*)h);
        return b;
    }

    /// <summary>
    /// The element count is kept at offset 8 of the list object; IsEmpty tests the same field.
    /// </summary>
    internal static unsafe uint GetSize(std.StringList* b)
    {
        return (uint)(*(int*)((nint)b + 8));
    }

    internal unsafe static std.StrListMapValue* DereferenceIterator(std.StrListMapIterator* b)
    {
        return (std.StrListMapValue*)DereferenceIterator((std.StrListMapConstIterator*)b);
    }

    internal unsafe static std.StrListMapIterator* IncrementIterator(std.StrListMapIterator* b)
    {
        IncrementIterator((std.StrListMapConstIterator*)b);
        return b;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IteratorsDiffer(std.StrListMapConstIterator* b, std.StrListMapConstIterator* _Right)
    {
        return !IteratorsEqual(b, _Right);
    }

    internal unsafe static void DestroyPair(std.StrListMapValue* b)
    {
        DestroyList((std.StringList*)((nint)b + 8));
    }

    internal unsafe static void DestroyPair(std.np* b)
    {
        DestroyList((std.StringList*)((nint)b + 8));
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static std.nr* ConstructIterator(std.nr* b, std.nr* h)
    {
        *(int*)b = 0;
        *(int*)((nint)b + 4) = 0;
        AssignIteratorBase((std._Iterator_base12*)b, (std._Iterator_base12*)h);
        return b;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool StringEquals(ATL.CString* str1, ATL.CString* str2)
    {
        return CStringCompare(str1, CStringGetString((ATL.CSimpleString*)str2)) == 0;
    }

    /// <summary>
    /// Offset 8 of the map holds the head (sentinel) node. Its left link is the leftmost node, its
    /// parent link (offset 4) the root and its right link (offset 8) the rightmost node; GetRoot
    /// and GetRightmost follow the same head pointer.
    /// </summary>
    internal static unsafe std.StrListMapNod._Node** GetLeftmost(std.StrListMap* b)
    {
        return (std.StrListMapNod._Node**)*(int*)((nint)b + 8);
    }

    internal static unsafe std.StrListMapNod._Node** GetRightmost(std.StrListMap* b)
    {
        return (std.StrListMapNod._Node**)(*(int*)((nint)b + 8) + 8);
    }

    internal static unsafe std.StrListMapNod._Node** GetRoot(std.StrListMap* b)
    {
        return (std.StrListMapNod._Node**)(*(int*)((nint)b + 8) + 4);
    }

    /// <summary>
    /// The bytes at offsets 40 and 41 of a node are two separate flags (see GetNodeIsNil).
    /// </summary>
    internal static unsafe sbyte* GetNodeColor(std.StrListMapNod._Node* _Pnode)
    {
        // The color byte sits at offset 40, right after the stored value, which runs from 16 to
        // 40.
        return (sbyte*)_Pnode + 40L;
    }

    internal static unsafe sbyte* GetNodeIsNil(std.StrListMapNod._Node* _Pnode)
    {
        return (sbyte*)_Pnode + 41L;
    }

    /// <summary>
    /// A node's key is a 64-bit value at offset 16; Less orders by it.
    /// </summary>
    internal static unsafe long* GetNodeKey(std.StrListMapNod._Node* _Pnode)
    {
        return (long*)((nint)_Pnode + 16);
    }

    /// <summary>
    /// Map nodes link left at offset 0, parent at 4 and right at 8; the value begins at 16 with its
    /// key.
    /// </summary>
    internal static unsafe std.StrListMapNod._Node** GetLeftNode(std.StrListMapNod._Node* _Pnode)
    {
        return (std.StrListMapNod._Node**)_Pnode;
    }

    internal static unsafe std.StrListMapNod._Node** GetParentNode(std.StrListMapNod._Node* _Pnode)
    {
        return (std.StrListMapNod._Node**)((nint)_Pnode + 4);
    }

    internal static unsafe std.StrListMapNod._Node** GetRightNode(std.StrListMapNod._Node* _Pnode)
    {
        return (std.StrListMapNod._Node**)((nint)_Pnode + 8);
    }

    internal static unsafe std.StrListMapValue* GetNodeValue(std.StrListMapNod._Node* _Pnode)
    {
        return (std.StrListMapValue*)((nint)_Pnode + 16);
    }

    /// <summary>
    /// Compares the keys as signed 64-bit values, so negative keys sort before positive ones.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool Less(std.Int64Less* b, long* _Left, long* _Right)
    {
        return *_Left < *_Right;
    }

    internal unsafe static void Deallocate(std.StrListMapNodeAllocator* b, std.StrListMapNod._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal unsafe static void Tidy(std.StringList* b)
    {
        Clear(b);
    }

    /// <summary>
    /// List nodes link next at offset 0 and previous at 4, and GetNodeValue finds their string at
    /// offset 8.
    /// </summary>
    internal static unsafe std.StringListNod._Node** GetNextNode(std.StringListNod._Node* _Pnode)
    {
        return (std.StringListNod._Node**)_Pnode;
    }

    internal static unsafe std.StringListNod._Node** GetPrevNode(std.StringListNod._Node* _Pnode)
    {
        return (std.StringListNod._Node**)((nint)_Pnode + 4);
    }

    internal static unsafe std.StringAllocator* ConstructAllocator(std.StringAllocator* b)
    {
        return b;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.StringAllocator* ConstructAllocator(std.StringAllocator* b, std.StringAllocator* h)
    {
        return b;
    }

    internal unsafe static void Deallocate(std.StringListNodeAllocator* b, std.StringListNod._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal unsafe static std.StrListMapIterator* ConstructIterator(std.StrListMapIterator* b, std.StrListMapNod._Node* _Pnode, std.StrListMapVal* _Plist)
    {
        ConstructIterator((std.StrListMapIteratorBase*)b, _Pnode, _Plist);
        return b;
    }

    internal unsafe static std.StrListMapValue* IteratorPointer(std.StrListMapIterator* b)
    {
        return (std.StrListMapValue*)DereferenceIterator((std.StrListMapConstIterator*)b);
    }

    /// <summary>
    /// The node pointer is the word at offset 8, after the two words of the base iterator.
    /// </summary>
    internal unsafe static std.StrListMapNod._Node* GetIteratorNode(std.StrListMapIteratorBase* b)
    {
        return (std.StrListMapNod._Node*)*(int*)((nint)b + 8);
    }

    internal unsafe static ATL.CString* DereferenceIterator(std.StringListIterator* b)
    {
        return (ATL.CString*)DereferenceIterator((std.StringListConstIterator*)b);
    }

    /// <summary>
    /// Requests _Count nodes from AllocateStringListNodes, with 0 as its second argument.
    /// </summary>
    internal unsafe static std.StringListNod._Node* Allocate(std.StringListNodeAllocator* b, uint _Count)
    {
        return AllocateStringListNodes(_Count, 0);
    }

    internal unsafe static std.StrListMapConstIterator* ConstructIterator(std.StrListMapConstIterator* b, std.StrListMapNod._Node* _Pnode, std.StrListMapVal* _Plist)
    {
        ConstructIterator((std.StrListMapIteratorBase*)b, _Pnode, _Plist);
        return b;
    }

    internal unsafe static std.StringListIterator* ConstructIterator(std.StringListIterator* b, std.StringListNod._Node* _Pnode, std.StringListVal* _Plist)
    {
        ConstructIterator((std.StringListIteratorBase*)b, _Pnode, _Plist);
        return b;
    }

    internal unsafe static std.StringListConstIterator* ConstructIterator(std.StringListConstIterator* b, std.StringListNod._Node* _Pnode, std.StringListVal* _Plist)
    {
        ConstructIterator((std.StringListIteratorBase*)b, _Pnode, _Plist);
        return b;
    }

    internal static unsafe std.StringListNod._Node* GetIteratorNode(std.StringListIteratorBase* b)
    {
        return (std.StringListNod._Node*)*(int*)((nint)b + 8);
    }

    internal unsafe static std.ne* ConstructIterator(std.ne* b)
    {
        *(int*)b = 0;
        *(int*)((nint)b + 4) = 0;
        return b;
    }

    /// <summary>
    /// Both the list and its string allocator report 1073741823 as the largest element count.
    /// </summary>
    internal static unsafe uint MaxSize(std.StringList* b)
    {
        return 1073741823u;
    }

    internal static unsafe ATL.CString* GetNodeValue(std.StringListNod._Node* _Pnode)
    {
        return (ATL.CString*)((nint)_Pnode + 8);
    }

    internal unsafe static std.nr* ConstructIterator(std.nr* b)
    {
        *(int*)b = 0;
        *(int*)((nint)b + 4) = 0;
        return b;
    }

    internal static unsafe uint MaxSize(std.StringAllocator* b)
    {
        return 1073741823u;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsEmpty(std.StringList* b)
    {
        return *(int*)((nint)b + 8) == 0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IteratorsDiffer(std.StringListConstIterator* b, std.StringListConstIterator* _Right)
    {
        return !IteratorsEqual(b, _Right);
    }

    internal unsafe static std.StringListConstIterator* AssignIterator(std.StringListConstIterator* b, std.StringListConstIterator* h)
    {
        AssignIteratorBase((std._Iterator_base12*)b, (std._Iterator_base12*)h);
        *(int*)((nint)b + 8) = *(int*)((nint)h + 8);
        return b;
    }

    internal unsafe static std.StringListIteratorBase* AssignIterator(std.StringListIteratorBase* b, std.StringListIteratorBase* h)
    {
        AssignIteratorBase((std._Iterator_base12*)b, (std._Iterator_base12*)h);
        *(int*)((nint)b + 8) = *(int*)((nint)h + 8);
        return b;
    }

    internal unsafe static std.nr* AssignIterator(std.nr* b, std.nr* h)
    {
        AssignIteratorBase((std._Iterator_base12*)b, (std._Iterator_base12*)h);
        return b;
    }

    /// <summary>
    /// Builds the map value in place: the 64-bit key is copied into the first 8 bytes and the
    /// string list is copy-constructed at offset 8.
    /// </summary>
    internal unsafe static std.my* ConstructPair(std.my* b, long* _Val1, std.StringList* _Val2)
    {
        *(long*)b = *_Val1;
        ConstructCopy((std.StringList*)((nint)b + 8), _Val2);
        return b;
    }

    /// <summary>
    /// Swaps the two bytes through a temporary; passing the same address twice leaves the byte
    /// unchanged.
    /// </summary>
    internal unsafe static void SwapChars(sbyte* _Left, sbyte* _Right)
    {
        sbyte b = *_Left;
        *_Left = *_Right;
        *_Right = b;
    }

    internal static unsafe std.StrListMapValue* Move(std.StrListMapValue* _Val)
    {
        return _Val;
    }

    internal unsafe static void DestroyValue(std.StrListMapValueAllocator* _Alval, std.StrListMapValue* _Pdest)
    {
        DestroyList((std.StringList*)((nint)_Pdest + 8));
    }

    /// <summary>
    /// Only the string in the node (offset 8) is destructed; the node's memory is freed separately
    /// through Deallocate.
    /// </summary>
    internal unsafe static void DestroyValue(std.StringListNodeAllocator* _Alval, std.StringListNod._Node* _Pdest)
    {
        CStringDestruct((ATL.CString*)((nint)_Pdest + 8));
    }

    internal static unsafe long* GetKey(std.StrListMapValue* _Val)
    {
        return (long*)_Val;
    }

    internal static unsafe std.StringList* Forward(std.StringList* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ATL.CString* Move(ATL.CString* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Copy-constructs a string in storage the caller has already provided. A null destination is
    /// skipped and counts as success. If CStringConstruct throws, the flag is still false and the
    /// finally block calls the two-argument delete, which does nothing, so no memory is released
    /// and the exception goes on to the caller.
    /// </summary>
    internal unsafe static void ConstructValue(std.StringAllocator* _Alval, ATL.CString* _Pdest, ATL.CString* _Src)
    {
        void* ptr;
        ATL.CString* ptr2;
        ptr = _Pdest;
        ptr2 = _Pdest;
        bool flag = false;
        try
        {
            if (_Pdest != null)
            {
                CStringConstruct(_Pdest, _Src);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(ptr2, ptr);
            }
        }
    }

    internal static unsafe std.StringListNodeAllocator* ConvertAllocator(std.StringListNodeAllocator* b, std.StringAllocator* h)
    {
        return b;
    }

    internal static unsafe std.ContainerProxyAllocator* ConvertAllocator(std.ContainerProxyAllocator* b, std.StringListNodeAllocator* h)
    {
        return b;
    }

    internal static unsafe std.StringList* Move(std.StringList* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The allocator holds no state, so any two instances compare equal, and memory from one may be
    /// freed through another.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AllocatorsEqual(std.StringAllocator* b, std.StringAllocator* h)
    {
        return true;
    }

    /// <summary>
    /// Destroys a map value by destroying its string list at offset 8; the key before it needs no
    /// cleanup.
    /// </summary>
    internal static unsafe void Destroy(std.StrListMapValueAllocator* b, std.StrListMapValue* _Ptr)
    {
        DestroyList((std.StringList*)((nint)_Ptr + 8));
    }
}
