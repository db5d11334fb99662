using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using MSLib.Diagnostics;

unsafe internal partial class Module1
{
    /// <summary>
    /// Reads the manager pointer stored in the holder's first word without changing ownership,
    /// unlike ReleaseManager, which also clears the slot, and ResetManager, which frees the old
    /// manager.
    /// </summary>
    internal static unsafe CNmdNmtFileListManager* GetManager(std.FileListManagerPtr* b)
    {
        return *(CNmdNmtFileListManager**)b;
    }

    /// <summary>
    /// Emptying is left entirely to Clear; Tidy adds no freeing of its own, so the list ends in
    /// whatever state Clear leaves it.
    /// </summary>
    internal static unsafe void Tidy(std.RecFileDataList* b)
    {
        Clear(b);
    }

    /// <summary>
    /// The next link sits at offset 0, so the slot address is the node address itself; GetPrevNode
    /// and GetNodeValue below use offsets 4 and 8 of the same node.
    /// </summary>
    internal static unsafe std.RecFileDataListNod._Node** GetNextNode(std.RecFileDataListNod._Node* _Pnode)
    {
        return (std.RecFileDataListNod._Node**)_Pnode;
    }

    /// <summary>
    /// The allocator holds no state, so constructing it only hands back the same address; the other
    /// ConstructAllocator and ConvertAllocator overloads here follow the same pattern.
    /// </summary>
    internal static unsafe std.RecFileDataAllocator* ConstructAllocator(std.RecFileDataAllocator *b)
    {
        return b;
    }

    /// <summary>
    /// The derived iterator is reinterpreted as its base type and built by that overload, then
    /// returned for chaining; this depends on both types sharing the same leading layout.
    /// </summary>
    internal static unsafe std.RecFileDataListIterator* ConstructIterator(std.RecFileDataListIterator *b, std.RecFileDataListNod._Node *_Pnode, std.RecFileDataListVal *_Plist)
    {
        ConstructIterator((std.RecFileDataListIteratorBase *)b, _Pnode, _Plist);
        return b;
    }

    /// <summary>
    /// Stepping is done by the const overload, so any checks made there apply to mutable iterators
    /// as well; this wrapper adds only the return of b.
    /// </summary>
    internal static unsafe std.RecFileDataListIterator* IncrementIterator(std.RecFileDataListIterator *b)
    {
        IncrementIterator((std.RecFileDataListConstIterator *)b);
        return b;
    }

    /// <summary>
    /// Decrement delegates the same way and is the only decrement wrapper in this set.
    /// </summary>
    internal static unsafe std.RecFileDataListIterator* DecrementIterator(std.RecFileDataListIterator *b)
    {
        DecrementIterator((std.RecFileDataListConstIterator *)b);
        return b;
    }

    internal static unsafe std.StringListIterator* IncrementIterator(std.StringListIterator *b)
    {
        IncrementIterator((std.StringListConstIterator *)b);
        return b;
    }

    /// <summary>
    /// Same wrapper pattern as the recording-data list, applied to the file-info list.
    /// </summary>
    internal static unsafe std.NmtFileInfoListIterator* ConstructIterator(std.NmtFileInfoListIterator *b, std.NmtFileInfoListNod._Node *_Pnode, std.NmtFileInfoListVal *_Plist)
    {
        ConstructIterator((std.NmtFileInfoListIteratorBase *)b, _Pnode, _Plist);
        return b;
    }

    internal static unsafe std.NmtFileInfoListIterator* IncrementIterator(std.NmtFileInfoListIterator *b)
    {
        IncrementIterator((std.NmtFileInfoListConstIterator *)b);
        return b;
    }

    internal static unsafe std.MetaItemListIterator* ConstructIterator(std.MetaItemListIterator *b, std.MetaItemListNod._Node *_Pnode, std.MetaItemListVal *_Plist)
    {
        ConstructIterator((std.MetaItemListIteratorBase *)b, _Pnode, _Plist);
        return b;
    }

    internal static unsafe std.MetaItemListIterator* IncrementIterator(std.MetaItemListIterator *b)
    {
        IncrementIterator((std.MetaItemListConstIterator *)b);
        return b;
    }

    /// <summary>
    /// Returns the first character of the string object, choosing between the heap pointer and the
    /// inline buffer by capacity.
    /// </summary>
    internal static unsafe sbyte* GetStringData(std.StdString *b)
    {
        sbyte *retval;
        // When the capacity field at offset 24 is 16 or more the text lives in a separate buffer
        // whose pointer sits at offset 4; below 16 the characters are stored inline starting at
        // offset 4.
        uint num = *(uint *)((nint)b + 24);
        if (16U <= num)
        {
            // With a capacity of 31, for example, the word at offset 4 is a heap pointer and is
            // dereferenced here; with a capacity of 15 the address of offset 4 is itself the start
            // of the text.
            b = (std.StdString *)((nint)b + 4);
            retval = *(sbyte **)b;
        }
        else
        {
            b = (std.StdString *)((nint)b + 4);
            retval = (sbyte *)b;
        }
        return retval;
    }

