using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using MSLib.Diagnostics;

unsafe internal partial class Module1
{
    internal static unsafe CNmdNmtFileListManager* GetManager(std.ko* b)
    {
        return *(CNmdNmtFileListManager**)b;
    }

    internal static unsafe void Tidy(std.jf* b)
    {
        Clear(b);
    }

    internal static unsafe std.ky._Node** GetNextNode(std.ky._Node* _Pnode)
    {
        return (std.ky._Node**)_Pnode;
    }

    internal static unsafe std.ju* ConstructAllocator(std.ju *b)
    {
        return b;
    }

    internal static unsafe std.jy* ConstructIterator(std.jy *b, std.ky._Node *_Pnode, std.kp *_Plist)
    {
        ConstructIterator((std.kj *)b, _Pnode, _Plist);
        return b;
    }

    internal static unsafe std.jy* IncrementIterator(std.jy *b)
    {
        IncrementIterator((std.jz *)b);
        return b;
    }

    internal static unsafe std.jy* DecrementIterator(std.jy *b)
    {
        DecrementIterator((std.jz *)b);
        return b;
    }

    internal static unsafe std.nn* IncrementIterator(std.nn *b)
    {
        IncrementIterator((std.no *)b);
        return b;
    }

    internal static unsafe std.pt* ConstructIterator(std.pt *b, std.qf._Node *_Pnode, std.qg *_Plist)
    {
        ConstructIterator((std.pv *)b, _Pnode, _Plist);
        return b;
    }

    internal static unsafe std.pt* IncrementIterator(std.pt *b)
    {
        IncrementIterator((std.pu *)b);
        return b;
    }

    internal static unsafe std.px* ConstructIterator(std.px *b, std.kw._Node *_Pnode, std.kn *_Plist)
    {
        ConstructIterator((std.py *)b, _Pnode, _Plist);
        return b;
    }

    internal static unsafe std.px* IncrementIterator(std.px *b)
    {
        IncrementIterator((std.lj *)b);
        return b;
    }

    /// <summary>
    /// Returns the first character of the string object, choosing between the heap pointer and the
    /// inline buffer by capacity.
    /// </summary>
    internal static unsafe sbyte* GetStringData(std.bx *b)
    {
sbyte *retval;
// When the capacity field at offset 24 is 16 or more the text lives in a separate buffer whose
// pointer sits at offset 4; below 16 the characters are stored inline starting at offset 4.
uint num = *(uint *)((nint)b + 24);
if (16U <= num)
{
b = (std.bx *)((nint)b + 4);
retval = *(sbyte **)b;
}
else
{
b = (std.bx *)((nint)b + 4);
retval = (sbyte *)b;
}
return (sbyte*)retval;
    }

