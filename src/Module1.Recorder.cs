internal unsafe partial class Module1
{
    /// <summary>
    /// Copies four values from the video header into the frame info only when the low three bits of
    /// the word at header+28 are 1 or 2. With a null header or any other type, pThis keeps its old
    /// contents. For example, a word of 0x0102 gives type 2 and the copy runs, while 0x0105 gives
    /// type 5 and nothing is written.
    /// </summary>
    internal static void SetFrameInfo(CPlaybackFrameInfo* pThis, void* pVideo)
    {
        if (pVideo != null)
        {
            // Only bits 0 to 2 count, so the type ranges from 0 to 7. The same masked value is
            // what lands in the fourth int of pThis.
            ushort frameType = (ushort)(*(ushort*)((int)pVideo + 28) & 7u);
            if (frameType == 1 || frameType == 2)
            {
                *(int*)pThis = *(int*)((int)pVideo + 12);
                *(int*)((int)pThis + 4) = *(int*)((int)pVideo + 16);
                *(int*)((int)pThis + 8) = *(ushort*)((int)pVideo + 6);
                *(int*)((int)pThis + 12) = *(ushort*)((int)pVideo + 28) & 7;
            }
        }
    }

    internal static void SetPlaybackMode(CPlayback* pThis, int nMode)
    {
        *(int*)((int)pThis + 30248) = nMode;
    }

    /// <summary>
    /// Returns the value that SetPlaybackAvailable stores at the same offset 4.
    /// </summary>
    internal static int IsPlaybackAvailable(CPlayback* pThis)
    {
        return *(int*)((int)pThis + 4);
    }

    internal static uint GetPlaybackMID(CPlayback* pThis)
    {
        return (uint)(*(int*)((int)pThis + 104));
    }

    /// <summary>
    /// Returns the pointer that SetPlaybackRecorder stores at offset 108. It may be null, since
    /// that setter accepts null.
    /// </summary>
    internal static CRecorder* GetPlaybackRecorder(CPlayback* pThis)
    {
        return (CRecorder*)(*(int*)((int)pThis + 108));
    }

    /// <summary>
    /// ClearPlayFileLists runs only when a non-null recorder is assigned. Clearing to null skips
    /// it.
    /// </summary>
    internal static void SetPlaybackRecorder(CPlayback* pThis, CRecorder* pRecorder)
    {
        *(int*)((int)pThis + 108) = (int)pRecorder;
        if (pRecorder != null)
        {
            ClearPlayFileLists(pThis);
        }
    }

    /// <summary>
    /// Reads the pointer that SetLinkedPlayback writes at offset 56. Nothing here checks it for
    /// null.
    /// </summary>
    internal static CPlayback* GetLinkedPlayback(CPlayback* pThis)
    {
        return (CPlayback*)(*(int*)((int)pThis + 56));
    }

    internal static void SetLinkedPlayback(CPlayback* pThis, CPlayback* pPlayback)
    {
        *(int*)((int)pThis + 56) = (int)pPlayback;
    }

    internal static void SetPlaybackTrackID(CPlayback* pThis, int nTrackID)
    {
        *(int*)((int)pThis + 30192) = nTrackID;
    }

    /// <summary>
    /// A null pData is ignored and anything else goes to DeleteArray. pThis plays no part.
    /// </summary>
    internal static void ReleaseMetadataBuffer(CMetadataFactory* pThis, byte* pData)
    {
        if (pData != null)
        {
            DeleteArray((void*)pData);
        }
    }

    /// <summary>
    /// Turns header bits into GOP flag bits by OR-ing them into the int at pGOP+2944. No bit is
    /// ever cleared, so flags set by earlier calls stay set. The word at header+28 maps 0x100 to 1,
    /// 0x200 to 2, 0x80 to 4, 0x1000 to 32768, 0x2000 to 16384, 0x4000 to 524288 and 0x8000 to
    /// 1048576. Bits 0 to 5 of the int at header+36 map to 256 through 8192. Any nonzero byte at
    /// header+41 sets 65536.
    /// </summary>
    internal static void SetGopFlags(_gop_buffer* pGOP, MEDIA_VIDEO_HEADER* pVideoHeader, int nIvMask)
    {
        if ((ushort)(*(ushort*)((int)pVideoHeader + 28) & 0x100u) != 0)
        {
            *(int*)((int)pGOP + 2944) |= 1;
        }
        if ((ushort)(*(ushort*)((int)pVideoHeader + 28) & 0x200u) != 0)
        {
            *(int*)((int)pGOP + 2944) |= 2;
        }
        if ((ushort)(*(ushort*)((int)pVideoHeader + 28) & 0x1000u) != 0)
        {
            *(int*)((int)pGOP + 2944) |= 32768;
        }
        if ((*(int*)((int)pVideoHeader + 36) & 1) != 0)
        {
            *(int*)((int)pGOP + 2944) |= 256;
        }
        if ((*(int*)((int)pVideoHeader + 36) & 2) != 0)
        {
            *(int*)((int)pGOP + 2944) |= 512;
        }
        if ((*(int*)((int)pVideoHeader + 36) & 4) != 0)
        {
            *(int*)((int)pGOP + 2944) |= 1024;
        }
        if ((*(int*)((int)pVideoHeader + 36) & 8) != 0)
        {
            *(int*)((int)pGOP + 2944) |= 2048;
        }
        if ((*(int*)((int)pVideoHeader + 36) & 0x10) != 0)
        {
            *(int*)((int)pGOP + 2944) |= 4096;
        }
        if ((*(int*)((int)pVideoHeader + 36) & 0x20) != 0)
        {
            *(int*)((int)pGOP + 2944) |= 8192;
        }
        if ((ushort)(*(ushort*)((int)pVideoHeader + 28) & 0x2000u) != 0)
        {
            *(int*)((int)pGOP + 2944) |= 16384;
        }
        if ((ushort)(*(ushort*)((int)pVideoHeader + 28) & 0x4000u) != 0)
        {
            *(int*)((int)pGOP + 2944) |= 524288;
        }
        if ((ushort)(*(ushort*)((int)pVideoHeader + 28) & 0x8000u) != 0)
        {
            *(int*)((int)pGOP + 2944) |= 1048576;
        }
        if ((ushort)(*(ushort*)((int)pVideoHeader + 28) & 0x80u) != 0)
        {
            *(int*)((int)pGOP + 2944) |= 4;
        }
        if (*(byte*)((int)pVideoHeader + 41) > 0u)
        {
            *(int*)((int)pGOP + 2944) |= 65536;
        }
    }

    /// <summary>
    /// Each DestroyTree overload only reinterprets the container as its tree type and hands it to
    /// TidyTree.
    /// </summary>
    internal static void DestroyTree(std.StringSet* pThis)
    {
        TidyTree((std.StringSetTree*)pThis);
    }

    internal static void DestroyTree(std.StringMap* pThis)
    {
        TidyTree((std.StringMapTree*)pThis);
    }

    /// <summary>
    /// Copies the base iterator state through AssignIteratorBase, then copies the pointer field at
    /// offset 8, and returns pThis so assignments can chain. The const and base variants that
    /// follow use the same two steps.
    /// </summary>
    internal static std.StringMapIterator* AssignIterator(std.StringMapIterator* pThis, std.StringMapIterator* pOther)
    {
        AssignIteratorBase((std._Iterator_base12*)pThis, (std._Iterator_base12*)pOther);
        *(int*)((int)pThis + 8) = *(int*)((int)pOther + 8);
        return pThis;
    }

    internal static std.StringMapConstIterator* AssignIterator(std.StringMapConstIterator* pThis, std.StringMapConstIterator* pOther)
    {
        AssignIteratorBase((std._Iterator_base12*)pThis, (std._Iterator_base12*)pOther);
        *(int*)((int)pThis + 8) = *(int*)((int)pOther + 8);
        return pThis;
    }

    internal static std.StringMapIteratorBase* AssignIterator(std.StringMapIteratorBase* pThis, std.StringMapIteratorBase* pOther)
    {
        AssignIteratorBase((std._Iterator_base12*)pThis, (std._Iterator_base12*)pOther);
        *(int*)((int)pThis + 8) = *(int*)((int)pOther + 8);
        return pThis;
    }

    /// <summary>
    /// Unlike the overloads above, this one copies only the base part and leaves offset 8
    /// untouched.
    /// </summary>
    internal static std.va* AssignIterator(std.va* pThis, std.va* pOther)
    {
        AssignIteratorBase((std._Iterator_base12*)pThis, (std._Iterator_base12*)pOther);
        return pThis;
    }

    /// <summary>
    /// The flush runs only when bWrite is nonzero, and its result is not passed back.
    /// </summary>
    internal static void _FlushFileBuffers(void* hFile, int bWrite)
    {
        if (bWrite != 0)
        {
            FlushFileBuffers(hFile);
        }
    }

    /// <summary>
    /// Returns 1 when arg1 is later than arg2 in wrapping 32-bit tick order. For arg1 = 10 and arg2
    /// = 20 the difference is 10, which is not negative, so the result is 0. For arg1 = 5 and arg2
    /// = 0xFFFFFFF0 the difference 0xFFFFFFEB is negative as an int, so 5 counts as after the wrap
    /// and the result is 1. Equal ticks give 0.
    /// </summary>
    internal static int IsTickAfter(uint arg1, uint arg2)
    {
        int result;
        if ((int)(arg2 - arg1) >= 0)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Callers never get 0 back: a zero g_dwCurrentTrackID is reported as 1.
    /// </summary>
    internal static uint Get_MaxOverlapTrackID()
    {
        if (g_dwCurrentTrackID != 0)
        {
            return g_dwCurrentTrackID;
        }

        return 1u;
    }

    /// <summary>
    /// Moves the file pointer dwFileSizeMB megabytes from the start and sets the end of file there,
    /// so a value of 4 yields a file of 4,194,304 bytes. Returns 1 once the handle is closed, or 0
    /// when CreateFileA yields null or INVALID_HANDLE_VALUE. The 1 shows only that the open
    /// succeeded, because the results of SetFilePointer and SetEndOfFile are not checked.
    /// </summary>
    internal static int CreateEmptyFile(sbyte* strFilePath, uint dwFileSizeMB)
    {
        // 1073741824 is GENERIC_WRITE and 2 is CREATE_ALWAYS, so any existing file at the path is
        // truncated. Share mode 0 locks out other openers until CloseHandle.
        void* hFile = CreateFileA(strFilePath, 1073741824u, 0u, 0, 2u, 0u, 0);
        if (hFile != null && (int)hFile != -1)
        {
            SetFilePointer(hFile, (int)dwFileSizeMB * 1048576, 0, 0u);
            SetEndOfFile(hFile);
            CloseHandle(hFile);
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// Same two-step copy as the map iterators: base state first, then the field at offset 8.
    /// </summary>
    internal static std.TimeFileVectorIterator* AssignIterator(std.TimeFileVectorIterator* pThis, std.TimeFileVectorIterator* pOther)
    {
        AssignIteratorBase((std._Iterator_base12*)pThis, (std._Iterator_base12*)pOther);
        *(int*)((int)pThis + 8) = *(int*)((int)pOther + 8);
        return pThis;
    }

    internal static std.TimeFileVectorConstIterator* AssignIterator(std.TimeFileVectorConstIterator* pThis, std.TimeFileVectorConstIterator* pOther)
    {
        AssignIteratorBase((std._Iterator_base12*)pThis, (std._Iterator_base12*)pOther);
        *(int*)((int)pThis + 8) = *(int*)((int)pOther + 8);
        return pThis;
    }

    /// <summary>
    /// Copies the base part only, like the other single-step AssignIterator overloads.
    /// </summary>
    internal static std.vd* AssignIterator(std.vd* pThis, std.vd* pOther)
    {
        AssignIteratorBase((std._Iterator_base12*)pThis, (std._Iterator_base12*)pOther);
        return pThis;
    }

    /// <summary>
    /// The first two fields are zeroed before AssignIteratorBase copies from pOther.
    /// </summary>
    internal static std.vd* ConstructIterator(std.vd* pThis, std.vd* pOther)
    {
        *(int*)pThis = 0;
        *(int*)((int)pThis + 4) = 0;
        AssignIteratorBase((std._Iterator_base12*)pThis, (std._Iterator_base12*)pOther);
        return pThis;
    }

    internal static void DestroyTree(std.StringPairMap* pThis)
    {
        TidyTree((std.StringPairMapTree*)pThis);
    }

    /// <summary>
    /// vg and vj are torn down as a CString, while vh and vn forward to the Destroy overloads for
    /// vk and vo.
    /// </summary>
    internal static void Destroy(std.vg* pThis)
    {
        CStringDestruct((ATL.CString*)pThis);
    }

    internal static void Destroy(std.vh* pThis)
    {
        Destroy((std.vk*)pThis);
    }

    internal static void Destroy(std.vj* pThis)
    {
        CStringDestruct((ATL.CString*)pThis);
    }

    internal static void Destroy(std.vn* pThis)
    {
        Destroy((std.vo*)pThis);
    }

    /// <summary>
    /// Compares two NUL-terminated byte strings and returns 1, 0 or -1. Bytes are read as sbyte, so
    /// values from 128 to 255 are negative and sort below plain ASCII. For "ab" against "ac", the
    /// first bytes match, then 'b' &lt; 'c' fails the loop test and gives -1. For "ab" against
    /// "ab", both strings reach 0 together and give 0.
    /// </summary>
    internal static int compare(void* cmp1, void* cmp2)
    {
        sbyte ch1 = *(sbyte*)cmp1;
        sbyte ch2 = *(sbyte*)cmp2;
        void* cursor = cmp2;
        if (ch1 >= ch2)
        {
            // Keeps the distance between the two strings so that a single cursor walking cmp2 also
            // reaches the matching byte of cmp1.
            int offset = (int)((int)cmp1 - (int)cmp2);
            do
            {
                if (ch1 > ch2)
                {
                    return 1;
                }

                // This point is reached only when ch1 equals ch2, so a 0 here means both strings
                // ended at the same place.
                if (ch1 == 0)
                {
                    return 0;
                }

                cursor = (void*)((int)cursor + 1);
                ch1 = *(sbyte*)(offset + (int)cursor);
                ch2 = *(sbyte*)cursor;
            }
            while (ch1 >= ch2);
        }

        return -1;
    }

    /// <summary>
    /// Passes every argument unchanged to ReserveCameraDataRemoval and returns nothing.
    /// </summary>
    internal static void RemoveCameraDataByThread(CRecorder* pRecorder, sbyte* btOID, int tDateTime, int nDirection)
    {
        ReserveCameraDataRemoval(pRecorder, btOID, tDateTime, nDirection);
    }

    /// <summary>
    /// Maps a drive letter of either case to 0 to 25 through byte wraparound, and anything else to
    /// -1. 'C' (67) plus 191 is 258, which wraps to 2, so the result is 2. 'c' (99) fails the first
    /// test at 34, then 99 plus 159 wraps to 2 and gives 99 - 97 = 2.
    /// </summary>
    internal static int GetDriveIndex(sbyte chDrive)
    {
        if ((byte)(chDrive + 191) <= 25u)
        {
            return chDrive - 65;
        }

        if ((byte)(chDrive + 159) <= 25u)
        {
            return chDrive - 97;
        }

        return -1;
    }

    /// <summary>
    /// Thread-procedure shape: the single parameter is taken as the recorder for RunCacheCheck, and
    /// the exit code is always 0.
    /// </summary>
    internal static uint CacheCheckProc(void* param)
    {
        RunCacheCheck((CRecorder*)param);
        return 0u;
    }

    internal static void SetRecorderMID(CRecorder* pThis, uint dwMID)
    {
        *(int*)((int)pThis + 40) = (int)dwMID;
    }

    /// <summary>
    /// Writes offset 44, next to the MID at 40 that SetRecorderMID sets. GetRecorderIDs reports
    /// offset 40 and not 44.
    /// </summary>
    internal static void fgu(CRecorder* pThis, uint dwMID)
    {
        *(int*)((int)pThis + 44) = (int)dwMID;
    }

    /// <summary>
    /// All four out pointers are written without null checks, so each must point at writable
    /// storage.
    /// </summary>
    internal static void GetRecorderIDs(CRecorder* pThis, uint* dwUID, uint* dwPID, uint* dwRecUID, uint* dwMID)
    {
        *(int*)dwUID = *(int*)((int)pThis + 8);
        *(int*)dwPID = *(int*)((int)pThis + 12);
        *(int*)dwRecUID = *(int*)((int)pThis + 16);
        *(int*)dwMID = *(int*)((int)pThis + 40);
    }

    /// <summary>
    /// Stores each argument multiplied by 10,000,000 as a 64-bit value, so 5 becomes 50,000,000.
    /// Widening to long before the multiply keeps large inputs from overflowing 32 bits.
    /// GetMaxPreRecTime and GetMaxPostRecTime read these ten slots.
    /// </summary>
    internal static void SetPrePostRecTimes(CRecorder* pThis, int nMotionPreRecTime, int nMotionPostRecTime, int nAlarmPreRecTime, int nAlarmPostRecTime, int nVlossPreRecTime, int nVlossPostRecTime, int nIvPreRecTime, int nIvPostRecTime, int m_nAudioPreRecTime, int m_nAudioPostRecTime)
    {
        *(long*)((int)pThis + 827832) = (long)nMotionPreRecTime * 10000000L;
        *(long*)((int)pThis + 827840) = (long)nMotionPostRecTime * 10000000L;
        *(long*)((int)pThis + 827848) = (long)nAlarmPreRecTime * 10000000L;
        *(long*)((int)pThis + 827856) = (long)nAlarmPostRecTime * 10000000L;
        *(long*)((int)pThis + 827864) = (long)nVlossPreRecTime * 10000000L;
        *(long*)((int)pThis + 827872) = (long)nVlossPostRecTime * 10000000L;
        *(long*)((int)pThis + 827880) = (long)nIvPreRecTime * 10000000L;
        *(long*)((int)pThis + 827888) = (long)nIvPostRecTime * 10000000L;
        *(long*)((int)pThis + 827896) = (long)m_nAudioPreRecTime * 10000000L;
        *(long*)((int)pThis + 827904) = (long)m_nAudioPostRecTime * 10000000L;
    }

    /// <summary>
    /// The four values go unchanged into consecutive ints starting at 828244, with no range check.
    /// </summary>
    internal static void SetRecFrameSettings(CRecorder* pThis, int nNormalRecFrameType, int nNormalRecFPS, int nEventRecFrameType, int nEventRecFPS)
    {
        *(int*)((int)pThis + 828244) = nNormalRecFrameType;
        *(int*)((int)pThis + 828248) = nNormalRecFPS;
        *(int*)((int)pThis + 828252) = nEventRecFrameType;
        *(int*)((int)pThis + 828256) = nEventRecFPS;
    }

    internal static void fgy(CRecorder* pThis)
    {
        *(int*)((int)pThis + 132) = 1;
    }

    /// <summary>
    /// Picks the largest pre-record time among the event types whose bits are set in wRecSchType: 1
    /// alarm, 2 motion, 0x8000 audio, 4 video loss, 0x20 IV. Values that are zero or negative never
    /// beat the starting 0. For example, with bits 1 and 2 set and stored times of 30,000,000 and
    /// 50,000,000, the result is 50,000,000 before the cap.
    /// </summary>
    internal static long GetMaxPreRecTime(CRecorder* pThis, ushort wRecSchType)
    {
        long result = 0L;
        if ((ushort)(wRecSchType & 1) != 0)
        {
            long alarmPreRec = *(long*)((int)pThis + 827848);
            if (alarmPreRec > 0)
            {
                result = alarmPreRec;
            }
        }

        if ((ushort)(wRecSchType & 2) != 0)
        {
            long motionPreRec = *(long*)((int)pThis + 827832);
            if (motionPreRec > result)
            {
                result = motionPreRec;
            }
        }

        if ((ushort)(wRecSchType & 0x8000) != 0)
        {
            long audioPreRec = *(long*)((int)pThis + 827896);
            if (audioPreRec > result)
            {
                result = audioPreRec;
            }
        }

        if ((ushort)(wRecSchType & 4) != 0)
        {
            long vlossPreRec = *(long*)((int)pThis + 827864);
            if (vlossPreRec > result)
            {
                result = vlossPreRec;
            }
        }

        if ((ushort)(wRecSchType & 0x20) != 0)
        {
            long ivPreRec = *(long*)((int)pThis + 827880);
            if (ivPreRec > result)
            {
                result = ivPreRec;
            }
        }

        // The cap comes after all types are merged, so g_i64MaxPreRec bounds the result whatever
        // bits are set.
        if (result > g_i64MaxPreRec)
        {
            result = g_i64MaxPreRec;
        }

        return result;
    }

    /// <summary>
    /// Same pattern as the vd ConstructIterator: both header fields are zeroed, then the base is
    /// copied.
    /// </summary>
    internal static std.vx* ConstructIterator(std.vx* pThis, std.vx* pOther)
    {
        *(int*)pThis = 0;
        *(int*)((int)pThis + 4) = 0;
        AssignIteratorBase((std._Iterator_base12*)pThis, (std._Iterator_base12*)pOther);
        return pThis;
    }

    /// <summary>
    /// Clears the int at 24692 first, so anything reading it during the wait already sees 0. Then
    /// it waits up to 10 seconds for the handle at 24704, closes it and zeroes the slot. The handle
    /// is closed whether the wait ended or timed out.
    /// </summary>
    internal static void fhv(CRecorder* pThis)
    {
        *(int*)((int)pThis + 24692) = 0;
        uint hThread = (uint)(*(int*)((int)pThis + 24704));
        if (hThread != 0)
        {
            WaitForSingleObject(hThread, 10000u);
            CloseHandle(*(int*)((int)pThis + 24704));
            *(int*)((int)pThis + 24704) = 0;
        }
    }

    /// <summary>
    /// A drive index becomes a one-bit mask, so 3 gives 8. Any negative index gives 0.
    /// </summary>
    internal static uint ConvRecDriveToRecMask(sbyte cRecDrive)
    {
        if (cRecDrive >= 0)
        {
            return (uint)(1 << (int)cRecDrive);
        }

        return 0u;
    }

    /// <summary>
    /// The offsets follow SYSTEMTIME (wYear at 0, wMonth at 2, wDay at 6), compared with the stored
    /// day at 827754, month at 827756 and year at 827758. The result is 1 when any of the three
    /// differs, and time of day is ignored.
    /// </summary>
    internal static int IsDayChanged(CRecorder* pThis, _SYSTEMTIME* pST)
    {
        if (*(ushort*)((int)pThis + 827754) == *(ushort*)((int)pST + 6) && *(ushort*)((int)pThis + 827756) == *(ushort*)((int)pST + 2))
        {
            return (*(ushort*)((int)pThis + 827758) == *(ushort*)pST) ? 0 : 1;
        }

        return 1;
    }

    /// <summary>
    /// Both 0 and -1 count as no handle, matching the -1 that CloseFileHandle leaves behind.
    /// </summary>
    internal static int HasFileHandle(CRecorder* pThis)
    {
        int result;
        uint handle = (uint)(*(int*)((int)pThis + 24784));
        if (handle != 0 && handle != uint.MaxValue)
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
    /// Stores the current tick at 3320 and bumps a tick of exactly 0 up to 1, so the stored value
    /// is never 0.
    /// </summary>
    internal static void fit(CRecorder* pThis)
    {
        uint tickCount = GetTickCount();
        *(int*)((int)pThis + 3320) = (int)tickCount;
        if (tickCount == 0)
        {
            *(int*)((int)pThis + 3320) = 1;
        }
    }

    /// <summary>
    /// Clears the flag at 828280 that fiv sets.
    /// </summary>
    internal static void fiu(CRecorder* pThis)
    {
        *(int*)((int)pThis + 828280) = 0;
    }

    /// <summary>
    /// Both ring buffers are passed to ResetRingBuffer before the flag at 828280 is set. The
    /// suspend tick and marker are recorded only when bSuspend is nonzero.
    /// </summary>
    internal static void fiv(CRecorder* pThis, int bSuspend)
    {
        ResetRingBuffer((CRingBuffer*)((int)pThis + 684));
        ResetRingBuffer((CRingBuffer*)((int)pThis + 668));
        if (bSuspend != 0)
        {
            *(int*)((int)pThis + 3312) = (int)GetTickCount();
            *(int*)((int)pThis + 3316) = 1;
        }

        *(int*)((int)pThis + 828280) = 1;
    }

    /// <summary>
    /// Accepts years 1980 to 2037 and checks each field only against its own range. Day-of-month is
    /// not checked against the month, so 31 February passes, and milliseconds are not checked.
    /// </summary>
    internal static int IsValidSystemTime(_SYSTEMTIME* pST)
    {
        ushort year = *(ushort*)pST;
        if (year >= 1980 && year < 2038)
        {
            ushort month = *(ushort*)((int)pST + 2);
            if (month >= 1 && month <= 12)
            {
                ushort day = *(ushort*)((int)pST + 6);
                if (day >= 1 && day <= 31 && *(ushort*)((int)pST + 8) < 24 && *(ushort*)((int)pST + 10) < 60 && *(ushort*)((int)pST + 12) < 60)
                {
                    return 1;
                }
            }
        }

        return 0;
    }

    /// <summary>
    /// Returns the int at 24744 as it stands, with no mapping.
    /// </summary>
    internal static int GetRecordState(CRecorder* pThis)
    {
        return *(int*)((int)pThis + 24744);
    }

    /// <summary>
    /// Returns 0 only when dwPreEvent is 0 and dwPostEvent is 0 or 16. Any other pair, such as 0
    /// and 8, gives 1.
    /// </summary>
    internal static int HasRecEvent(CRecorder* pThis, uint dwPreEvent, uint dwPostEvent)
    {
        if (dwPreEvent == 0 && (dwPostEvent == 0 || dwPostEvent == 16))
        {
            return 0;
        }

        return 1;
    }

    /// <summary>
    /// Drains pSecFrames in order, sending each group whose value at offset 2948 is 1 to
    /// pNormalFrames and every other group to pEventFrames. RemoveFirstGop must unlink the head
    /// before PushFrontGop relinks it, and the next pointer is reset to the sentinel at pThis+16104
    /// so the group never carries its old chain into the new list.
    /// </summary>
    internal static void SplitGopsByType(CRecorder* pThis, _gop_buffer* pSecFrames, _gop_buffer* pNormalFrames, _gop_buffer* pEventFrames)
    {
        // A null first group means pSecFrames is already empty, and both destination lists are
        // left untouched.
        _gop_buffer* gop = GetFirstGop(pThis, pSecFrames);
        if (gop != null)
        {
            while (true)
            {
                if (*(ushort*)((int)gop + 2948) == 1)
                {
                    RemoveFirstGop(pThis, pSecFrames);
                    *(int*)((int)gop + 4256) = (int)pThis + 16104;
                    PushFrontGop(pThis, pNormalFrames, gop);
                    gop = GetFirstGop(pThis, pSecFrames);
                }
                else
                {
                    RemoveFirstGop(pThis, pSecFrames);
                    *(int*)((int)gop + 4256) = (int)pThis + 16104;
                    PushFrontGop(pThis, pEventFrames, gop);
                    gop = GetFirstGop(pThis, pSecFrames);
                }

                if (gop == null)
                {
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Walks every group from the list head up to the sentinel at pThis+16104 and drops frames
    /// whose time is not below lTime. The compare is unsigned, so a negative lTime counts as a very
    /// large time. A group is cut only at its own last frame below lTime; a group with none keeps
    /// its frames.
    /// </summary>
    internal static void CutGopsAtTime(CRecorder* pThis, _gop_buffer* pFramesDst, int lTime)
    {
        // The walk starts at the group linked from offset 4256 of the list head. An empty list
        // points straight at the sentinel, and nothing changes.
        _gop_buffer* gop = (_gop_buffer*)(*(int*)((int)pFramesDst + 4256));
        // lastIndex and cutGop persist across groups, so after the walk they name the last group
        // in list order that holds a frame below lTime, and that frame's index.
        int lastIndex = -1;
        _gop_buffer* cutGop = null;
        _gop_buffer* timePtr;
        _gop_buffer* flagPtr;
        if (gop != (CRecorder*)((int)pThis + 16104))
        {
            while (true)
            {
                int index = 0;
                int count = *(int*)((int)gop + 60);
                if (0 < count)
                {
                    // Frame times are ints at gop+2960 + 4*i for every i below the count at
                    // gop+60.
                    timePtr = (_gop_buffer*)((int)gop + 2960);
                    int frameCount = *(int*)((int)gop + 60);
                    do
                    {
                        if ((uint)(*(int*)timePtr) < (uint)lTime)
                        {
                            lastIndex = index;
                            cutGop = gop;
                        }

                        index++;
                        timePtr = (_gop_buffer*)((int)timePtr + 4);
                    }
                    while (index < frameCount);
                }

                // This is true only when the current group itself held a frame below lTime. With
                // times 10, 20 and 30 and lTime 25, lastIndex ends at 1. The third time and its
                // flag byte at gop+2624+2 are zeroed, and the count becomes 2.
                if (cutGop == gop)
                {
                    int i;
                    for (i = lastIndex + 1; i < count; i++)
                    {
                        timePtr = (_gop_buffer*)(i * 4 + (int)gop + 2960);
                        flagPtr = (_gop_buffer*)((int)gop + 2624);
                        do
                        {
                            *(sbyte*)((int)flagPtr + i) = 0;
                            *(int*)timePtr = 0;
                            i++;
                            timePtr = (_gop_buffer*)((int)timePtr + 4);
                        }
                        while (i < *(int*)((int)gop + 60));
                    }

                    *(int*)((int)gop + 60) = lastIndex + 1;
                }

                gop = (_gop_buffer*)(*(int*)((int)gop + 4256));
                if (gop == (CRecorder*)((int)pThis + 16104))
                {
                    break;
                }
            }

            // The groups after the one that holds the last frame below lTime are freed.
            if (lastIndex != -1)
            {
                FreeGopChain(pThis, cutGop);
            }
        }
    }

    /// <summary>
    /// Moves groups one at a time from the head of Src into Dst with the same RemoveFirstGop and
    /// PushFrontGop pair as SplitGopsByType, until Src is empty. Unlike that method, the next
    /// pointer at 4256 is not reset here.
    /// </summary>
    internal static void MoveGops(CRecorder* pThis, _gop_buffer* Dst, _gop_buffer* Src)
    {
        _gop_buffer* gop = GetFirstGop(pThis, Src);
        if (gop != null)
        {
            do
            {
                RemoveFirstGop(pThis, Src);
                PushFrontGop(pThis, Dst, gop);
                gop = GetFirstGop(pThis, Src);
            }
            while (gop != null);
        }
    }

    /// <summary>
    /// Scans groups in list order for the first frame whose flag byte at gop+2624+i equals 1. It
    /// writes that frame's time from gop+2960+4*i to *lTime and returns 1. When no frame matches,
    /// it returns 0 and leaves *lTime unwritten, so callers must check the result before using it.
    /// </summary>
    internal static int GetFirstKeyFrameTime(CRecorder* pThis, _gop_buffer* pFrames, int* lTime)
    {
        _gop_buffer* gop = (_gop_buffer*)(*(int*)((int)pFrames + 4256));
        if (gop != (CRecorder*)((int)pThis + 16104))
        {
            do
            {
                int i = 0;
                int count = *(int*)((int)gop + 60);
                if (0 < count)
                {
                    _gop_buffer* flags = (_gop_buffer*)((int)gop + 2624);
                    do
                    {
                        if (*(sbyte*)((int)flags + i) == 1)
                        {
                            *lTime = *(int*)(i * 4 + (int)gop + 2960);
                            return 1;
                        }

                        i++;
                    }
                    while (i < count);
                }

                gop = (_gop_buffer*)(*(int*)((int)gop + 4256));
            } while (gop != (CRecorder*)((int)pThis + 16104));
        }

        return 0;
    }

    /// <summary>
    /// Uses the same bit-to-field selection as GetMaxPreRecTime, but reads the post-record slots
    /// and does not cap the result with g_i64MaxPreRec.
    /// </summary>
    internal static long GetMaxPostRecTime(CRecorder* pThis, ushort wRecSchType)
    {
        long result = 0L;
        if ((ushort)(wRecSchType & 1) != 0)
        {
            long alarmPostRec = *(long*)((int)pThis + 827856);
            if (alarmPostRec > 0)
            {
                result = alarmPostRec;
            }
        }

        if ((ushort)(wRecSchType & 2) != 0)
        {
            long motionPostRec = *(long*)((int)pThis + 827840);
            if (motionPostRec > result)
            {
                result = motionPostRec;
            }
        }

        if ((ushort)(wRecSchType & 0x8000) != 0)
        {
            long audioPostRec = *(long*)((int)pThis + 827904);
            if (audioPostRec > result)
            {
                result = audioPostRec;
            }
        }

        if ((ushort)(wRecSchType & 4) != 0)
        {
            long vlossPostRec = *(long*)((int)pThis + 827872);
            if (vlossPostRec > result)
            {
                result = vlossPostRec;
            }
        }

        if ((ushort)(wRecSchType & 0x20) != 0)
        {
            long ivPostRec = *(long*)((int)pThis + 827888);
            if (ivPostRec > result)
            {
                result = ivPostRec;
            }
        }

        return result;
    }

    /// <summary>
    /// Allocates only for counts above 30, making four arrays of (nCount - 30) four-byte slots. For
    /// example, nCount 45 gives 60 bytes each. With 30 or fewer, the four pointer fields are not
    /// written, and the malloc results are stored without null checks.
    /// </summary>
    internal static void AllocExpendGopData(CRecorder* pThis, _ExpendGop_data* exgop_data, int nCount)
    {
        if (nCount > 30)
        {
            uint size = (uint)((nCount - 30) * 4);
            *(int*)exgop_data = (int)malloc(size);
            *(int*)((int)exgop_data + 4) = (int)malloc(size);
            *(int*)((int)exgop_data + 8) = (int)malloc(size);
            *(int*)((int)exgop_data + 12) = (int)malloc(size);
        }
    }

    /// <summary>
    /// Bookmark-list iterators copy base state and then the field at offset 8, like the other
    /// two-step overloads.
    /// </summary>
    internal static std.BookmarkListIterator* AssignIterator(std.BookmarkListIterator* pThis, std.BookmarkListIterator* pOther)
    {
        AssignIteratorBase((std._Iterator_base12*)pThis, (std._Iterator_base12*)pOther);
        *(int*)((int)pThis + 8) = *(int*)((int)pOther + 8);
        return pThis;
    }

    internal static std.BookmarkListConstIterator* AssignIterator(std.BookmarkListConstIterator* pThis, std.BookmarkListConstIterator* pOther)
    {
        AssignIteratorBase((std._Iterator_base12*)pThis, (std._Iterator_base12*)pOther);
        *(int*)((int)pThis + 8) = *(int*)((int)pOther + 8);
        return pThis;
    }

    /// <summary>
    /// Zeroes both header fields before the base copy, as in the other ConstructIterator overloads.
    /// </summary>
    internal static std.wb* ConstructIterator(std.wb* pThis, std.wb* pOther)
    {
        *(int*)pThis = 0;
        *(int*)((int)pThis + 4) = 0;
        AssignIteratorBase((std._Iterator_base12*)pThis, (std._Iterator_base12*)pOther);
        return pThis;
    }

    internal static std.BookmarkListIteratorBase* AssignIterator(std.BookmarkListIteratorBase* pThis, std.BookmarkListIteratorBase* pOther)
    {
        AssignIteratorBase((std._Iterator_base12*)pThis, (std._Iterator_base12*)pOther);
        *(int*)((int)pThis + 8) = *(int*)((int)pOther + 8);
        return pThis;
    }

    internal static std.wb* AssignIterator(std.wb* pThis, std.wb* pOther)
    {
        AssignIteratorBase((std._Iterator_base12*)pThis, (std._Iterator_base12*)pOther);
        return pThis;
    }

    internal static void DestroyTree(std.PlainSet* pThis)
    {
        TidyTree((std.PlainSetTree*)pThis);
    }

    internal static std.wh* ConstructIterator(std.wh* pThis, std.wh* pOther)
    {
        *(int*)pThis = 0;
        *(int*)((int)pThis + 4) = 0;
        AssignIteratorBase((std._Iterator_base12*)pThis, (std._Iterator_base12*)pOther);
        return pThis;
    }

    /// <summary>
    /// Maps a record type to its event code. 1, 2, 4, 48 and 112 become 4, 1, 2, 64 and 32. 0, 8,
    /// 16, the single bits from 256 to 65536, 524288 and 1048576 map to themselves, as does
    /// uint.MaxValue. Every other value, 3 among them, gives 0.
    /// </summary>
    internal static uint ConvRecordToRecEvent(uint dwRecType)
    {
        switch (dwRecType)
        {
            case 8u:
                return 8u;
            case 0u:
                return 0u;
            case 1u:
                return 4u;
            case 2u:
                return 1u;
            case 3u:
                break;
            case 4u:
                return 2u;
            case 256u:
                return 256u;
            case 512u:
                return 512u;
            case 1024u:
                return 1024u;
            case 2048u:
                return 2048u;
            case 4096u:
                return 4096u;
            case 8192u:
                return 8192u;
            case 16384u:
                return 16384u;
            case 32768u:
                return 32768u;
            case 65536u:
                return 65536u;
            case 524288u:
                return 524288u;
            case 1048576u:
                return 1048576u;
            default:
                // This is an unsigned subtraction. Values 16 to 112 reach the inner switch, values
                // 5 to 7 and 9 to 15 wrap to huge numbers, and larger values exceed 96. All of
                // those fall out to the check below.
                if (dwRecType - 16 > 96)
                {
                    break;
                }

                switch (dwRecType)
                {
                    case 16u:
                        return 16u;
                    case 48u:
                        return 64u;
                    case 112u:
                        return 32u;
                    default:
                        return 0u;
                }
        }

        // Only uint.MaxValue survives this check unchanged. Every other value that breaks out of
        // the switch maps to 0.
        if (dwRecType != uint.MaxValue)
        {
            return 0u;
        }

        return uint.MaxValue;
    }

    /// <summary>
    /// Mode 128 is the CRT _S_IWRITE flag, which clears read-only so that _unlink can remove the
    /// file. Returns 1 when the unlink succeeds and 0 otherwise. pThis is not used.
    /// </summary>
    internal static int DeleteRecordFile(CRecorder* pThis, sbyte* szFileFullPath)
    {
        _chmod(szFileFullPath, 128);
        return (_unlink(szFileFullPath) == 0) ? 1 : 0;
    }

    /// <summary>
    /// Leaves -1 in the slot after closing, so HasFileHandle reports no handle.
    /// </summary>
    internal static void CloseFileHandle(CRecorder* pThis, void** phFile)
    {
        CloseHandle(*(int*)phFile);
        *(int*)phFile = -1;
    }

    internal static void DestroyTree(std.PlainMap* pThis)
    {
        TidyTree((std.PlainMapTree*)pThis);
    }

    internal static void SetPlaybackAvailable(CPlayback* pThis, int bAvail)
    {
        *(int*)((int)pThis + 4) = bAvail;
    }

    /// <summary>
    /// Setting a new MID also zeroes the int at 30376 and resets the step info at 30356, so
    /// stepping state never carries over between MIDs.
    /// </summary>
    internal static void SetPlaybackMID(CPlayback* pThis, uint dwMID)
    {
        *(int*)((int)pThis + 104) = (int)dwMID;
        *(int*)((int)pThis + 30376) = 0;
        ResetStepInfo((CPlaybackStepInfo*)((int)pThis + 30356));
    }

    /// <summary>
    /// Empties the play-file vectors at offsets 60 and 184. CreateAnalyzer takes its file path from
    /// the one at 60.
    /// </summary>
    internal static void ClearPlayFileLists(CPlayback* pThis)
    {
        Clear((std.PlayFileVector*)((int)pThis + 60));
        Clear((std.PlayFileVector*)((int)pThis + 184));
    }

    /// <summary>
    /// Constructs the CString at the start of the object. Pair each call with DestroyRsFileTime,
    /// which destroys the same CString.
    /// </summary>
    internal static CRsFileTime* InitRsFileTime(CRsFileTime* pThis)
    {
        CStringConstruct((ATL.CString*)pThis);
        return pThis;
    }

    internal static void DestroyRsFileTime(CRsFileTime* pThis)
    {
        CStringDestruct((ATL.CString*)pThis);
    }

    /// <summary>
    /// Replaces any existing analyzer before creating one for the file at index fileCount - 1. If
    /// the constructor throws, the raw allocation is freed and the exception rethrown, and the
    /// field is left at 0, since the old analyzer is already freed.
    /// </summary>
    internal static void CreateAnalyzer(CPlayback* pThis, int fileCount)
    {
        int oldAnalyzer = *(int*)((int)pThis + 216);
        if (oldAnalyzer != 0)
        {
            DestroyAnalyzer((CAnalyzer*)oldAnalyzer);
            delete((void*)oldAnalyzer);
            *(int*)((int)pThis + 216) = 0;
        }

        // A null result from @new skips construction, and 0 is stored in the analyzer field.
        CAnalyzer* analyzer = (CAnalyzer*)@new(368u);
        CAnalyzer* created;
        try
        {
            if (analyzer != null)
            {
                // The path is the vector element at fileCount - 1, so fileCount 3 uses index 2.
                created = ConstructAnalyzer(analyzer, (sbyte*)ElementAt((std.PlayFileVector*)((int)pThis + 60), (uint)(fileCount - 1)));
            }
            else
            {
                created = null;
            }
        }
        catch
        {
            delete((void*)analyzer);
            throw;
        }

        *(int*)((int)pThis + 216) = (int)created;
    }

    /// <summary>
    /// Destroys the analyzer in every case and frees its memory only when bit 0 of flags is set.
    /// The pointer is returned either way.
    /// </summary>
    internal static void* DeleteAnalyzer(CAnalyzer* pThis, uint flags)
    {
        DestroyAnalyzer(pThis);
        if ((flags & 1u) != 0)
        {
            delete((void*)pThis);
        }

        return (void*)pThis;
    }

    internal static std.wt* ConstructIterator(std.wt* pThis, std.wt* pOther)
    {
        *(int*)pThis = 0;
        *(int*)((int)pThis + 4) = 0;
        AssignIteratorBase((std._Iterator_base12*)pThis, (std._Iterator_base12*)pOther);
        return pThis;
    }

    /// <summary>
    /// Stops the analyzer thread first and the frame thread second, then clears the int at offset
    /// 40.
    /// </summary>
    internal static void StopPlaybackThreads(CPlayback* pThis)
    {
        StopAnalyzerThread(pThis);
        StopFrameThread(pThis);
        *(int*)((int)pThis + 40) = 0;
    }

    /// <summary>
    /// Clears the run flag at 30228 and signals the event at 30236 if there is one. It then waits
    /// up to 4 seconds for the thread at 30240 and closes that handle. Only after that does it free
    /// the analyzers at 216 and 180. If no thread handle is stored, neither analyzer is freed here.
    /// </summary>
    internal static void StopAnalyzerThread(CPlayback* pThis)
    {
        *(int*)((int)pThis + 30228) = 0;
        if (*(int*)((int)pThis + 30240) != 0)
        {
            CAnalyzer* secondAnalyzer;
            CAnalyzer* firstAnalyzer;
            uint hEvent = (uint)(*(int*)((int)pThis + 30236));
            if (hEvent != 0)
            {
                SetEvent(hEvent);
            }

            WaitForSingleObject(*(int*)((int)pThis + 30240), 4000u);
            CloseHandle(*(int*)((int)pThis + 30240));
            *(int*)((int)pThis + 30240) = 0;
            // Each analyzer slot is freed only when nonzero and is zeroed afterwards, so a second
            // call finds nothing to free.
            uint firstAddress = (uint)(*(int*)((int)pThis + 216));
            if (firstAddress != 0)
            {
                firstAnalyzer = (CAnalyzer*)firstAddress;
                DestroyAnalyzer(firstAnalyzer);
                delete((void*)firstAnalyzer);
                *(int*)((int)pThis + 216) = 0;
            }

            uint secondAddress = (uint)(*(int*)((int)pThis + 180));
            if (secondAddress != 0)
            {
                secondAnalyzer = (CAnalyzer*)secondAddress;
                DestroyAnalyzer(secondAnalyzer);
                delete((void*)secondAnalyzer);
                *(int*)((int)pThis + 180) = 0;
            }
        }
    }
}