    /// <summary>
    /// The count argument is not read; one delete releases the whole block.
    /// </summary>
    internal static unsafe void Deallocate(std.CharAllocator* b, sbyte* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Previous link at offset 4, matching the node layout of the other lists.
    /// </summary>
    internal static unsafe std.MetaItemListNod._Node** GetPrevNode(std.MetaItemListNod._Node* _Pnode)
    {
        return (std.MetaItemListNod._Node**)((nint)_Pnode + 4);
    }

    /// <summary>
    /// The payload is a single CMetaItem pointer, so the address returned is that of the pointer
    /// slot, not of an item.
    /// </summary>
    internal static unsafe CMetaItem** GetNodeValue(std.MetaItemListNod._Node* _Pnode)
    {
        return (CMetaItem**)((nint)_Pnode + 8);
    }

    internal static unsafe void Deallocate(std.MetaItemListNodeAllocator* b, std.MetaItemListNod._Node* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// The allocator argument is not read; node memory comes from AllocateMetaItemListNodes with 0
    /// as its second argument.
    /// </summary>
    internal static unsafe std.MetaItemListNod._Node* Allocate(std.MetaItemListNodeAllocator *b, uint _Count)
    {
        return AllocateMetaItemListNodes(_Count, 0U);
    }

    internal static unsafe NMT_FILEINFO* GetNodeValue(std.NmtFileInfoListNod._Node *_Pnode)
    {
        return (NMT_FILEINFO *)((nint)_Pnode + 8);
    }

    internal static unsafe std.NmtFileInfoListNod._Node* Allocate(std.NmtFileInfoListNodeAllocator *b, uint _Count)
    {
        return AllocateNmtFileInfoListNodes(_Count, 0U);
    }

    /// <summary>
    /// Hands the owned manager pointer to the caller and clears the slot, so the holder no longer
    /// deletes it.
    /// </summary>
    internal static unsafe CNmdNmtFileListManager* ReleaseManager(std.FileListManagerPtr *b)
    {
        // Only the first 32-bit word is cleared, matching the 4-byte pointer layout used in this
        // file; from here on the caller is responsible for tearing the manager down.
        CNmdNmtFileListManager *retval = *(CNmdNmtFileListManager **)b;
        *(int *)b = 0;
        return retval;
    }

    /// <summary>
    /// Replaces the owned manager; the old one is torn down and freed only when it differs from the
    /// new pointer and is not null.
    /// </summary>
    internal static unsafe void ResetManager(std.FileListManagerPtr *b, CNmdNmtFileListManager *_Ptr)
    {
        // The old manager is torn down before the slot is overwritten; passing null as _Ptr frees
        // the current manager and leaves the slot empty.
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

    internal static unsafe std.RecFileDataListNod._Node** GetPrevNode(std.RecFileDataListNod._Node* _Pnode)
    {
        return (std.RecFileDataListNod._Node**)((nint)_Pnode + 4);
    }

    internal static unsafe CRecFileData* GetNodeValue(std.RecFileDataListNod._Node* _Pnode)
    {
        return (CRecFileData*)((nint)_Pnode + 8);
    }

    internal static unsafe void Deallocate(std.RecFileDataListNodeAllocator* b, std.RecFileDataListNod._Node* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.RecFileDataListNod._Node* Allocate(std.RecFileDataListNodeAllocator* b, uint _Count)
    {
        return AllocateRecFileDataListNodes(_Count, 0U);
    }

    internal static unsafe std.RecFileDataListConstIterator* ConstructIterator(std.RecFileDataListConstIterator* b, std.RecFileDataListNod._Node *_Pnode, std.RecFileDataListVal *_Plist)
    {
        ConstructIterator((std.RecFileDataListIteratorBase *)b, _Pnode, _Plist);
        return b;
    }

    /// <summary>
    /// Each GetIteratorNode overload reads the node pointer at offset 8, after the two words of the
    /// iterator base that AssignIteratorBase handles.
    /// </summary>
    internal static unsafe std.RecFileDataListNod._Node* GetIteratorNode(std.RecFileDataListIteratorBase *b)
    {
        return *(std.RecFileDataListNod._Node **)((nint)b + 8);
    }

    internal static unsafe std.NmtFileInfoListConstIterator* ConstructIterator(std.NmtFileInfoListConstIterator *b, std.NmtFileInfoListNod._Node *_Pnode, std.NmtFileInfoListVal *_Plist)
    {
        ConstructIterator((std.NmtFileInfoListIteratorBase *)b, _Pnode, _Plist);
        return b;
    }

    internal static unsafe std.NmtFileInfoListNod._Node* GetIteratorNode(std.NmtFileInfoListIteratorBase *b)
    {
        return *(std.NmtFileInfoListNod._Node **)((nint)b + 8);
    }

    internal static unsafe std.MetaItemListConstIterator* ConstructIterator(std.MetaItemListConstIterator* b, std.MetaItemListNod._Node *_Pnode, std.MetaItemListVal *_Plist)
    {
        ConstructIterator((std.MetaItemListIteratorBase *)b, _Pnode, _Plist);
        return b;
    }

    internal static unsafe std.MetaItemListNod._Node* GetIteratorNode(std.MetaItemListIteratorBase *b)
    {
        return *(std.MetaItemListNod._Node **)((nint)b + 8);
    }

    /// <summary>
    /// The limit is one less than uint.MaxValue, and the string argument is not read.
    /// </summary>
    internal static unsafe uint MaxSize(std.StdString *b)
    {
        return 4294967294U;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsInside(std.StdString *b, sbyte *_Ptr)
    {
        // A null pointer is never treated as inside the string.
        if (_Ptr != null)
        {
            std.StdString *_ref;
            sbyte *pSByte;
            uint num = *(uint *)((nint)b + 24);
            if (16U <= num)
            {
                _ref = (std.StdString *)((nint)b + 4);
                pSByte = *(sbyte **)_ref;
            }
            else
            {
                _ref = (std.StdString *)((nint)b + 4);
                pSByte = (sbyte *)_ref;
            }
            // The lower bound is checked before the upper one, so a pointer below the buffer fails
            // without reading the length.
            if ((nuint)_Ptr >= (nuint)(void *)pSByte)
            {
                // The start is resolved again by the same capacity rule, and the length at offset
                // 20 is added to it to form the exclusive end.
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

    /// <summary>
    /// With 4-byte pointer elements this is uint.MaxValue divided by 4 and rounded down (2^30 - 1),
    /// so the total byte count still fits in 32 bits.
    /// </summary>
    internal static unsafe uint MaxSize(std.MetaItemList *b)
    {
        return 1073741823U;
    }

    /// <summary>
    /// The list and its allocator report the same limit of 21913098.
    /// </summary>
    internal static unsafe uint MaxSize(std.NmtFileInfoList *b)
    {
        return 21913098U;
    }

    /// <summary>
    /// Only the two words at offsets 0 and 4 are zeroed; the pw and pz overloads below repeat the
    /// same body.
    /// </summary>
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

    /// <summary>
    /// Elements are single bytes, so the full 32-bit range is the limit.
    /// </summary>
    internal static unsafe uint MaxSize(std.CharAllocator *b)
    {
        return uint.MaxValue;
    }

    internal static unsafe uint MaxSize(std.MetaItemAllocator *b)
    {
        return 1073741823U;
    }

    internal static unsafe uint MaxSize(std.NmtFileInfoAllocator *b)
    {
        return 21913098U;
    }

    /// <summary>
    /// Passes the address of DestroyGlobalNmeFileListMap to _atexit_m so that it runs during exit
    /// handling.
    /// </summary>
    internal static unsafe void RegisterNmeFileListMapExitHandler()
    {
        _atexit_m((delegate *<void>)(&DestroyGlobalNmeFileListMap));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringNotEquals(std.StdString *_Left, sbyte *_Right)
    {
        // Plain negation of StringEquals, so whatever that method does with its inputs carries
        // over here.
        return !StringEquals(_Left, _Right);
    }

    /// <summary>
    /// Destroys the file info at offset 8 in place; the node memory stays allocated until
    /// Deallocate frees it.
    /// </summary>
    internal static unsafe void DestroyValue(std.NmtFileInfoListNodeAllocator* _Alval, std.NmtFileInfoListNod._Node *_Pdest)
    {
        DestroyNmtFileInfo((NMT_FILEINFO *)((nint)_Pdest + 8));
    }

    internal static unsafe std.ContainerProxyAllocator* ConvertAllocator(std.ContainerProxyAllocator *b, std.CharAllocator* h)
    {
        return b;
    }

    /// <summary>
    /// Nothing is destroyed: the payload is a bare CMetaItem pointer, and the item it points to is
    /// not deleted here.
    /// </summary>
    internal static unsafe void DestroyValue(std.MetaItemListNodeAllocator* _Alval, std.MetaItemListNod._Node *_Pdest)
    {
    }

    internal static unsafe void DestroyValue(std.RecFileDataListNodeAllocator* _Alval, std.RecFileDataListNod._Node *_Pdest)
    {
        DestroyRecFileData((CRecFileData *)((nint)_Pdest + 8));
    }

    /// <summary>
    /// The Move and Forward overloads are identities: the pointer is passed on and no value is
    /// copied or cleared.
    /// </summary>
    internal static unsafe CMetaItem** Move(CMetaItem **_Val)
    {
        return _Val;
    }

    /// <summary>
    /// Copies one item pointer into the slot; the finally block frees the slot only if the copy did
    /// not finish.
    /// </summary>
    internal static unsafe void ConstructValue(std.MetaItemAllocator *_Alval, CMetaItem **_Pdest, CMetaItem **_Src)
    {
        // The copy is a single 32-bit word, the pointer value itself, so the list and the source
        // then refer to the same CMetaItem.
        CMetaItem **_Pdest2 = _Pdest;
        void *value = (void *)_Pdest;
        bool flag = false;
        try
        {
            // A null destination is not an error; the flag is still set so nothing is freed.
            if (_Pdest != null)
            {
                *(int *)_Pdest = *(int *)_Src;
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

    internal static unsafe std.MetaItemListNodeAllocator* ConvertAllocator(std.MetaItemListNodeAllocator *b, std.MetaItemAllocator* h)
    {
        return b;
    }

    internal static unsafe std.ContainerProxyAllocator* ConvertAllocator(std.ContainerProxyAllocator *b, std.MetaItemListNodeAllocator* h)
    {
        return b;
    }

    internal static unsafe NMT_FILEINFO* Move(NMT_FILEINFO *_Val)
    {
        return _Val;
    }

    /// <summary>
    /// Copying goes through CopyNmtFileInfo into the slot; a null destination skips the copy but
    /// still sets the flag, as in the item-pointer version above.
    /// </summary>
    internal static unsafe void ConstructValue(std.NmtFileInfoAllocator *_Alval, NMT_FILEINFO *_Pdest, NMT_FILEINFO *_Src)
    {
        NMT_FILEINFO *_Pdest2 = _Pdest;
        void *value = (void *)_Pdest;
        bool flag = false;
        try
        {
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

    internal static unsafe std.NmtFileInfoListNodeAllocator* ConvertAllocator(std.NmtFileInfoListNodeAllocator *b, std.NmtFileInfoAllocator *h)
    {
        return b;
    }

    internal static unsafe std.ContainerProxyAllocator* ConvertAllocator(std.ContainerProxyAllocator *b, std.NmtFileInfoListNodeAllocator* h)
    {
        return b;
    }

    internal static unsafe std.RecFileDataListNodeAllocator* ConvertAllocator(std.RecFileDataListNodeAllocator *b, std.RecFileDataAllocator *h)
    {
        return b;
    }

    internal static unsafe std.ContainerProxyAllocator* ConvertAllocator(std.ContainerProxyAllocator *b, std.RecFileDataListNodeAllocator *h)
    {
        return b;
    }

    /// <summary>
    /// Same body as ConstructValue for item pointers; the allocator argument is not read.
    /// </summary>
    internal static unsafe void Construct(std.MetaItemAllocator *b, CMetaItem **_Ptr, CMetaItem **_Val)
    {
        CMetaItem **_Ptr2 = _Ptr;
        void *value = (void *)_Ptr;
        bool flag = false;
        try
        {
            if (_Ptr != null)
            {
                *(int *)_Ptr = *(int *)_Val;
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

    /// <summary>
    /// Empty like DestroyValue for this list, so node teardown leaves the pointed-to item alive.
    /// </summary>
    internal static unsafe void Destroy(std.MetaItemListNodeAllocator *b, std.MetaItemListNod._Node *_Ptr)
    {
    }

    internal static unsafe void Construct(std.NmtFileInfoAllocator *b, NMT_FILEINFO *_Ptr, NMT_FILEINFO *_Val)
    {
        NMT_FILEINFO *_Ptr2 = _Ptr;
        void *value = (void *)_Ptr;
        bool flag = false;
        try
        {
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

    /// <summary>
    /// Unlike the item-pointer list, a file-info node runs DestroyNmtFileInfo on its payload at
    /// offset 8.
    /// </summary>
    internal static unsafe void Destroy(std.NmtFileInfoListNodeAllocator *b, std.NmtFileInfoListNod._Node *_Ptr)
    {
        DestroyNmtFileInfo((NMT_FILEINFO *)((nint)_Ptr + 8));
    }

    /// <summary>
    /// The size word sits at offset 8 of the list, and 0 means empty; Swap exchanges this same
    /// word.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEmpty(std.RecFileDataList *b)
    {
        return *(int *)((nint)b + 8) == 0;
    }

    /// <summary>
    /// Swaps the two containers' head pointer and size after exchanging their debug iterator
    /// bookkeeping; a container is never swapped with itself.
    /// </summary>
    internal static unsafe void Swap(std.RecFileDataList *b, std.RecFileDataList *_Right)
    {
        if (b != _Right)
        {
            // Iterator bookkeeping is exchanged first; then the head pointer at offset 4 and the
            // size at offset 8 are exchanged word by word, so no node is copied or moved.
            SwapAllIterators((std._Container_base12 *)b, (std._Container_base12 *)_Right);
            int num = *(int *)((nint)b + 4);
            *(int *)((nint)b + 4) = *(int *)((nint)_Right + 4);
            *(int *)((nint)_Right + 4) = num;
            uint num2 = (uint)(*(int *)((nint)b + 8));
            *(int *)((nint)b + 8) = *(int *)((nint)_Right + 8);
            *(int *)((nint)_Right + 8) = (int)num2;
        }
    }

    internal static unsafe void Destroy(std.RecFileDataListNodeAllocator *b, std.RecFileDataListNod._Node *_Ptr)
    {
        DestroyRecFileData((CRecFileData *)((nint)_Ptr + 8));
    }

    /// <summary>
    /// A CRecFileData spans 32 bytes (strings at offsets 0 to 16, integers at 20 to 28), and
    /// 134217727 is 2^27 - 1, which is uint.MaxValue divided by 32 and rounded down; the allocator
    /// below reports the same value.
    /// </summary>
    internal static unsafe uint MaxSize(std.RecFileDataList *b)
    {
        return 134217727U;
    }

    internal static unsafe std.RecFileDataListConstIterator* AssignIterator(std.RecFileDataListConstIterator* b, std.RecFileDataListConstIterator *h)
    {
        // The base part, the first two words, goes through AssignIteratorBase, and the node
        // pointer at offset 8 is then copied as a plain word.
        AssignIteratorBase((std._Iterator_base12 *)b, (std._Iterator_base12 *)h);
        *(int *)((nint)b + 8) = *(int *)((nint)h + 8);
        return b;
    }

    internal static unsafe std.RecFileDataListIteratorBase* AssignIterator(std.RecFileDataListIteratorBase *b, std.RecFileDataListIteratorBase *h)
    {
        AssignIteratorBase((std._Iterator_base12 *)b, (std._Iterator_base12 *)h);
        *(int *)((nint)b + 8) = *(int *)((nint)h + 8);
        return b;
    }

    /// <summary>
    /// Only the base part is assigned; no word at offset 8 is copied for this type.
    /// </summary>
    internal static unsafe std.kk* AssignIterator(std.kk *b, std.kk *h)
    {
        AssignIteratorBase((std._Iterator_base12 *)b, (std._Iterator_base12 *)h);
        return b;
    }

    internal static unsafe uint MaxSize(std.RecFileDataAllocator *b)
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

    /// <summary>
    /// Same one-word pointer copy and flag handling as ConstructValue, with no allocator involved.
    /// </summary>
    internal static unsafe void ConstructAt(CMetaItem **_Ptr, CMetaItem **_Val)
    {
        CMetaItem **_Ptr2 = _Ptr;
        void *value = (void *)_Ptr;
        bool flag = false;
        try
        {
            if (_Ptr != null)
            {
                *(int *)_Ptr = *(int *)_Val;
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

    /// <summary>
    /// Empty, like the other teardown helpers for item-pointer nodes.
    /// </summary>
    internal static unsafe void DestroyAt(std.MetaItemListNod._Node *_Ptr)
    {
    }

    internal static unsafe void ConstructAt(NMT_FILEINFO *_Ptr, NMT_FILEINFO *_Val)
    {
        NMT_FILEINFO *_Ptr2 = _Ptr;
        void *value = (void *)_Ptr;
        bool flag = false;
        try
        {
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

    internal static unsafe void DestroyAt(std.NmtFileInfoListNod._Node *_Ptr)
    {
        DestroyNmtFileInfo((NMT_FILEINFO *)((nint)_Ptr + 8));
    }

    /// <summary>
    /// Every instance compares equal, which matches allocators that carry no state.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllocatorsEqual(std.RecFileDataAllocator *b, std.RecFileDataAllocator *h)
    {
        return true;
    }

    /// <summary>
    /// Exchanges the 32-bit pointer values held in two node slots; the nodes themselves are
    /// untouched.
    /// </summary>
    internal static unsafe void SwapNodes(std.RecFileDataListNod._Node **_Left, std.RecFileDataListNod._Node **_Right)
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

    internal static unsafe void DestroyAt(std.RecFileDataListNod._Node *_Ptr)
    {
        DestroyRecFileData((CRecFileData *)((nint)_Ptr + 8));
    }

    internal static unsafe std.RecFileDataListIterator* AssignIterator(std.RecFileDataListIterator *b, std.RecFileDataListIterator *h)
    {
        AssignIteratorBase((std._Iterator_base12 *)b, (std._Iterator_base12 *)h);
        *(int *)((nint)b + 8) = *(int *)((nint)h + 8);
        return b;
    }

    /// <summary>
    /// Destroys the file info held in the node, and frees the node itself only when bit 0 of h is
    /// set.
    /// </summary>
    internal static unsafe void* DeleteNode(std.NmtFileInfoListNod._Node *b, uint h)
    {
        DestroyNmtFileInfo((NMT_FILEINFO *)((nint)b + 8));
        if ((h & 1U) != 0U)
        {
            delete((void*)b);
        }
        // The address passed in is returned either way; when bit 0 was set it no longer refers to
        // live memory.
        return b;
    }

    /// <summary>
    /// Same pattern for a node holding recording data: the payload is always destroyed, the node
    /// only on bit 0.
    /// </summary>
    internal static unsafe void* DeleteNode(std.RecFileDataListNod._Node *b, uint h)
    {
        DestroyRecFileData((CRecFileData *)((nint)b + 8));
        if ((h & 1U) != 0U)
        {
            delete((void*)b);
        }
        return b;
    }

    /// <summary>
    /// Destroys only the payload, whereas DeleteNode can also free the node.
    /// </summary>
    internal static unsafe void DestroyNode(std.NmtFileInfoListNod._Node *b)
    {
        DestroyNmtFileInfo((NMT_FILEINFO *)((nint)b + 8));
    }

    internal static unsafe void DestroyNode(std.RecFileDataListNod._Node *b)
    {
        DestroyRecFileData((CRecFileData *)((nint)b + 8));
    }

    internal static unsafe std.RecFileDataListNod._Node** Forward(std.RecFileDataListNod._Node **_Arg)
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

    /// <summary>
    /// Returns the tag address unchanged; the iterator argument is not read.
    /// </summary>
    internal static unsafe std.bidirectional_iterator_tag* GetIteratorCategory(std.bidirectional_iterator_tag *_This, std.RecFileDataListIterator* h)
    {
        return _This;
    }

    internal static unsafe CRecFileData* Move(CRecFileData *_Val)
    {
        return _Val;
    }

    /// <summary>
    /// Copies through CopyRecFileData into raw slot memory; a null slot is skipped with the flag
    /// set, so the finally block frees nothing.
    /// </summary>
    internal static unsafe void ConstructValue(std.RecFileDataAllocator *_Alval, CRecFileData *_Pdest, CRecFileData *_Src)
    {
        CRecFileData *_Pdest2 = _Pdest;
        bool flag = false;
        try
        {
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

    internal static unsafe void Construct(std.RecFileDataAllocator *b, CRecFileData *_Ptr, CRecFileData *_Val)
    {
        CRecFileData *_Ptr2 = _Ptr;
        bool flag = false;
        try
        {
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
        // A counter at 0 that is decremented reads as -1 in the signed call and is returned here
        // as 4294967295.
        return (uint)InterlockedDecrement((int *)Addend);
    }

    internal static unsafe uint InterlockedIncrement(uint *Addend)
    {
        return (uint)InterlockedIncrement((int *)Addend);
    }

    internal static unsafe int GetTime32G(int *_Time)
    {
        // _time32 returns seconds since 1970 as a 32-bit value and also stores it in *_Time when
        // _Time is not null.
        return _time32(_Time);
    }

    internal static unsafe tm* ToLocalTime32G(int *_Time)
    {
        // _localtime32 returns the CRT's shared result structure, which later calls overwrite, so
        // a caller that keeps the result must copy it.
        return _localtime32(_Time);
    }

    internal static unsafe int RestoreExceptionFilter()
    {
        // Reinstalls PreviousExceptionFilter as the process-wide unhandled exception filter; the
        // filter returned by SetUnhandledExceptionFilter is discarded, and the method returns 1 in
        // every case.
        SetUnhandledExceptionFilter(PreviousExceptionFilter);
        return 1;
    }

    internal static void InitDebugPidG()
    {
        // Copies NIWDebug.PID into DebugPidG once; readers of DebugPidG see the value that was
        // current when this ran.
        DebugPidG = NIWDebug.PID;
    }

    /// <summary>
    /// Writes the message to the debug log under the tag "REC", with nLevel as its level.
    /// </summary>
    internal static unsafe void WriteDebugLogG(int nLevel, sbyte *pMsg)
    {
        // pMsg must point to a zero-terminated byte string; the same tag is passed for two of
        // WriteLine's parameters.
        string message = new string(pMsg);
        string tag = "REC";
        NIWDebug.WriteLine(message, tag, tag, nLevel);
    }

    /// <summary>
    /// Difference between two counter readings that may have wrapped; when nCur is below nPre the
    /// unsigned subtraction wraps and one more is taken off, so nPre 10 and nCur 4 give 4294967289.
    /// </summary>
    internal static uint GetTickDiffG(uint nPre, uint nCur)
    {
        // Equal readings give 0, and nPre 4 with nCur 10 gives 6 through this branch.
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
        // For example, bjl 1000 and bjk 100 give bji 860.
        bji = bjl - bjk - 40;
    }

    /// <summary>
    /// bjf is bji minus bjh, so CalcInnerSizeG must run first for this to use the current bji.
    /// </summary>
    internal static void CalcNetSizeG()
    {
        // Continuing that example, bjh 60 gives bjf 800.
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

    /// <summary>
    /// The last-record value is a plain 32-bit field at offset 20, and AssignRecFileData copies it
    /// along with the other integers.
    /// </summary>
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
        // The drive letter is the first character of the string member at offset 16, returned as
        // stored, so its case is left as it is.
        return CStringGetAt((ATL.CSimpleString *)((nint)_This + 16), 0U);
    }

    /// <summary>
    /// Callers must pass a drive letter from 'A' upward; a lower character gives a negative shift
    /// count.
    /// </summary>
    internal static unsafe int IsOnRecDrive(CRecFileData *_This, uint dwRecDriveMask)
    {
        // Takes the first character of the drive string, subtracts 'A' and tests that bit in the
        // mask, so drive 'C' checks bit 2.
        return ((1 << (int)(CStringGetAt((ATL.CSimpleString *)((nint)_This + 16), 0U) - 65) & (int)dwRecDriveMask) != 0) ? 1 : 0;
    }

    /// <summary>
    /// The stream length is held as two separate 32-bit fields, the low part at offset 24 and the
    /// high part at offset 28; nothing here combines them.
    /// </summary>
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

    internal static unsafe void DestroyTree(std.NmeFileListMap* b)
    {
        // Teardown is handed to TidyTree on the same address, viewed as the tree.
        TidyTree((std.NmeFileListMapTree *)b);
    }

    /// <summary>
    /// Copies all five string members and then the three plain fields at offsets 20, 24 and 28 from
    /// _r.
    /// </summary>
    internal static unsafe CRecFileData* AssignRecFileData(CRecFileData *_This, CRecFileData *_r)
    {
        CStringAssign((ATL.CString *)_This, (ATL.CString *)_r);
        CStringAssign((ATL.CString *)((nint)_This + 4), (ATL.CString *)((nint)_r + 4));
        CStringAssign((ATL.CString *)((nint)_This + 8), (ATL.CString *)((nint)_r + 8));
        CStringAssign((ATL.CString *)((nint)_This + 12), (ATL.CString *)((nint)_r + 12));
        CStringAssign((ATL.CString *)((nint)_This + 16), (ATL.CString *)((nint)_r + 16));
        *(int *)((nint)_This + 20) = *(int *)((nint)_r + 20);
        *(int *)((nint)_This + 24) = *(int *)((nint)_r + 24);
        *(int *)((nint)_This + 28) = *(int *)((nint)_r + 28);
        return _This;
    }

    /// <summary>
    /// Only the string at offset 4 is constructed here; DestroyReqFileListAccess destroys the same
    /// member.
    /// </summary>
    internal static unsafe ReqFileListAccess* ConstructReqFileListAccess(ReqFileListAccess *_This)
    {
        CStringConstruct((ATL.CString *)((nint)_This + 4));
        return _This;
    }

    internal static unsafe void DestroyReqFileListAccess(ReqFileListAccess *_This)
    {
        CStringDestruct((ATL.CString *)((nint)_This + 4));
    }

    internal static unsafe void DestroyPair(std.rd* b)
    {
        // Reinterprets the pair and forwards it to the base-pair overload, which does the
        // destruction.
        DestroyPair((std.NmeFileListMapPairBase *)b);
    }

    /// <summary>
    /// Same pattern as the recording-data iterators: the base part is assigned first, then the node
    /// word at offset 8.
    /// </summary>
    internal static unsafe std.NmeFileInfoListIterator* AssignIterator(std.NmeFileInfoListIterator *_This, std.NmeFileInfoListIterator *_SrcIter)
    {
        AssignIteratorBase((std._Iterator_base12 *)_This, (std._Iterator_base12 *)_SrcIter);
        *(int *)((nint)_This + 8) = *(int *)((nint)_SrcIter + 8);
        return _This;
    }

    internal static unsafe std.NmeFileInfoListConstIterator* AssignIterator(std.NmeFileInfoListConstIterator *_This, std.NmeFileInfoListConstIterator *_SrcIter)
    {
        AssignIteratorBase((std._Iterator_base12 *)_This, (std._Iterator_base12 *)_SrcIter);
        *(int *)((nint)_This + 8) = *(int *)((nint)_SrcIter + 8);
        return _This;
    }

    internal static unsafe std.NmeFileInfoListIteratorBase* AssignIterator(std.NmeFileInfoListIteratorBase *_This, std.NmeFileInfoListIteratorBase *_SrcIter)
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
        // Same logic as ReadMetadataTailCountB; _This is not read, so the result depends only on
        // the file path.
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
        // For example, with equal values at offset 20, names "B1" and "A9" return 1 at the first
        // byte, "A1" against "A1" returns 1 when both reach the terminator, and "A1" against "A2"
        // leaves the loop on '1' < '2' and returns 0.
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
        // The copy includes the terminating zero, so the destination needs room for the source
        // length plus one byte; the source is only read.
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
        // v walks to the terminator of the copy, which gives the copy's length.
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
        // The scan moves left from num to the nearest backslash; reaching -1 means there is none.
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
        // The handle is closed and its slot cleared whether the wait ends because the thread
        // finished or because 30000 ms passed.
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
        CStringAssign((ATL.CString *)((nint)_This + 4), (ATL.CString *)((nint)_r + 4));
        *(int *)((nint)_This + 8) = *(int *)((nint)_r + 8);
        return _This;
    }

    /// <summary>
    /// Thread entry point for building the file list; it always reports 0 when the work returns.
    /// </summary>
    internal static unsafe uint FileListThreadRun(void* arg)
    {
        // arg is not read; the manager always comes from GetFileListManager.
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
        // For example, "ABC" against "ABD" matches on 'A' and 'B', then 'C' < 'D' sets -1 and the
        // predicate returns true, while swapping the arguments stops at 'D' > 'C' and returns
        // false; bytes of 0x80 and above are negative as sbyte, so such names sort before plain
        // ASCII names.
        LIST_NME_FILE_INFO* p = second;
        int num = 0;
        sbyte a = *(sbyte*)first;
        sbyte b = *(sbyte*)second;
        if (a >= b)
        {
            // num3 is the distance from second to first, so p plus num3 reads the byte of first at
            // the same index.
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

    /// <summary>
    /// The queue's element count is the word at offset 16, the same word that GetSize and IsEmpty
    /// read on the deque it wraps.
    /// </summary>
    internal static unsafe uint GetSize(std.ReqFileListAccessQueue* b)
    {
        return *(uint *)((nint)b + 16);
    }

    /// <summary>
    /// The queue wrappers forward to the deque overloads and add no check for an empty queue, so
    /// callers need to test GetSize before calling Front or PopFront.
    /// </summary>
    internal static unsafe ReqFileListAccess* Front(std.ReqFileListAccessQueue *b)
    {
        return Front((std.ReqFileListAccessDeque *)b);
    }

    internal static unsafe void PushBack(std.ReqFileListAccessQueue *b, ReqFileListAccess *_Val)
    {
        PushBack((std.ReqFileListAccessDeque *)b, _Val);
    }

    internal static unsafe void PopFront(std.ReqFileListAccessQueue* b)
    {
        PopFront((std.ReqFileListAccessDeque *)b);
    }

    internal static unsafe std.NmeFileListMapValue* DereferenceIterator(std.NmeFileListMapIterator *b)
    {
        // Mutable and const iterators share one layout, so dereferencing is delegated to the const
        // overload.
        return DereferenceIterator((std.NmeFileListMapConstIterator *)b);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorsDiffer(std.NmeFileListMapConstIterator *b, std.NmeFileListMapConstIterator *_Right)
    {
        return !IteratorsEqual(b, _Right);
    }

    internal static unsafe uint GetSize(std.NmeFileInfoList *b)
    {
        return *(uint *)((nint)b + 8);
    }

    internal static unsafe LIST_NME_FILE_INFO* DereferenceIterator(std.NmeFileInfoListIterator *b)
    {
        return DereferenceIterator((std.NmeFileInfoListConstIterator *)b);
    }

    internal static unsafe std.NmeFileInfoListIterator* IncrementIterator(std.NmeFileInfoListIterator *b)
    {
        IncrementIterator((std.NmeFileInfoListConstIterator *)b);
        return b;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorsDiffer(std.NmeFileInfoListConstIterator *b, std.NmeFileInfoListConstIterator *_Right)
    {
        return !IteratorsEqual(b, _Right);
    }

    internal static unsafe void DestroyPair(std.rk* b)
    {
        DestroyPair((std.rp *)b);
    }

    /// <summary>
    /// Same two steps as the rb copy constructor: the two base words are cleared, then the iterator
    /// is assigned from _r.
    /// </summary>
    [SpecialName]
    internal static unsafe std.qx* ConstructIterator(std.qx *_This, std.qx *_r)
    {
        *(int *)_This = 0;
        *(int *)((nint)_This + 4) = 0;
        AssignIteratorBase((std._Iterator_base12 *)_This, (std._Iterator_base12 *)_r);
        return _This;
    }

    internal static unsafe std.NmeFileListMapNod._Node** GetLeftmost(std.NmeFileListMapTree *b)
    {
        return *(std.NmeFileListMapNod._Node ***)((nint)b + 8);
    }

    /// <summary>
    /// The key and the value both start at offset 12 of a map node (see GetNodeValue below), so the
    /// CString key is the first member of the stored pair.
    /// </summary>
    internal static unsafe ATL.CString* GetNodeKey(std.NmeFileListMapNod._Node *_Pnode)
    {
        return (ATL.CString *)((nint)_Pnode + 12);
    }

    internal static unsafe std.rq* ConstructAllocator(std.rq *b)
    {
        return b;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Less(std.CStringLess *b, ATL.CString *_Left, ATL.CString *_Right)
    {
        // Ordering comes from CStringCompare against the raw text of the right key; a negative
        // result means _Left sorts first, and equal keys are not less in either direction.
        return CStringCompare(_Left, CStringGetString((ATL.CSimpleString *)_Right)) < 0;
    }

    internal static unsafe uint GetSize(std.ReqFileListAccessDeque *b)
    {
        return *(uint *)((nint)b + 16);
    }

    internal static unsafe std.NmeFileListMapIterator* ConstructIterator(std.NmeFileListMapIterator *b, std.NmeFileListMapNod._Node *_Pnode, std.NmeFileListMapVal *_Plist)
    {
        ConstructIterator((std.NmeFileListMapIteratorBase *)b, _Pnode, _Plist);
        return b;
    }

    internal static unsafe std.NmeFileListMapValue* IteratorPointer(std.NmeFileListMapIterator *b)
    {
        return DereferenceIterator((std.NmeFileListMapConstIterator *)b);
    }

    internal static unsafe std.NmeFileListMapIterator* IncrementIterator(std.NmeFileListMapIterator *b)
    {
        IncrementIterator((std.NmeFileListMapConstIterator *)b);
        return b;
    }

    internal static unsafe std.NmeFileListMapNod._Node* GetIteratorNode(std.NmeFileListMapIteratorBase *b)
    {
        return *(std.NmeFileListMapNod._Node **)((nint)b + 8);
    }

    internal static unsafe void Tidy(std.NmeFileInfoList* b)
    {
        Clear(b);
    }

    internal static unsafe std.NmeFileInfoListNod._Node** GetNextNode(std.NmeFileInfoListNod._Node* _Pnode)
    {
        return (std.NmeFileInfoListNod._Node**)_Pnode;
    }

    /// <summary>
    /// The name-entry list uses the same layout: next link at 0, previous link at 4, payload at 8.
    /// </summary>
    internal static unsafe std.NmeFileInfoListNod._Node** GetPrevNode(std.NmeFileInfoListNod._Node* _Pnode)
    {
        return (std.NmeFileInfoListNod._Node**)((nint)_Pnode + 4);
    }

    internal static unsafe LIST_NME_FILE_INFO* GetNodeValue(std.NmeFileInfoListNod._Node *_Pnode)
    {
        return (LIST_NME_FILE_INFO *)((nint)_Pnode + 8);
    }

    internal static unsafe std.rl* ConstructAllocator(std.rl *b)
    {
        return b;
    }

    /// <summary>
    /// The copy form ignores _r, since there is no state to copy.
    /// </summary>
    [SpecialName]
    internal static unsafe std.rl* ConstructAllocator(std.rl *b, std.rl *_r)
    {
        return b;
    }

    internal static unsafe void Deallocate(std.NmeFileInfoListNodeAllocator *b, std.NmeFileInfoListNod._Node *_Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.NmeFileInfoListIterator* ConstructIterator(std.NmeFileInfoListIterator *b, std.NmeFileInfoListNod._Node *_Pnode, std.NmeFileInfoListVal *_Plist)
    {
        ConstructIterator((std.NmeFileInfoListIteratorBase *)b, _Pnode, _Plist);
        return b;
    }

    internal static unsafe std.NmeFileInfoListNod._Node* GetIteratorNode(std.NmeFileInfoListIteratorBase *b)
    {
        return *(std.NmeFileInfoListNod._Node **)((nint)b + 8);
    }

    /// <summary>
    /// The left child link is at offset 0 of a map node.
    /// </summary>
    internal static unsafe std.NmeFileListMapNod._Node** GetLeftNode(std.NmeFileListMapNod._Node* _Pnode)
    {
        return (std.NmeFileListMapNod._Node**)_Pnode;
    }

    internal static unsafe std.NmeFileListMapValue* GetNodeValue(std.NmeFileListMapNod._Node *_Pnode)
    {
        return (std.NmeFileListMapValue *)((nint)_Pnode + 12);
    }

    [SpecialName]
    internal static unsafe std.rq* ConstructAllocator(std.rq *b, std.rq *_r)
    {
        return b;
    }

    internal static unsafe void Deallocate(std.NmeFileListMapNodeAllocator *b, std.NmeFileListMapNod._Node *_Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Empty when the count at offset 16 is 0, the same word that GetSize reads.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEmpty(std.ReqFileListAccessDeque *b)
    {
        return *(int *)((nint)b + 16) == 0;
    }

    internal static unsafe std.ReqFileListAccessAllocator* ConstructAllocator(std.ReqFileListAccessAllocator *b)
    {
        return b;
    }

    [SpecialName]
    internal static unsafe std.ReqFileListAccessAllocator* ConstructAllocator(std.ReqFileListAccessAllocator *b, std.ReqFileListAccessAllocator *_r)
    {
        return b;
    }

    /// <summary>
    /// The count is ignored here, as in the other Deallocate overloads.
    /// </summary>
    internal static unsafe void Deallocate(std.ReqFileListAccessAllocator *b, ReqFileListAccess *_Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
}