    internal static unsafe void Deallocate(std.ji* b, sbyte* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.kw._Node** GetPrevNode(std.kw._Node* _Pnode)
    {
        return (std.kw._Node**)((nint)_Pnode + 4);
    }

    internal static unsafe CMetaItem** GetNodeValue(std.kw._Node* _Pnode)
    {
        return (CMetaItem**)((nint)_Pnode + 8);
    }

    internal static unsafe void Deallocate(std.kx* b, std.kw._Node* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.kw._Node* Allocate(std.kx *b, uint _Count)
    {
        return AllocateMetaItemListNodes(_Count, 0U);
    }

    internal static unsafe NMT_FILEINFO* GetNodeValue(std.qf._Node *_Pnode)
    {
        return (NMT_FILEINFO *)((nint)_Pnode + 8);
    }

    internal static unsafe std.qf._Node* Allocate(std.qh *b, uint _Count)
    {
        return AllocateNmtFileInfoListNodes(_Count, 0U);
    }

    /// <summary>
    /// Hands the owned manager pointer to the caller and clears the slot, so the holder no longer
    /// deletes it.
    /// </summary>
    internal static unsafe CNmdNmtFileListManager* ReleaseManager(std.ko *b)
    {
        CNmdNmtFileListManager *retval = *(CNmdNmtFileListManager **)b;
        *(int *)b = 0;
        return retval;
    }

    /// <summary>
    /// Replaces the owned manager; the old one is torn down and freed only when it differs from the
    /// new pointer and is not null.
    /// </summary>
    internal static unsafe void ResetManager(std.ko *b, CNmdNmtFileListManager *_Ptr)
    {
        CNmdNmtFileListManager *objA = *(CNmdNmtFileListManager**)b;
        // Without this check, resetting to the same pointer would delete the object that is then
        // stored back.
        if (_Ptr != objA)
        {
            if (objA != null)
            {
                DestroyFileListManager(objA);
                delete((void*)objA);
            }
        }
        *(CNmdNmtFileListManager **)b = _Ptr;
    }

    internal static unsafe std.ky._Node** GetPrevNode(std.ky._Node* _Pnode)
    {
        return (std.ky._Node**)((nint)_Pnode + 4);
    }

    internal static unsafe CRecFileData* GetNodeValue(std.ky._Node* _Pnode)
    {
        return (CRecFileData*)((nint)_Pnode + 8);
    }

    internal static unsafe void Deallocate(std.kz* b, std.ky._Node* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.ky._Node* Allocate(std.kz* b, uint _Count)
    {
        return AllocateRecFileDataListNodes(_Count, 0U);
    }

    internal static unsafe std.jz* ConstructIterator(std.jz* b, std.ky._Node *_Pnode, std.kp *_Plist)
    {
        ConstructIterator((std.kj *)b, _Pnode, _Plist);
        return b;
    }

    internal static unsafe std.ky._Node* GetIteratorNode(std.kj *b)
    {
        return *(std.ky._Node **)((nint)b + 8);
    }

    internal static unsafe std.pu* ConstructIterator(std.pu *b, std.qf._Node *_Pnode, std.qg *_Plist)
    {
        ConstructIterator((std.pv *)b, _Pnode, _Plist);
        return b;
    }

    internal static unsafe std.qf._Node* GetIteratorNode(std.pv *b)
    {
        return *(std.qf._Node **)((nint)b + 8);
    }

    internal static unsafe std.lj* ConstructIterator(std.lj* b, std.kw._Node *_Pnode, std.kn *_Plist)
    {
        ConstructIterator((std.py *)b, _Pnode, _Plist);
        return b;
    }

    internal static unsafe std.kw._Node* GetIteratorNode(std.py *b)
    {
        return *(std.kw._Node **)((nint)b + 8);
    }

    internal static unsafe uint MaxSize(std.bx *b)
    {
        return 4294967294U;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsInside(std.bx *b, sbyte *_Ptr)
    {
        // A null pointer is never treated as inside the string.
        if (_Ptr != null)
        {
            std.bx *_ref;
            sbyte *pSByte;
            uint num = *(uint *)((nint)b + 24);
            if (16U <= num)
            {
                _ref = (std.bx *)((nint)b + 4);
                pSByte = *(sbyte **)_ref;
            }
            else
            {
                _ref = (std.bx *)((nint)b + 4);
                pSByte = (sbyte *)_ref;
            }
            // The lower bound is checked before the upper one, so a pointer below the buffer fails
            // without reading the length.
            if ((nuint)_Ptr >= (nuint)(void *)pSByte)
            {
                sbyte *pSByte2;
                if (16U <= num)
                {
                    pSByte2 = *(sbyte **)_ref;
                }
                else
                {
                    pSByte2 = (sbyte *)_ref;
                }
                // The end is exclusive: for a buffer at 1000 with length 5, addresses 1000 to 1004
                // match and 1005 does not.
                if ((nuint)(*(uint *)((nint)b + 20) + pSByte2) > (nuint)(void *)_Ptr)
                {
                    return true;
                }
            }
        }
        return false;
    }

    internal static unsafe uint MaxSize(std.jd *b)
    {
        return 1073741823U;
    }

    internal static unsafe uint MaxSize(std.qa *b)
    {
        return 21913098U;
    }

    internal static unsafe std.kk* ConstructIterator(std.kk *_This)
    {
        *(int *)_This = 0;
        *(int *)((nint)_This + 4) = 0;
        return _This;
    }

    internal static unsafe std.pw* ConstructIterator(std.pw *_This)
    {
        *(int *)_This = 0;
        *(int *)((nint)_This + 4) = 0;
        return _This;
    }

    internal static unsafe std.pz* ConstructIterator(std.pz *_This)
    {
        *(int *)_This = 0;
        *(int *)((nint)_This + 4) = 0;
        return _This;
    }

    internal static unsafe uint MaxSize(std.ji *b)
    {
        return uint.MaxValue;
    }

    internal static unsafe uint MaxSize(std.jq *b)
    {
        return 1073741823U;
    }

    internal static unsafe uint MaxSize(std.qb *b)
    {
        return 21913098U;
    }

    internal static unsafe void RegisterNmeFileListMapExitHandler()
    {
        _atexit_m((delegate *<void>)(&DestroyGlobalNmeFileListMap));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringNotEquals(std.bx *_Left, sbyte *_Right)
    {
        return !StringEquals(_Left, _Right);
    }

    internal static unsafe void DestroyValue(std.qh* _Alval, std.qf._Node *_Pdest)
    {
        DestroyNmtFileInfo((NMT_FILEINFO *)((nint)_Pdest + 8));
    }

    internal static unsafe std.la* ConvertAllocator(std.la *b, std.ji* h)
    {
        return b;
    }

    internal static unsafe void DestroyValue(std.kx* _Alval, std.kw._Node *_Pdest)
    {
    }

    internal static unsafe void DestroyValue(std.kz* _Alval, std.ky._Node *_Pdest)
    {
        DestroyRecFileData((CRecFileData *)((nint)_Pdest + 8));
    }

    internal static unsafe CMetaItem** Move(CMetaItem **_Val)
    {
        return _Val;
    }

    /// <summary>
    /// Copies one item pointer into the slot; the finally block frees the slot only if the copy did
    /// not finish.
    /// </summary>
    internal static unsafe void ConstructValue(std.jq *_Alval, CMetaItem **_Pdest, CMetaItem **_Src)
    {
        CMetaItem **_Pdest2 = _Pdest;
        void *value = (void *)_Pdest;
        bool flag = false;
        try
        {
            flag = false;
            // A null destination is not an error; the flag is still set so nothing is freed.
            if (_Pdest != null)
            {
                int num = *(int *)_Src;
                *(int *)_Pdest = num;
                flag = true;
                return;
            }
            flag = true;
            return;
        }
        finally
        {
            if (!flag)
            {
                delete((void*)_Pdest2, value);
            }
        }
    }

    internal static unsafe std.kx* ConvertAllocator(std.kx *b, std.jq* h)
    {
        return b;
    }

    internal static unsafe std.la* ConvertAllocator(std.la *b, std.kx* h)
    {
        return b;
    }

    internal static unsafe NMT_FILEINFO* Move(NMT_FILEINFO *_Val)
    {
        return _Val;
    }

    internal static unsafe void ConstructValue(std.qb *_Alval, NMT_FILEINFO *_Pdest, NMT_FILEINFO *_Src)
    {
        NMT_FILEINFO *_Pdest2 = _Pdest;
        void *value = (void *)_Pdest;
        bool flag = false;
        try
        {
            flag = false;
            if (_Pdest != null)
            {
                CopyNmtFileInfo(_Pdest, _Src);
                flag = true;
                return;
            }
            flag = true;
            return;
        }
        finally
        {
            if (!flag)
            {
                delete((void*)_Pdest2, value);
            }
        }
    }

    internal static unsafe std.qh* ConvertAllocator(std.qh *b, std.qb *h)
    {
        return b;
    }

    internal static unsafe std.la* ConvertAllocator(std.la *b, std.qh* h)
    {
        return b;
    }

    internal static unsafe std.kz* ConvertAllocator(std.kz *b, std.ju *h)
    {
        return b;
    }

    internal static unsafe std.la* ConvertAllocator(std.la *b, std.kz *h)
    {
        return b;
    }

    internal static unsafe void Construct(std.jq *b, CMetaItem **_Ptr, CMetaItem **_Val)
    {
        CMetaItem **_Ptr2 = _Ptr;
        void *value = (void *)_Ptr;
        bool flag = false;
        try
        {
            flag = false;
            if (_Ptr != null)
            {
                int num = *(int *)_Val;
                *(int *)_Ptr = num;
                flag = true;
                return;
            }
            flag = true;
            return;
        }
        finally
        {
            if (!flag)
            {
                delete((void*)_Ptr2, value);
            }
        }
    }

    internal static unsafe void Destroy(std.kx *b, std.kw._Node *_Ptr)
    {
    }

    internal static unsafe void Construct(std.qb *b, NMT_FILEINFO *_Ptr, NMT_FILEINFO *_Val)
    {
        NMT_FILEINFO *_Ptr2 = _Ptr;
        void *value = (void *)_Ptr;
        bool flag = false;
        try
        {
            flag = false;
            if (_Ptr != null)
            {
                CopyNmtFileInfo(_Ptr, _Val);
                flag = true;
                return;
            }
            flag = true;
            return;
        }
        finally
        {
            if (!flag)
            {
                delete((void*)_Ptr2, value);
            }
        }
    }

    internal static unsafe void Destroy(std.qh *b, std.qf._Node *_Ptr)
    {
        DestroyNmtFileInfo((NMT_FILEINFO *)((nint)_Ptr + 8));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEmpty(std.jf *b)
    {
        return *(int *)((nint)b + 8) == 0;
    }

    /// <summary>
    /// Swaps the two containers' head pointer and size after exchanging their debug iterator
    /// bookkeeping; a container is never swapped with itself.
    /// </summary>
    internal static unsafe void Swap(std.jf *b, std.jf *_Right)
    {
        if (b != _Right)
        {
            SwapAllIterators((std._Container_base12 *)b, (std._Container_base12 *)_Right);
            int num = *(int *)((nint)b + 4);
            *(int *)((nint)b + 4) = *(int *)((nint)_Right + 4);
            *(int *)((nint)_Right + 4) = num;
            uint num2 = (uint)(*(int *)((nint)b + 8));
            *(int *)((nint)b + 8) = *(int *)((nint)_Right + 8);
            *(int *)((nint)_Right + 8) = (int)num2;
        }
    }

    internal static unsafe void Destroy(std.kz *b, std.ky._Node *_Ptr)
    {
        DestroyRecFileData((CRecFileData *)((nint)_Ptr + 8));
    }

    internal static unsafe uint MaxSize(std.jf *b)
    {
        return 134217727U;
    }

    internal static unsafe std.jz* AssignIterator(std.jz* b, std.jz *h)
    {
        AssignIteratorBase((std._Iterator_base12 *)b, (std._Iterator_base12 *)h);
        *(int *)((nint)b + 8) = *(int *)((nint)h + 8);
        return b;
    }

    internal static unsafe std.kj* AssignIterator(std.kj *b, std.kj *h)
    {
        AssignIteratorBase((std._Iterator_base12 *)b, (std._Iterator_base12 *)h);
        *(int *)((nint)b + 8) = *(int *)((nint)h + 8);
        return b;
    }

    internal static unsafe std.kk* AssignIterator(std.kk *b, std.kk *h)
    {
        AssignIteratorBase((std._Iterator_base12 *)b, (std._Iterator_base12 *)h);
        return b;
    }

    internal static unsafe uint MaxSize(std.ju *b)
    {
        return 134217727U;
    }

    internal static unsafe CMetaItem** Forward(CMetaItem **_Arg)
    {
        return _Arg;
    }

    internal static unsafe NMT_FILEINFO* Forward(NMT_FILEINFO *_Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructAt(CMetaItem **_Ptr, CMetaItem **_Val)
    {
        CMetaItem **_Ptr2 = _Ptr;
        void *value = (void *)_Ptr;
        bool flag = false;
        try
        {
            flag = false;
            if (_Ptr != null)
            {
                int num = *(int *)_Val;
                *(int *)_Ptr = num;
                flag = true;
                return;
            }
            flag = true;
            return;
        }
        finally
        {
            if (!flag)
            {
                delete((void*)_Ptr2, value);
            }
        }
    }

    internal static unsafe void DestroyAt(std.kw._Node *_Ptr)
    {
    }

    internal static unsafe void ConstructAt(NMT_FILEINFO *_Ptr, NMT_FILEINFO *_Val)
    {
        NMT_FILEINFO *_Ptr2 = _Ptr;
        void *value = (void *)_Ptr;
        bool flag = false;
        try
        {
            flag = false;
            if (_Ptr != null)
            {
                CopyNmtFileInfo(_Ptr, _Val);
                flag = true;
                return;
            }
            flag = true;
            return;
        }
        finally
        {
            if (!flag)
            {
                delete((void*)_Ptr2, value);
            }
        }
    }

    internal static unsafe void DestroyAt(std.qf._Node *_Ptr)
    {
        DestroyNmtFileInfo((NMT_FILEINFO *)((nint)_Ptr + 8));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllocatorsEqual(std.ju *b, std.ju *h)
    {
        return true;
    }

    internal static unsafe void SwapNodes(std.ky._Node **_Left, std.ky._Node **_Right)
    {
        int num = *(int *)_Left;
        *(int *)_Left = *(int *)_Right;
        *(int *)_Right = num;
    }

    /// <summary>
    /// Swaps the two values through int casts; the bits are unchanged.
    /// </summary>
    internal static unsafe void SwapUInts(uint *_Left, uint *_Right)
    {
        uint num = *(uint *)_Left;
        *(int *)_Left = *(int *)_Right;
        *(int *)_Right = (int)num;
    }

    internal static unsafe void DestroyAt(std.ky._Node *_Ptr)
    {
        DestroyRecFileData((CRecFileData *)((nint)_Ptr + 8));
    }

    internal static unsafe std.jy* AssignIterator(std.jy *b, std.jy *h)
    {
        AssignIteratorBase((std._Iterator_base12 *)b, (std._Iterator_base12 *)h);
        *(int *)((nint)b + 8) = *(int *)((nint)h + 8);
        return b;
    }

    /// <summary>
    /// Destroys the file info held in the node, and frees the node itself only when bit 0 of h is
    /// set.
    /// </summary>
    internal static unsafe void* DeleteNode(std.qf._Node *b, uint h)
    {
        DestroyNmtFileInfo((NMT_FILEINFO *)((nint)b + 8));
        if ((h & 1U) != 0U)
        {
            delete((void*)b);
        }
        return b;
    }

    /// <summary>
    /// Same pattern for a node holding recording data: the payload is always destroyed, the node
    /// only on bit 0.
    /// </summary>
    internal static unsafe void* DeleteNode(std.ky._Node *b, uint h)
    {
        DestroyRecFileData((CRecFileData *)((nint)b + 8));
        if ((h & 1U) != 0U)
        {
            delete((void*)b);
        }
        return b;
    }

    internal static unsafe void DestroyNode(std.qf._Node *b)
    {
        DestroyNmtFileInfo((NMT_FILEINFO *)((nint)b + 8));
    }

    internal static unsafe void DestroyNode(std.ky._Node *b)
    {
        DestroyRecFileData((CRecFileData *)((nint)b + 8));
    }

    internal static unsafe std.ky._Node** Forward(std.ky._Node **_Arg)
    {
        return _Arg;
    }

    internal static unsafe uint* Forward(uint *_Arg)
    {
        return _Arg;
    }

    internal static unsafe CRecFileData* Forward(CRecFileData *_Arg)
    {
        return _Arg;
    }

    internal static unsafe void ehs(CRecFileData *b, char* h, uint i)
    {
    }

    internal static unsafe std.bidirectional_iterator_tag* GetIteratorCategory(std.bidirectional_iterator_tag *_This, std.jy* h)
    {
        return _This;
    }

    internal static unsafe CRecFileData* Move(CRecFileData *_Val)
    {
        return _Val;
    }

    internal static unsafe void ConstructValue(std.ju *_Alval, CRecFileData *_Pdest, CRecFileData *_Src)
    {
        CRecFileData *_Pdest2 = _Pdest;
        bool flag = false;
        try
        {
            flag = false;
            if (_Pdest != null)
            {
                CopyRecFileData(_Pdest, _Src);
                flag = true;
                return;
            }
            flag = true;
            return;
        }
        finally
        {
            if (!flag)
            {
                delete((void*)_Pdest2, (void*)_Pdest);
            }
        }
    }

    internal static unsafe void Construct(std.ju *b, CRecFileData *_Ptr, CRecFileData *_Val)
    {
        CRecFileData *_Ptr2 = _Ptr;
        bool flag = false;
        try
        {
            flag = false;
            if (_Ptr != null)
            {
                CopyRecFileData(_Ptr, _Val);
                flag = true;
                return;
            }
            flag = true;
            return;
        }
        finally
        {
            if (!flag)
            {
                delete((void*)_Ptr2, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Unsigned overloads that reinterpret the counter as signed for the interlocked call and cast
    /// the result back.
    /// </summary>
    internal static unsafe uint InterlockedDecrement(uint *Addend)
    {
        return (uint)InterlockedDecrement((int *)Addend);
    }

    internal static unsafe uint InterlockedIncrement(uint *Addend)
    {
        return (uint)InterlockedIncrement((int *)Addend);
    }

    internal static unsafe int GetTime32G(int *_Time)
    {
        return _time32(_Time);
    }

    internal static unsafe tm* ToLocalTime32G(int *_Time)
    {
        return _localtime32(_Time);
    }

    internal static unsafe int RestoreExceptionFilter()
    {
        SetUnhandledExceptionFilter(PreviousExceptionFilter);
        return 1;
    }

    internal static void InitDebugPidG()
    {
        DebugPidG = NIWDebug.PID;
    }

    /// <summary>
    /// Writes the message to the debug log under the tag "REC", with nLevel as its level.
    /// </summary>
    internal static unsafe void WriteDebugLogG(int nLevel, sbyte *pMsg)
    {
string logMessage = new string(pMsg);
string empty = "REC";
NIWDebug.WriteLine(logMessage, empty, empty, nLevel);
    }

    /// <summary>
    /// Difference between two counter readings that may have wrapped; when nCur is below nPre the
    /// unsigned subtraction wraps and one more is taken off, so nPre 10 and nCur 4 give 4294967289.
    /// </summary>
    internal static uint GetTickDiffG(uint nPre, uint nCur)
    {
        if (nCur >= nPre)
        {
            return nCur - nPre;
        }
        return nCur - nPre - 1U;
    }

    /// <summary>
    /// bji is bjl minus bjk minus a further 40.
    /// </summary>
    internal static void CalcInnerSizeG()
    {
        bji = bjl - bjk - 40;
    }

    /// <summary>
    /// bjf is bji minus bjh, so CalcInnerSizeG must run first for this to use the current bji.
    /// </summary>
    internal static void CalcNetSizeG()
    {
        bjf = bji - bjh;
    }

    internal static unsafe int ReadMetadataTailCountB(sbyte *szMNTFileFullPath)
    {
        // Reads the metadata trailer of the file; the trailer buffer belongs to this method and is
        // freed once the field at offset 8 is read.
        tagMMETADATA_TAIL_HEADER *ptr = ReadMetadataTailHeader(szMNTFileFullPath);
        if (ptr != null)
        {
            int result = *(int *)((nint)ptr + 8);
            delete((void*)ptr);
            return result;
        }
        // A file whose trailer cannot be read yields 0, so callers cannot tell it from a stored
        // value of 0.
        return 0;
    }

    internal static unsafe void SetLastRecord(CRecFileData *_This, int tLastRecord)
    {
        *(int *)((nint)_This + 20) = tLastRecord;
    }

    internal static unsafe int GetLastRecord(CRecFileData *_This)
    {
        return *(int *)((nint)_This + 20);
    }

    internal static unsafe sbyte GetDriveLetter(CRecFileData *_This)
    {
        return CStringGetAt((ATL.ca *)((nint)_This + 16), 0U);
    }

    /// <summary>
    /// Callers must pass a drive letter from 'A' upward; a lower character gives a negative shift
    /// count.
    /// </summary>
    internal static unsafe int IsOnRecDrive(CRecFileData *_This, uint dwRecDriveMask)
    {
        // Takes the first character of the drive string, subtracts 'A' and tests that bit in the
        // mask, so drive 'C' checks bit 2.
        return ((1 << (int)(CStringGetAt((ATL.ca *)((nint)_This + 16), 0U) - 65) & (int)dwRecDriveMask) != 0) ? 1 : 0;
    }

    internal static unsafe void SetStreamLength(CRecFileData *_This, int dwStreamLength)
    {
        *(int *)((nint)_This + 24) = dwStreamLength;
    }

    internal static unsafe int GetStreamLength(CRecFileData *_This)
    {
        return *(int *)((nint)_This + 24);
    }

    internal static unsafe void SetStreamLengthHighPart(CRecFileData *_This, int dwStreamLengthHighPart)
    {
        *(int *)((nint)_This + 28) = dwStreamLengthHighPart;
    }

    internal static unsafe int GetStreamLengthHighPart(CRecFileData *_This)
    {
        return *(int *)((nint)_This + 28);
    }

    internal static unsafe void DestroyTree(std.qs* b)
    {
        TidyTree((std.rh *)b);
    }

    /// <summary>
    /// Copies all five string members and then the three plain fields at offsets 20, 24 and 28 from
    /// _r.
    /// </summary>
    internal static unsafe CRecFileData* AssignRecFileData(CRecFileData *_This, CRecFileData *_r)
    {
        CStringAssign((ATL.bv *)_This, (ATL.bv *)_r);
        CStringAssign((ATL.bv *)((nint)_This + 4), (ATL.bv *)((nint)_r + 4));
        CStringAssign((ATL.bv *)((nint)_This + 8), (ATL.bv *)((nint)_r + 8));
        CStringAssign((ATL.bv *)((nint)_This + 12), (ATL.bv *)((nint)_r + 12));
        CStringAssign((ATL.bv *)((nint)_This + 16), (ATL.bv *)((nint)_r + 16));
        *(int *)((nint)_This + 20) = *(int *)((nint)_r + 20);
        *(int *)((nint)_This + 24) = *(int *)((nint)_r + 24);
        *(int *)((nint)_This + 28) = *(int *)((nint)_r + 28);
        return _This;
    }

    /// <summary>
    /// Only the string at offset 4 is constructed here; DestroyReqFileListAccess destroys the same member.
    /// </summary>
    internal static unsafe ReqFileListAccess* ConstructReqFileListAccess(ReqFileListAccess *_This)
    {
        CStringConstruct((ATL.bv *)((nint)_This + 4));
        return _This;
    }

    internal static unsafe void DestroyReqFileListAccess(ReqFileListAccess *_This)
    {
        CStringDestruct((ATL.bv *)((nint)_This + 4));
    }

    internal static unsafe void DestroyPair(std.rd* b)
    {
        DestroyPair((std.rf *)b);
    }

    internal static unsafe std.qy* AssignIterator(std.qy *_This, std.qy *_SrcIter)
    {
        AssignIteratorBase((std._Iterator_base12 *)_This, (std._Iterator_base12 *)_SrcIter);
        *(int *)((nint)_This + 8) = *(int *)((nint)_SrcIter + 8);
        return _This;
    }

    internal static unsafe std.qz* AssignIterator(std.qz *_This, std.qz *_SrcIter)
    {
        AssignIteratorBase((std._Iterator_base12 *)_This, (std._Iterator_base12 *)_SrcIter);
        *(int *)((nint)_This + 8) = *(int *)((nint)_SrcIter + 8);
        return _This;
    }

    internal static unsafe std.ra* AssignIterator(std.ra *_This, std.ra *_SrcIter)
    {
        AssignIteratorBase((std._Iterator_base12 *)_This, (std._Iterator_base12 *)_SrcIter);
        *(int *)((nint)_This + 8) = *(int *)((nint)_SrcIter + 8);
        return _This;
    }

    internal static unsafe std.rb* AssignIterator(std.rb *_This, std.rb *_SrcIter)
    {
        AssignIteratorBase((std._Iterator_base12 *)_This, (std._Iterator_base12 *)_SrcIter);
        return _This;
    }

    internal static unsafe int ReadMetadataTailCount(CNmdNmtFileListManager *_This, sbyte *szMNTFileFullPath)
    {
        tagMMETADATA_TAIL_HEADER *ptr = ReadMetadataTailHeader(szMNTFileFullPath);
        if (ptr == null)
        {
            return 0;
        }
        int result = *(int *)((nint)ptr + 8);
        delete((void*)ptr);
        return result;
    }

    /// <summary>
    /// Returns 1 only when the values at offset 20 are equal and the name of v1 sorts at or after
    /// the name of v2 under signed byte comparison; in all other cases it returns 0.
    /// </summary>
    internal static unsafe int IsSameDayAndNotBefore(CNmdNmtFileListManager *_This, LIST_NME_FILE_INFO *v1, LIST_NME_FILE_INFO *v2)
    {
        if (*(int*)((nint)v1 + 20) == *(int*)((nint)v2 + 20))
        {
            LIST_NME_FILE_INFO* p = v2;
            sbyte a = *(sbyte*)v1;
            sbyte b = *(sbyte*)v2;
            if (a >= b)
            {
                // v1 is read through the offset from v2, so one pointer walks both names in step.
                nint num = (int)((nint)v1 - (nint)v2);
                do
                {
                    if (a > b)
                    {
                        return 1;
                    }
                    if (a == 0)
                    {
                        // Both names ended together, so they are equal and the result counts as a
                        // match.
                        return 1;
                    }
                    p = (LIST_NME_FILE_INFO*)((nint)p + 1);
                    a = *(sbyte*)(num + (nint)p);
                    b = *(sbyte*)p;
                }
                while (a >= b);
            }
        }
        return 0;
    }

    /// <summary>
    /// Copies szFolder into szOneLevelUpFolderPath, then cuts the copy at its last backslash so it
    /// names the parent folder.
    /// </summary>
    internal static unsafe void GetOneLevelUpFolder(CNmdNmtFileListManager *_This, sbyte *szFolder, sbyte *szOneLevelUpFolderPath)
    {
        sbyte *pSByte = szFolder;
        nint num;
        do
        {
            num = *pSByte;
            *(sbyte *)((nint)szOneLevelUpFolderPath - (nint)szFolder + (nint)pSByte) = (sbyte)num;
            pSByte++;
            if (num == 0)
            {
                break;
            }
        }
        while (pSByte != null);
        sbyte *v = szOneLevelUpFolderPath;
        if (*szOneLevelUpFolderPath != 0)
        {
            do
            {
                v++;
            }
            while (*v != 0);
        }
        // num is the index of the last character; an empty string gives -1 and returns with the
        // copy left empty.
        num = (int)((nint)v - (nint)szOneLevelUpFolderPath - 1);
        // A trailing backslash is stepped over before the scan.
        if (num >= 0 && *(sbyte*)(num + (nint)szOneLevelUpFolderPath) == 92)
        {
            num = num - 1;
        }
        else if (num < 0)
        {
            return;
        }
        char sepChar = '\\';
        while (*(sbyte*)(num + (nint)szOneLevelUpFolderPath) != (sbyte)sepChar)
        {
            num = num - 1;
            if (num < 0)
            {
                break;
            }
        }
        // A backslash at index 0, or none at all, leaves the path whole; "C:\Rec\A" becomes
        // "C:\Rec".
        if (num > 0)
        {
            *(sbyte*)(num + (nint)szOneLevelUpFolderPath) = 0;
        }
    }

    [SpecialName]
    internal static unsafe std.rb* ConstructIterator(std.rb *_This, std.rb *_r)
    {
        *(int *)_This = 0;
        *(int *)((nint)_This + 4) = 0;
        // The two fields are cleared before the iterator is registered from _r, so the base starts
        // empty.
        AssignIteratorBase((std._Iterator_base12 *)_This, (std._Iterator_base12 *)_r);
        return _This;
    }

    /// <summary>
    /// Asks the list thread to stop by clearing the run flag at offset 552, then waits up to 30
    /// seconds before closing the handle.
    /// </summary>
    internal static unsafe void StopFileListThread(CNmdNmtFileListManager *_This)
    {
        *(int *)((nint)_This + 552) = 0;
        WaitForSingleObject(*(IntPtr *)((nint)_This + 548), 30000U);
        CloseHandle(*(IntPtr *)((nint)_This + 548));
        *(int *)((nint)_This + 548) = 0;
    }

    /// <summary>
    /// Copies the first and third fields directly and the string at offset 4 through its own
    /// assignment.
    /// </summary>
    internal static unsafe ReqFileListAccess* AssignReqFileListAccess(ReqFileListAccess *_This, ReqFileListAccess *_r)
    {
        *(int *)_This = *(int *)_r;
        CStringAssign((ATL.bv *)((nint)_This + 4), (ATL.bv *)((nint)_r + 4));
        *(int *)((nint)_This + 8) = *(int *)((nint)_r + 8);
        return _This;
    }

    /// <summary>
    /// Thread entry point for building the file list; it always reports 0 when the work returns.
    /// </summary>
    internal static unsafe uint FileListThreadRun(void* arg)
    {
        RunFileListThread(GetFileListManager());
        return 0U;
    }

    /// <summary>
    /// Sort predicate: true when the name of first sorts before the name of second, comparing
    /// signed bytes up to the terminating zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool compare_nmefileinfo(LIST_NME_FILE_INFO* first, LIST_NME_FILE_INFO* second)
    {
        LIST_NME_FILE_INFO* p = second;
        int num = 0;
        sbyte a = *(sbyte*)first;
        sbyte b = *(sbyte*)second;
        if (a >= b)
        {
            nint num3 = (int)((nint)first - (nint)p);
            while (true)
            {
                if (a > b)
                {
                    num = 1;
                    break;
                }
                if (a == 0)
                {
                    // Both names ended with no difference, so they are equal and the predicate
                    // returns false.
                    break;
                }
                p = (LIST_NME_FILE_INFO*)((nint)p + 1);
                a = *(sbyte*)(num3 + (nint)p);
                b = *(sbyte*)p;
                if (a < b)
                {
                    num = -1;
                    break;
                }
            }
        }
        else
        {
            // A first byte lower than the other's already decides the order.
            num = -1;
        }
        return num < 0;
    }

    internal static unsafe uint GetSize(std.qt* b)
    {
        return *(uint *)((nint)b + 16);
    }

    internal static unsafe ReqFileListAccess* Front(std.qt *b)
    {
        return Front((std.ri *)b);
    }

    internal static unsafe void PushBack(std.qt *b, ReqFileListAccess *_Val)
    {
        PushBack((std.ri *)b, _Val);
    }

    internal static unsafe void PopFront(std.qt* b)
    {
        PopFront((std.ri *)b);
    }

    internal static unsafe std.rj* DereferenceIterator(std.qu *b)
    {
        return DereferenceIterator((std.qv *)b);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorsDiffer(std.qv *b, std.qv *_Right)
    {
        return !IteratorsEqual(b, _Right);
    }

    internal static unsafe uint GetSize(std.rg *b)
    {
        return *(uint *)((nint)b + 8);
    }

    internal static unsafe LIST_NME_FILE_INFO* DereferenceIterator(std.qy *b)
    {
        return DereferenceIterator((std.qz *)b);
    }

    internal static unsafe std.qy* IncrementIterator(std.qy *b)
    {
        IncrementIterator((std.qz *)b);
        return b;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorsDiffer(std.qz *b, std.qz *_Right)
    {
        return !IteratorsEqual(b, _Right);
    }

    internal static unsafe void DestroyPair(std.rk* b)
    {
        DestroyPair((std.rp *)b);
    }

    [SpecialName]
    internal static unsafe std.qx* ConstructIterator(std.qx *_This, std.qx *_r)
    {
        *(int *)_This = 0;
        *(int *)((nint)_This + 4) = 0;
        AssignIteratorBase((std._Iterator_base12 *)_This, (std._Iterator_base12 *)_r);
        return _This;
    }

    internal static unsafe std.ru._Node** GetLeftmost(std.rh *b)
    {
        return *(std.ru._Node ***)((nint)b + 8);
    }

    internal static unsafe ATL.bv* GetNodeKey(std.ru._Node *_Pnode)
    {
        return (ATL.bv *)((nint)_Pnode + 12);
    }

    internal static unsafe std.rq* ConstructAllocator(std.rq *b)
    {
        return b;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Less(std.ql *b, ATL.bv *_Left, ATL.bv *_Right)
    {
        return CStringCompare(_Left, CStringGetString((ATL.ca *)_Right)) < 0;
    }

    internal static unsafe uint GetSize(std.ri *b)
    {
        return *(uint *)((nint)b + 16);
    }

    internal static unsafe std.qu* ConstructIterator(std.qu *b, std.ru._Node *_Pnode, std.rv *_Plist)
    {
        ConstructIterator((std.qw *)b, _Pnode, _Plist);
        return b;
    }

    internal static unsafe std.rj* IteratorPointer(std.qu *b)
    {
        return DereferenceIterator((std.qv *)b);
    }

    internal static unsafe std.qu* IncrementIterator(std.qu *b)
    {
        IncrementIterator((std.qv *)b);
        return b;
    }

    internal static unsafe std.ru._Node* GetIteratorNode(std.qw *b)
    {
        return *(std.ru._Node **)((nint)b + 8);
    }

    internal static unsafe void Tidy(std.rg* b)
    {
        Clear(b);
    }

    internal static unsafe std.rx._Node** GetNextNode(std.rx._Node* _Pnode)
    {
        return (std.rx._Node**)_Pnode;
    }

    internal static unsafe std.rx._Node** GetPrevNode(std.rx._Node* _Pnode)
    {
        return (std.rx._Node**)((nint)_Pnode + 4);
    }

    internal static unsafe LIST_NME_FILE_INFO* GetNodeValue(std.rx._Node *_Pnode)
    {
        return (LIST_NME_FILE_INFO *)((nint)_Pnode + 8);
    }

    internal static unsafe std.rl* ConstructAllocator(std.rl *b)
    {
        return b;
    }

    [SpecialName]
    internal static unsafe std.rl* ConstructAllocator(std.rl *b, std.rl *_r)
    {
        return b;
    }

    internal static unsafe void Deallocate(std.rz *b, std.rx._Node *_Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.qy* ConstructIterator(std.qy *b, std.rx._Node *_Pnode, std.ry *_Plist)
    {
        ConstructIterator((std.ra *)b, _Pnode, _Plist);
        return b;
    }

    internal static unsafe std.rx._Node* GetIteratorNode(std.ra *b)
    {
        return *(std.rx._Node **)((nint)b + 8);
    }

    internal static unsafe std.ru._Node** GetLeftNode(std.ru._Node* _Pnode)
    {
        return (std.ru._Node**)_Pnode;
    }

    internal static unsafe std.rj* GetNodeValue(std.ru._Node *_Pnode)
    {
        return (std.rj *)((nint)_Pnode + 12);
    }

    [SpecialName]
    internal static unsafe std.rq* ConstructAllocator(std.rq *b, std.rq *_r)
    {
        return b;
    }

    internal static unsafe void Deallocate(std.sg *b, std.ru._Node *_Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEmpty(std.ri *b)
    {
        return *(int *)((nint)b + 16) == 0;
    }

    internal static unsafe std.sa* ConstructAllocator(std.sa *b)
    {
        return b;
    }

    [SpecialName]
    internal static unsafe std.sa* ConstructAllocator(std.sa *b, std.sa *_r)
    {
        return b;
    }

    internal static unsafe void Deallocate(std.sa *b, ReqFileListAccess *_Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
}
