/*
 * Helpers for a recording and playback module that reach into native structures by fixed byte
 * offsets, with every pointer stored as a 4-byte int. They wrap C runtime time calls and Win32
 * critical sections, and write debug lines tagged "REC". They copy metadata rectangles into event
 * frames. They supply size, growth, element construction, move and iterator plumbing for a queue
 * of metadata-frame pointers, a vector of 32-byte report records, and lists of media, metadata
 * headers and time records. They also read timeline and playback fields; several helpers exist in
 * identical B and C copies that keep separate state.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Writes the uint to offset 0 and the int to offset 4 of b, then returns b so the call can be
	/// used as an expression.
	/// </summary>
	internal static unsafe std.UIntIntPair* InitUIntIntPair(std.UIntIntPair* b,uint* _Val1,int* _Val2)
	{
		*(int*)b = *(int*)_Val1;
		*(int*)((nint)b+4) = *_Val2;
		return b;
	}

	/// <summary>
	/// Hands back the same pointer; nothing is copied or moved here, and MoveUInt behaves the same
	/// way.
	/// </summary>
	internal static unsafe uint* ForwardUInt(uint* _Arg)
	{
		return _Arg;
	}

	internal static unsafe uint* MoveUInt(uint* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// _time32 returns the current time as 32-bit seconds since the Unix epoch, and also stores it
	/// through _Time when _Time is not null.
	/// </summary>
	internal static unsafe int GetTime32(int* _Time)
	{
		return _time32(_Time);
	}

	internal static unsafe tm* ToLocalTime32(int* _Time)
	{
		// The tm returned by _localtime32 lives in a buffer that the runtime reuses on later
		// calls, so callers should copy the fields they need before calling again.
		return _localtime32(_Time);
	}

	internal static void InitDebugPid()
	{
		DebugPid = MSLib.Diagnostics.NIWDebug.PID;
	}

	internal static unsafe void WriteDebugLog(int nLevel,sbyte* pMsg)
	{
		// pMsg must point to a null-terminated byte string, because the string constructor reads
		// until the first zero byte.
		string message = new string(pMsg);
		string tag = "REC";
		// The same "REC" tag is passed in both tag positions, and nLevel is forwarded unchanged.
		MSLib.Diagnostics.NIWDebug.WriteLine(message,tag,tag,nLevel);
	}

	internal static uint GetTickDiff(uint nPre,uint nCur)
	{
		// A tick counter that has not wrapped gives the plain difference, for example nPre=100 and
		// nCur=150 gives 50.
		if(nCur >= nPre)
		{
			return nCur-nPre;
		}
		// After a wrap the unsigned subtraction works modulo 2^32 and then one is taken off, so
		// nPre=0xFFFFFFF0 and nCur=0x10 gives 32-1=31.
		return nCur-nPre-1;
	}

	internal static void CalcInnerSize()
	{
		// CalcNetSize reads chc, so this must run first whenever chf or che change.
		chc = chf-che-40;
	}

	internal static void CalcNetSize()
	{
		// Depends on chc from CalcInnerSize, so calling this first would use a stale value.
		cgz = chc-chb;
	}

	internal static unsafe void CloseForensicSearchThread()
	{
		// The flag is cleared before the wait. The wait is capped at 1000 ms and its result is not
		// checked, so the handle is closed and nulled even if the thread is still running.
		g_bForensicSearchThread = 0;
		if(g_hForensicSearchThread != null)
		{
			WaitForSingleObject(g_hForensicSearchThread,1000u);
			CloseHandle(g_hForensicSearchThread);
			// Nulling the handle makes a second call skip the wait and close.
			g_hForensicSearchThread = null;
		}
		g_bForensicSearchThreadEg = 0;
		if(g_hForensicSearchThreadEg != null)
		{
			WaitForSingleObject(g_hForensicSearchThreadEg,1000u);
			CloseHandle(g_hForensicSearchThreadEg);
			g_hForensicSearchThreadEg = null;
		}
	}

	/// <summary>
	/// Copies the 4-byte field at offset 0 and the object count at offset 4. It then copies one
	/// 20-byte record per object: an int followed by four floats. The caller must give pEvgFrame
	/// room for 8 + 20*count bytes.
	/// </summary>
	internal static unsafe void ConvMetadataFrameToEvgFrame(tagMetaDataFrameMain* pMetadataFrame,EVG_FRAME_T* pEvgFrame)
	{
		*(int*)pEvgFrame = *(int*)pMetadataFrame;
		*(int*)((nint)pEvgFrame+4) = *(int*)((nint)pMetadataFrame+4);
		int i = 0;
		// A count of zero or below skips the loop, leaving only the two header ints written.
		if(0 < *(int*)((nint)pMetadataFrame+4))
		{
			// The int read through pRects is the address of the source rectangle array, which is
			// stored at offset 8 of the metadata frame.
			tagMetaDataFrameMain* pRects = (tagMetaDataFrameMain*)((nint)pMetadataFrame+8);
			EVG_FRAME_T* pCursor = (EVG_FRAME_T*)((nint)pEvgFrame+16);
			// negBase is the negative of the cursor's starting address. Adding it and pCursor
			// therefore yields 20*i, and pRect becomes array base + 20*i; for i=2 the cursor is
			// pEvgFrame+56 and the offset is 40.
			EVG_FRAME_T* negBase = (EVG_FRAME_T*)(-16-(nint)pEvgFrame);
			do
			{
				// Each copied object is five 4-byte fields written at pCursor-8 through pCursor+8, so
				// the first object starts at byte 8 of the event frame, right after the two header
				// ints copied above.
				tagMetaDataObjectRect* pRect = (tagMetaDataObjectRect*)(*(int*)pRects+(nint)negBase+(nint)pCursor);
				*(int*)((nint)pCursor-8) = *(int*)pRect;
				*(float*)((nint)pCursor-4) = *(float*)((nint)pRect+4);
				*(float*)pCursor = *(float*)((nint)pRect+8);
				*(float*)((nint)pCursor+4) = *(float*)((nint)pRect+12);
				*(float*)((nint)pCursor+8) = *(float*)((nint)pRect+16);
				i++;
				// Both the source rectangle and the written object are 20 bytes, so one step keeps
				// the cursor and pRect in line.
				pCursor = (EVG_FRAME_T*)((nint)pCursor+20);
			}while(i < *(int*)((nint)pMetadataFrame+4));
		}
	}

	internal static unsafe void MetaFrameQueuePushBack(std.MetaFrameQueue* b,tagMetaDataFrameMain** _Val)
	{
		PushBack((std.MetaFrameDeque*)b,_Val);
	}

	internal static unsafe uint MetaFrameQueueSize(std.MetaFrameQueue* b)
	{
		// The element count is kept at offset 16 of the queue, the same field that
		// MetaFrameQueueSizeB and MetaFrameQueueEmpty read.
		return (uint)(*(int*)((nint)b+16));
	}

	internal static unsafe tagMetaDataFrameMain** MetaFrameQueueFront(std.MetaFrameQueue* b)
	{
		return Front((std.MetaFrameDeque*)b);
	}

	internal static unsafe void MetaFrameQueueThrowLength(std.MetaFrameQueue* b)
	{
		ThrowLengthError((std.MetaFrameDeque*)b);
	}

	internal static unsafe uint ReportVectorSize(std.EvgReportVector* b)
	{
		// The vector keeps its first element at offset 4, its end at offset 8 and its end of
		// storage at offset 12, and each element is 32 bytes. For example, first=0x1000 and
		// last=0x1060 gives 0x60>>5 = 3.
		return (uint)(*(int*)((nint)b+8)-*(int*)((nint)b+4)>>5);
	}

	/// <summary>
	/// Appends one 32-byte report. It handles _Val pointing inside the vector's own storage, which
	/// a reallocation in Reserve would move.
	/// </summary>
	internal static unsafe void ReportVectorPushBack(std.EvgReportVector* b,EVG_REPORT_T* _Val)
	{
		uint num = (uint)(*(int*)((nint)b+8));
		bool condition;
		// True only when _Val lies in [first, last), the same half-open test that
		// ReportVectorInside uses.
		if(!((nuint)_Val >= num) && *(uint*)((nint)b+4) <= (nuint)_Val)
		{
			condition = true;
		}
		else
		{
			condition = false;
		}
		if(condition)
		{
			// Keeps the element's index rather than its address, because the address can change if
			// Reserve reallocates.
			uint num2 = (uint)(int)((nint)_Val-*(int*)((nint)b+4)>>5);
			// The vector is full when end equals end of storage, and only then is one more slot
			// reserved.
			if((int)num == *(int*)((nint)b+12))
			{
				Reserve(b,1u);
			}
			uint num3 = (uint)(*(int*)((nint)b+8));
			OrphanRange(b,num3,num3);
			// The source address is rebuilt from the first pointer after any reallocation. For
			// example, index 2 becomes first+64.
			Construct((std.EvgReportAllocator*)((nint)b+16),*(int*)((nint)b+8),(int)(num2*32)+*(int*)((nint)b+4));
			*(int*)((nint)b+8) = *(int*)((nint)b+8)+32;
		}
		else
		{
			if((int)num == *(int*)((nint)b+12))
			{
				Reserve(b,1u);
			}
			uint num4 = (uint)(*(int*)((nint)b+8));
			OrphanRange(b,num4,num4);
			// _Val is outside the vector, so its address stays valid through Reserve and is used
			// as is.
			Construct((std.EvgReportAllocator*)((nint)b+16),*(int*)((nint)b+8),_Val);
			*(int*)((nint)b+8) = *(int*)((nint)b+8)+32;
		}
	}

	/// <summary>
	/// Both base words are zeroed before AssignIteratorBase copies from h, so b starts cleared
	/// rather than holding leftover memory.
	/// </summary>
	[SpecialName]
	internal static unsafe std.agk* ConstructIterator(std.agk* b,std.agk* h)
	{
		*(int*)b = 0;
		*(int*)((nint)b+4) = 0;
		AssignIteratorBase((std._Iterator_base12*)b,(std._Iterator_base12*)h);
		return b;
	}

	internal static unsafe uint MetaFrameQueueSizeB(std.MetaFrameDeque* b)
	{
		return (uint)(*(int*)((nint)b+16));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ReportVectorInside(std.EvgReportVector* b,EVG_REPORT_T* _Ptr)
	{
		// Half-open test: an address equal to the end pointer is not inside.
		return *(uint*)((nint)b+4) <= (nuint)_Ptr && (uint)(*(int*)((nint)b+8)) > (nuint)_Ptr;
	}

	internal static unsafe void ReportVectorTidy(std.EvgReportVector* b)
	{
		// When storage exists, iterators are orphaned before the buffer is deleted.
		if(*(int*)((nint)b+4) != 0)
		{
			OrphanAllIterators((std._Container_base12*)b);
			// After the deletion all three pointers are zeroed, so size and capacity read 0 and a
			// second call deletes nothing.
			delete(*(int*)((nint)b+4));
		}
		*(int*)((nint)b+4) = 0;
		*(int*)((nint)b+8) = 0;
		*(int*)((nint)b+12) = 0;
	}

	internal static unsafe std.EvgReportAllocator* ReportAllocCopy(std.EvgReportAllocator* b)
	{
		return b;
	}

	[SpecialName]
	internal static unsafe std.EvgReportAllocator* ReportAllocCopy(std.EvgReportAllocator* b,std.EvgReportAllocator* h)
	{
		return b;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool MetaFrameQueueEmpty(std.MetaFrameDeque* b)
	{
		return *(int*)((nint)b+16) == 0;
	}

	internal static unsafe std.MetaFrameAllocator* MetaFrameAllocCopy(std.MetaFrameAllocator* b)
	{
		return b;
	}

	[SpecialName]
	internal static unsafe std.MetaFrameAllocator* MetaFrameAllocCopy(std.MetaFrameAllocator* b,std.MetaFrameAllocator* h)
	{
		return b;
	}

	internal static unsafe void MetaFrameAllocDeallocate(std.MetaFrameAllocator* b,tagMetaDataFrameMain** _Ptr,uint __unnamed001)
	{
		// The count argument is ignored, and the whole block is released with delete.
		delete((void*)_Ptr);
	}

	internal static unsafe tagMetaDataFrameMain** MetaFrameAllocAllocate(std.MetaFrameAllocator* b,uint _Count)
	{
		return AllocateMetaFrames(_Count,0);
	}

	internal static unsafe void MetaFrameMapDeallocate(std.MetaFrameMapAllocator* b,tagMetaDataFrameMain*** _Ptr,uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	internal static unsafe uint ReportVectorCapacity(std.EvgReportVector* b)
	{
		return (uint)(*(int*)((nint)b+12)-*(int*)((nint)b+4)>>5);
	}

	internal static unsafe uint ReportVectorMaxSize(std.EvgReportVector* b)
	{
		// Fits the 32-byte element size: 134217727 × 32 = 4294967264, just under 2^32.
		return 134217727u;
	}

	/// <summary>
	/// Empty body: elements are left as they are, and their memory is freed only by the deallocate
	/// helpers.
	/// </summary>
	internal static unsafe void ReportVectorDestroyRange(std.EvgReportVector* b,EVG_REPORT_T* _First,EVG_REPORT_T* _Last)
	{
	}

	/// <summary>
	/// Growth policy: the new capacity is the current capacity plus half of it, but never less than
	/// _Count. For example, capacity 10 gives 15, and with _Count=16 the result is 16.
	/// </summary>
	internal static unsafe uint ReportVectorGrowTo(std.EvgReportVector* b,uint _Count)
	{
		uint value = (uint)(*(int*)((nint)b+12)-*(int*)((nint)b+4)>>5);
		uint value2 = value>>1;
		uint num;
		// If adding half the capacity would pass the maximum, num becomes 0 and the result falls
		// back to _Count. An empty vector (capacity 0) also ends up returning _Count.
		if(134217727-value2 < value)
		{
			num = 0;
		}
		else
		{
			num = value2+value;
		}
		uint result = num;
		if(num < _Count)
		{
			result = _Count;
		}
		return result;
	}

	internal static unsafe void ReportAllocDeallocate(std.EvgReportAllocator* b,EVG_REPORT_T* _Ptr,uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	internal static unsafe std.EvgReportVectorIterator* ReportIteratorConstruct(std.EvgReportVectorIterator* b,EVG_REPORT_T* _Parg,std._Container_base12* _Pvector)
	{
		ConstructIterator((std.EvgReportVectorConstIterator*)b,_Parg,_Pvector);
		return b;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ReportIteratorNotEqual(std.EvgReportVectorConstIterator* b,std.EvgReportVectorConstIterator* _Right)
	{
		CheckCompatible(b,_Right);
		// CheckCompatible runs first. The iterators are then compared by the element pointer at
		// offset 8.
		return (*(int*)((nint)b+8) == *(int*)((nint)_Right+8)) == false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ReportIteratorLess(std.EvgReportVectorConstIterator* b,std.EvgReportVectorConstIterator* _Right)
	{
		CheckCompatible(b,_Right);
		// The element pointers are compared as unsigned values, so ordering follows address order
		// within the buffer.
		return (uint)(*(int*)((nint)b+8)) < (uint)(*(int*)((nint)_Right+8));
	}

	internal static unsafe tagMetaDataFrameMain** MetaFrameIteratorDeref(std.MetaFrameDequeIterator* b)
	{
		return DereferenceIterator((std.MetaFrameDequeConstIterator*)b);
	}

	internal static unsafe uint MetaFrameQueueMaxSize(std.MetaFrameDeque* b)
	{
		// Elements here are 4-byte pointers, and 1073741823 × 4 stays just under 2^32.
		return 1073741823u;
	}

	internal static unsafe tagMetaDataFrameMain*** MetaFrameMapAllocate(std.MetaFrameMapAllocator* b,uint _Count)
	{
		return AllocateMetaFrameMap(_Count,0);
	}

	internal static unsafe EVG_REPORT_T* ReportAllocAllocate(std.EvgReportAllocator* b,uint _Count)
	{
		return AllocateReports(_Count,0);
	}

	internal static unsafe uint ReportAllocMaxSize(std.EvgReportAllocator* b)
	{
		return 134217727u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ReportIteratorEqual(std.EvgReportVectorConstIterator* b,std.EvgReportVectorConstIterator* _Right)
	{
		CheckCompatible(b,_Right);
		return *(int*)((nint)b+8) == *(int*)((nint)_Right+8);
	}

	internal static unsafe std.MetaFrameDequeIterator* MetaFrameIteratorConstruct(std.MetaFrameDequeIterator* b,uint _Off,std._Container_base12* _Pdeque)
	{
		ConstructIterator((std.MetaFrameDequeConstIterator*)b,_Off,_Pdeque);
		return b;
	}

	internal static unsafe std.agk* ConstructIterator(std.agk* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b+4) = 0;
		return b;
	}

	internal static unsafe uint MetaFrameAllocMaxSize(std.MetaFrameAllocator* b)
	{
		return 1073741823u;
	}

	internal static unsafe void RegisterEvgReportsExitHandler()
	{
		// _atexit_m queues DestroyGlobalEvgReports to run when the module exits; each call adds
		// one more registration.
		_atexit_m((delegate*<void>)(&DestroyGlobalEvgReports));
	}

	internal static unsafe tagMetaDataFrameMain** ForwardMetaFrame(tagMetaDataFrameMain** _Arg)
	{
		return _Arg;
	}

	internal static unsafe EVG_REPORT_T* ForwardReport(EVG_REPORT_T* _Val)
	{
		return _Val;
	}

	internal static unsafe tagMetaDataFrameMain** MoveMetaFrame(tagMetaDataFrameMain** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The try/finally mirrors placement construction. flag is set on both paths, so the finally's
	/// delete runs only if copying the pointer throws.
	/// </summary>
	internal static unsafe void MetaFrameConstruct(std.MetaFrameAllocator* _Alval,tagMetaDataFrameMain** _Pdest,tagMetaDataFrameMain** _Src)
	{
		tagMetaDataFrameMain** ptr = _Pdest;
		bool flag = false;
		try
		{
			// A null destination writes nothing and counts as success.
			if(_Pdest == null)
			{
				flag = true;
			}
			else
			{
				*(int*)_Pdest = *(int*)_Src;
				flag = true;
			}
		}
		finally
		{
			if(!flag)
			{
				delete((void*)ptr,(void*)_Pdest);
			}
		}
	}

	internal static unsafe void MetaFrameDestroy(std.MetaFrameAllocator* _Alval,tagMetaDataFrameMain** _Pdest)
	{
	}

	internal static unsafe void MetaFrameMapDestroy(std.MetaFrameMapAllocator* _Alval,tagMetaDataFrameMain*** _Pdest)
	{
	}

	internal static unsafe std.ContainerProxyAllocator* RebindAllocFromMetaFrame(std.ContainerProxyAllocator* b,std.MetaFrameAllocator* h)
	{
		return b;
	}

	internal static unsafe std.ContainerProxyAllocator* RebindAllocFromReport(std.ContainerProxyAllocator* b,std.EvgReportAllocator* h)
	{
		return b;
	}

	internal static unsafe tagMetaDataFrameMain*** MoveMetaFrameMap(tagMetaDataFrameMain*** _First,tagMetaDataFrameMain*** _Last,tagMetaDataFrameMain*** _Dest,std.MetaFrameMapAllocator* _Al)
	{
		std._Scalar_ptr_iterator_tag tag = default(std._Scalar_ptr_iterator_tag);
		// The scalar tag selects the UninitializedMove overload for plain pointer slots in the
		// map.
		return UninitializedMove(_First,_Last,_Dest,_Al,tag);
	}

	internal static unsafe void DestroyMetaFrameMapRange(tagMetaDataFrameMain*** _First,tagMetaDataFrameMain*** _Last,std.MetaFrameMapAllocator* _Al)
	{
	}

	internal static unsafe std.MetaFrameMapAllocator* RebindMapAlloc(std.MetaFrameMapAllocator* b,std.MetaFrameAllocator* h)
	{
		return b;
	}

	internal static unsafe EVG_REPORT_T* ReportVectorMoveRange(std.EvgReportVector* b,EVG_REPORT_T* _First,EVG_REPORT_T* _Last,EVG_REPORT_T* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
		// The allocator is taken from offset 16 of the vector, right after its three pointers.
		return UninitializedMove(_First,_Last,_Ptr,(std.EvgReportAllocator*)((nint)b+16),0,tag);
	}

	internal static unsafe void DestroyReportRange(EVG_REPORT_T* _First,EVG_REPORT_T* _Last,std.EvgReportAllocator* _Al)
	{
	}

	internal static unsafe void MetaFrameConstructB(std.MetaFrameAllocator* b,tagMetaDataFrameMain** _Ptr,tagMetaDataFrameMain** _Val)
	{
		tagMetaDataFrameMain** ptr = _Ptr;
		bool flag = false;
		try
		{
			if(_Ptr == null)
			{
				flag = true;
			}
			else
			{
				*(int*)_Ptr = *(int*)_Val;
				flag = true;
			}
		}
		finally
		{
			if(!flag)
			{
				delete((void*)ptr,(void*)_Ptr);
			}
		}
	}

	internal static unsafe void MetaFrameDestroyB(std.MetaFrameAllocator* b,tagMetaDataFrameMain** _Ptr)
	{
	}

	internal static unsafe void MetaFrameMapDestroyB(std.MetaFrameMapAllocator* b,tagMetaDataFrameMain*** _Ptr)
	{
	}

	internal static unsafe EVG_REPORT_T* MoveReport(EVG_REPORT_T* _Arg)
	{
		return _Arg;
	}

	internal static unsafe EVG_REPORT_T* ReportAddressOf(EVG_REPORT_T* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns an empty tag value whose type alone picks the non-scalar UninitializedMove overload
	/// used for reports; GetMetaFrameMapPtrCategory does the same for the scalar one.
	/// </summary>
	internal static unsafe std._Nonscalar_ptr_iterator_tag GetReportPtrCategory(EVG_REPORT_T* b,EVG_REPORT_T* h)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
		return tag;
	}

	internal static unsafe std._Scalar_ptr_iterator_tag GetMetaFrameMapPtrCategory(tagMetaDataFrameMain*** b,tagMetaDataFrameMain*** h)
	{
		std._Scalar_ptr_iterator_tag tag = default(std._Scalar_ptr_iterator_tag);
		return tag;
	}

	internal static unsafe tagMetaDataFrameMain*** GetNullMetaFrameMap(tagMetaDataFrameMain*** b)
	{
		return null;
	}

	internal static unsafe void DestroyMetaFrameMapRange(tagMetaDataFrameMain*** _First,tagMetaDataFrameMain*** _Last,std.MetaFrameMapAllocator* _Al,std._Scalar_ptr_iterator_tag __unnamed003)
	{
	}

	internal static unsafe EVG_REPORT_T* MoveReportRange(EVG_REPORT_T* _First,EVG_REPORT_T* _Last,EVG_REPORT_T* _Dest,std.EvgReportAllocator* _Al)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
		return UninitializedMove(_First,_Last,_Dest,_Al,0,tag);
	}

	internal static unsafe void DestroyReportRange(EVG_REPORT_T* _First,EVG_REPORT_T* _Last,std.EvgReportAllocator* _Al,std._Nonscalar_ptr_iterator_tag __unnamed003)
	{
	}

	internal static unsafe void DestroyMetaFrameSlot(tagMetaDataFrameMain** _Ptr)
	{
	}

	internal static unsafe void DestroyMetaFrameMapSlot(tagMetaDataFrameMain*** _Ptr)
	{
	}

	internal static unsafe EVG_REPORT_T* UnwrapReport(EVG_REPORT_T* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Writes the same 4-byte value into _Count consecutive slots, moving 4 bytes each time; a
	/// count of 0 writes nothing.
	/// </summary>
	internal static unsafe void FillMetaFrameMap(tagMetaDataFrameMain*** _Dest,uint _Count,tagMetaDataFrameMain*** _Val)
	{
		if(0 < _Count)
		{
			do
			{
				*(int*)_Dest = *(int*)_Val;
				_Count--;
				_Dest = (tagMetaDataFrameMain***)((nint)_Dest+4);
			}while(0 < _Count);
		}
	}

	internal static unsafe EVG_REPORT_T* GetNullReport(EVG_REPORT_T* b)
	{
		return null;
	}

	internal static unsafe void ReportDestroy(std.EvgReportAllocator* _Alval,EVG_REPORT_T* _Pdest)
	{
	}

	internal static unsafe void ReportDestroyB(std.EvgReportAllocator* b,EVG_REPORT_T* _Ptr)
	{
	}

	internal static unsafe std.random_access_iterator_tag* GetMetaFrameMapIteratorCategory(std.random_access_iterator_tag* b,tagMetaDataFrameMain**** h)
	{
		return b;
	}

	internal static unsafe void DestroyReportSlot(EVG_REPORT_T* _Ptr)
	{
	}

	internal static unsafe std.random_access_iterator_tag* GetReportIteratorCategory(std.random_access_iterator_tag* b,EVG_REPORT_T** h)
	{
		return b;
	}

	internal static unsafe EVG_REPORT_T* ReportValCopy(EVG_REPORT_T* _Arg)
	{
		return _Arg;
	}

	internal static unsafe int GetTime32B(int* _Time)
	{
		return _time32(_Time);
	}

	internal static unsafe tm* ToLocalTime32B(int* _Time)
	{
		return _localtime32(_Time);
	}

	internal static unsafe void FreeGopBuffer(_gop_buffer* pGopBuffer)
	{
		// Null is accepted and ignored.
		if(pGopBuffer != null)
		{
			uint num = (uint)(*(int*)((nint)pGopBuffer+56));
			if(num != 0)
			{
				// The inner block at offset 56 is freed before the struct itself, because it
				// cannot be read once the struct is freed.
				free(num);
			}
			free((void*)pGopBuffer);
		}
	}

	/// <summary>
	/// Returns a pointer to the last three characters without looking for a dot. For example,
	/// "clip.avi" (length 8) gives offset 5, "avi", and "ab.c" gives "b.c".
	/// </summary>
	internal static unsafe sbyte* GetFileExt(sbyte* pFileName)
	{
		sbyte* ptr = pFileName;
		if(*pFileName != 0)
		{
			do
			{
				ptr = (sbyte*)((nint)ptr+1);
			}while(*ptr != 0);
		}
		int num = (int)((nint)ptr-(nint)pFileName);
		if(num-3 >= 0)
		{
			return (sbyte*)((nint)pFileName+num-3);
		}
		// Names shorter than three characters, including the empty string, give null, so callers
		// must check before reading.
		return null;
	}

	internal static sbyte DriveIdxToChar(int nDriveIdx)
	{
		// 0 maps to 'A' (65) and 2 maps to 'C'. Neither direction checks the range.
		return (sbyte)(nDriveIdx+65);
	}

	internal static sbyte DriveCharToIdx(sbyte nDriveChar)
	{
		return (sbyte)(nDriveChar-65);
	}

	internal static void InitDebugPidB()
	{
		DebugPidB = MSLib.Diagnostics.NIWDebug.PID;
	}

	internal static unsafe void WriteDebugLogB(int nLevel,sbyte* pMsg)
	{
		string message = new string(pMsg);
		string tag = "REC";
		MSLib.Diagnostics.NIWDebug.WriteLine(message,tag,tag,nLevel);
	}

	internal static uint GetTickDiffB(uint nPre,uint nCur)
	{
		// Same wrap rule as GetTickDiff, with one subtracted after a wrap.
		if(nCur >= nPre)
		{
			return nCur-nPre;
		}
		return nCur-nPre-1;
	}

	internal static unsafe int HasDaylightSavingB(_TIME_ZONE_INFORMATION* tz)
	{
		// The offsets follow the Windows TIME_ZONE_INFORMATION layout: month, day of week, day and
		// hour of DaylightDate (offsets 154–160) are compared with those of StandardDate (70–76).
		// Identical switch dates mean no daylight period.
		if(*(ushort*)((nint)tz+154) == *(ushort*)((nint)tz+70) && *(ushort*)((nint)tz+156) == *(ushort*)((nint)tz+72) && *(ushort*)((nint)tz+158) == *(ushort*)((nint)tz+74) && *(ushort*)((nint)tz+160) == *(ushort*)((nint)tz+76))
		{
			return 0;
		}
		int result;
		// DaylightBias at offset 168 must also be nonzero for the zone to count as having daylight
		// saving.
		if(*(int*)((nint)tz+168) != 0)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	internal static unsafe int ConvertUtcToLocalSecondsB(int utc,_TIME_ZONE_INFORMATION* tz)
	{
		// DaylightBias is in minutes and is applied only when IsDaylightTimeB returns nonzero. For
		// example, a bias of -60 during daylight time gives utc + 3600. The base Bias is not
		// applied here.
		return utc-IsDaylightTimeB(utc,tz)* *(int*)((nint)tz+168)*60;
	}

	internal static unsafe void UtcToLocalSystemTimeB(int tUtc,_SYSTEMTIME* pstLocal)
	{
		// _tzset must run first so that _timezone reflects the current TZ or system settings.
		_tzset();
		int* ptr = __timezone();
		// _timezone holds seconds west of UTC, so UTC+1 (−3600) adds one hour. It carries only the
		// standard offset, and no daylight shift is added.
		tUtc = tUtc-*ptr;
		SecondsToSystemTimeB(tUtc,pstLocal);
	}

	internal static void CalcInnerSizeB()
	{
		// CalcNetSizeB reads ckk, so this must run first.
		ckk = ckn-ckm-40;
	}

	internal static void CalcNetSizeB()
	{
		// Uses ckk from CalcInnerSizeB.
		ckh = ckk-ckj;
	}

	internal static unsafe void CritSecLock(CritSec* b)
	{
		EnterCriticalSection((_RTL_CRITICAL_SECTION*)b);
	}

	internal static unsafe void CritSecUnlock(CritSec* b)
	{
		LeaveCriticalSection((_RTL_CRITICAL_SECTION*)b);
	}

	/// <summary>
	/// Stores the lock pointer at offset 0 before entering, so AutoLockDestruct can leave the same
	/// section later. Each construct must be matched by one destruct on the same thread, since a
	/// critical section is owned by the thread that entered it.
	/// </summary>
	internal static unsafe CAutoLock* AutoLockConstruct(CAutoLock* b,CritSec* pLock)
	{
		*(int*)b = (int)((void*)pLock);
		EnterCriticalSection((_RTL_CRITICAL_SECTION*)pLock);
		return b;
	}

	internal static unsafe void AutoLockDestruct(CAutoLock* b)
	{
		LeaveCriticalSection((_RTL_CRITICAL_SECTION*)(*(int*)b));
	}

	internal static unsafe uint TimeLineGetEndTime(RecordTimeLine* b)
	{
		// The record count is at offset 4, start time at 8, end time at 12 and status at 24.
		return (uint)(*(int*)((nint)b+12));
	}

	internal static unsafe int TimeLineContains(RecordTimeLine* b,int tCurTime)
	{
		// Both ends are inclusive. With start=100 and end=200, the times 100 and 200 give 1 and
		// 201 gives 0.
		if(tCurTime < *(int*)((nint)b+8))
		{
			return 0;
		}
		int result;
		if(tCurTime <= *(int*)((nint)b+12))
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	internal static unsafe int TimeLineHasRecord(RecordTimeLine* b,int tCurTime)
	{
		if(tCurTime < *(int*)((nint)b+8))
		{
			return 0;
		}
		if(tCurTime > *(int*)((nint)b+12))
		{
			return 0;
		}
		int result;
		// The range check runs first, and only then is FindTimeRecord searched up to index
		// count-1; a negative return means no record. With a count of 0 the last index passed is
		// -1.
		if(FindTimeRecord(b,tCurTime,*(int*)((nint)b+4)-1) < 0)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result;
	}

	internal static unsafe int TimeLineGetStatus(RecordTimeLine* b)
	{
		return *(int*)((nint)b+24);
	}

	internal static unsafe uint TimeLineGetCount(RecordTimeLine* b)
	{
		return (uint)(*(int*)((nint)b+4));
	}

	internal static unsafe uint GetFrameInfoItem0(CPlaybackFrameInfo* b)
	{
		return (uint)(*(int*)b);
	}

	internal static unsafe uint GetFrameInfoItem1(CPlaybackFrameInfo* b)
	{
		return (uint)(*(int*)((nint)b+4));
	}

	internal static unsafe uint GetFrameInfoItem2(CPlaybackFrameInfo* b)
	{
		return (uint)(*(int*)((nint)b+8));
	}

	internal static unsafe uint GetFrameInfoItem3(CPlaybackFrameInfo* b)
	{
		return (uint)(*(int*)((nint)b+12));
	}

	internal static unsafe CPlaybackFrameInfo* GetPlaybackFrameInfo(CPlayback* b)
	{
		// Returns a pointer into the playback object at byte 30340, not a copy, so it is valid
		// only while that object lives.
		return (CPlaybackFrameInfo*)((nint)b+30340);
	}

	internal static unsafe void DestroyIterator(std.PlayBackMediaListReverseIterator* b)
	{
		DestroyIterator((std.PlayBackMediaListReverseIteratorBase*)b);
	}

	internal static int GetSkipLevel(int nSpeed)
	{
		int result;
		// 1 and 2 give level 1; 4, -1, -2 and -4 give 2; every other speed, including 0, 8 and -8,
		// gives 3.
		switch(nSpeed)
		{
			case 1:
			case 2:
				result = 1;
				break;
			case 4:
			case -1:
			case -2:
			case -4:
				result = 2;
				break;
			default:
				result = 3;
				break;
		}
		return result;
	}

	internal static unsafe std.PlayBackMediaListIterator* AssignIterator(std.PlayBackMediaListIterator* b,std.PlayBackMediaListIterator* h)
	{
		// Copies the base part, then the node pointer at offset 8; the other list iterator
		// overloads below do the same.
		AssignIteratorBase((std._Iterator_base12*)b,(std._Iterator_base12*)h);
		*(int*)((nint)b+8) = *(int*)((nint)h+8);
		return b;
	}

	internal static unsafe std.PlayBackMediaListConstIterator* AssignIterator(std.PlayBackMediaListConstIterator* b,std.PlayBackMediaListConstIterator* h)
	{
		AssignIteratorBase((std._Iterator_base12*)b,(std._Iterator_base12*)h);
		*(int*)((nint)b+8) = *(int*)((nint)h+8);
		return b;
	}

	internal static unsafe std.ie* AssignIterator(std.ie* b,std.ie* h)
	{
		AssignIteratorBase((std._Iterator_base12*)b,(std._Iterator_base12*)h);
		*(int*)((nint)b+8) = *(int*)((nint)h+8);
		return b;
	}

	internal static unsafe std.ig* AssignIterator(std.ig* b,std.ig* h)
	{
		AssignIteratorBase((std._Iterator_base12*)b,(std._Iterator_base12*)h);
		return b;
	}

	internal static int ChangeSpeedDir(int nSpeedPre,int nSpeedCur)
	{
		// The product is zero or negative when the signs differ or either speed is 0. For example,
		// 2 and -1 gives 1, and 2 and 4 gives 0.
		if(nSpeedPre*nSpeedCur <= 0)
		{
			return 1;
		}
		return 0;
	}

	internal static unsafe uint GetPlaybackLimit(CPlayback* b)
	{
		return (uint)(*(int*)((nint)b+30308));
	}

	/// <summary>
	/// The cast makes the comparison unsigned, so a negative time such as -1 becomes 0xFFFFFFFF and
	/// passes only if the limit is that large.
	/// </summary>
	internal static unsafe int IsPlaybackWithinLimit(CPlayback* b,int tCurrent)
	{
		int result;
		// tCurrent is compared to the limit.
		if((uint)tCurrent <= GetPlaybackLimit(b))
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsEmpty(std.jh* b)
	{
		return *(int*)((nint)b+8) == 0;
	}

	[SpecialName]
	internal static unsafe std.PlayBackMediaListReverseIterator* ConstructIterator(std.PlayBackMediaListReverseIterator* b,std.PlayBackMediaListReverseIterator* h)
	{
		ConstructIterator((std.PlayBackMediaListReverseIteratorBase*)b,(std.PlayBackMediaListReverseIteratorBase*)h);
		return b;
	}

	internal static unsafe std.PlayBackMediaListIterator* DecrementIterator(std.PlayBackMediaListIterator* b)
	{
		DecrementIterator((std.PlayBackMediaListConstIterator*)b);
		return b;
	}

	internal static unsafe std.PlayBackMediaListReverseIterator* DecrementIterator(std.PlayBackMediaListReverseIterator* b)
	{
		DecrementIterator((std.PlayBackMediaListConstIterator*)b);
		return b;
	}

	internal static unsafe std.PlayBackMediaListReverseIteratorBase* DecrementIterator(std.PlayBackMediaListReverseIteratorBase* b)
	{
		DecrementIterator((std.PlayBackMediaListConstIterator*)b);
		return b;
	}

	internal static unsafe void RegisterPlayBackMediaListExitHandler()
	{
		_atexit_m((delegate*<void>)(&DestroyGlobalPlayBackMediaList));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool MediaIteratorNotEqual(std.PlayBackMediaListReverseIterator* _Left,std.PlayBackMediaListReverseIterator* _Right)
	{
		return !IteratorsEqual((std.PlayBackMediaListReverseIteratorBase*)_Left,(std.PlayBackMediaListReverseIteratorBase*)_Right);
	}

	internal static unsafe CPlayBackMedia** ForwardMedia(CPlayBackMedia** _Arg)
	{
		return _Arg;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool MediaIteratorEqual(std.PlayBackMediaListReverseIterator* _Left,std.PlayBackMediaListReverseIterator* _Right)
	{
		return IteratorsEqual((std.PlayBackMediaListReverseIteratorBase*)_Left,(std.PlayBackMediaListReverseIteratorBase*)_Right);
	}

	internal static unsafe void MediaConstruct(std.PlayBackMediaAllocator* _Alval,CPlayBackMedia** _Pdest,CPlayBackMedia** _Src)
	{
		CPlayBackMedia** ptr = _Pdest;
		bool flag = false;
		try
		{
			if(_Pdest == null)
			{
				flag = true;
			}
			else
			{
				*(int*)_Pdest = *(int*)_Src;
				flag = true;
			}
		}
		finally
		{
			if(!flag)
			{
				delete((void*)ptr,(void*)_Pdest);
			}
		}
	}

	internal static unsafe void MediaConstructB(std.PlayBackMediaAllocator* b,CPlayBackMedia** _Ptr,CPlayBackMedia** _Val)
	{
		CPlayBackMedia** ptr = _Ptr;
		bool flag = false;
		try
		{
			if(_Ptr == null)
			{
				flag = true;
			}
			else
			{
				*(int*)_Ptr = *(int*)_Val;
				flag = true;
			}
		}
		finally
		{
			if(!flag)
			{
				delete((void*)ptr,(void*)_Ptr);
			}
		}
	}

	internal static unsafe int GetTime32C(int* _Time)
	{
		return _time32(_Time);
	}

	internal static unsafe tm* ToLocalTime32C(int* _Time)
	{
		return _localtime32(_Time);
	}

	internal static void InitDebugPidC()
	{
		DebugPidC = MSLib.Diagnostics.NIWDebug.PID;
	}

	internal static unsafe void WriteDebugLogC(int nLevel,sbyte* pMsg)
	{
		string message = new string(pMsg);
		string tag = "REC";
		MSLib.Diagnostics.NIWDebug.WriteLine(message,tag,tag,nLevel);
	}

	internal static uint GetTickDiffC(uint nPre,uint nCur)
	{
		// Same wrap rule as GetTickDiff.
		if(nCur >= nPre)
		{
			return nCur-nPre;
		}
		return nCur-nPre-1;
	}

	internal static void CalcInnerSizeC()
	{
		// CalcNetSizeC reads cmh, so this must run first.
		cmh = cmk-cmj-40;
	}

	internal static void CalcNetSizeC()
	{
		// Uses cmh from CalcInnerSizeC.
		cme = cmh-cmg;
	}

	internal static unsafe std.TimeRecordListIterator* AssignIterator(std.TimeRecordListIterator* b,std.TimeRecordListIterator* h)
	{
		AssignIteratorBase((std._Iterator_base12*)b,(std._Iterator_base12*)h);
		*(int*)((nint)b+8) = *(int*)((nint)h+8);
		return b;
	}

	internal static unsafe std.TimeRecordListConstIterator* AssignIterator(std.TimeRecordListConstIterator* b,std.TimeRecordListConstIterator* h)
	{
		AssignIteratorBase((std._Iterator_base12*)b,(std._Iterator_base12*)h);
		*(int*)((nint)b+8) = *(int*)((nint)h+8);
		return b;
	}

	internal static unsafe std.TimeRecordListIteratorBase* AssignIterator(std.TimeRecordListIteratorBase* b,std.TimeRecordListIteratorBase* h)
	{
		AssignIteratorBase((std._Iterator_base12*)b,(std._Iterator_base12*)h);
		*(int*)((nint)b+8) = *(int*)((nint)h+8);
		return b;
	}

	[SpecialName]
	internal static unsafe std.ahc* ConstructIterator(std.ahc* b,std.ahc* h)
	{
		*(int*)b = 0;
		*(int*)((nint)b+4) = 0;
		AssignIteratorBase((std._Iterator_base12*)b,(std._Iterator_base12*)h);
		return b;
	}

	internal static unsafe std.ahc* AssignIterator(std.ahc* b,std.ahc* h)
	{
		AssignIteratorBase((std._Iterator_base12*)b,(std._Iterator_base12*)h);
		return b;
	}

	internal static unsafe void InitPlaybackTimes(CPlayback* b,uint* tStart,uint* tEnd,uint nTimeCnt,uint nMultiCnt)
	{
		SetPlaybackTimes(b,tStart,tEnd,nTimeCnt,nMultiCnt);
		// The times are stored first, and the index is then reset so that it points at the first
		// entry of the new set.
		SetPlaybackTimeIndex(b,0u,0u);
	}

	internal static unsafe std.MetadataHeaderListIterator* AssignIterator(std.MetadataHeaderListIterator* b,std.MetadataHeaderListIterator* h)
	{
		AssignIteratorBase((std._Iterator_base12*)b,(std._Iterator_base12*)h);
		*(int*)((nint)b+8) = *(int*)((nint)h+8);
		return b;
	}

	internal static unsafe std.MetadataHeaderListConstIterator* AssignIterator(std.MetadataHeaderListConstIterator* b,std.MetadataHeaderListConstIterator* h)
	{
		AssignIteratorBase((std._Iterator_base12*)b,(std._Iterator_base12*)h);
		*(int*)((nint)b+8) = *(int*)((nint)h+8);
		return b;
	}

	internal static unsafe std.MetadataHeaderListIteratorBase* AssignIterator(std.MetadataHeaderListIteratorBase* b,std.MetadataHeaderListIteratorBase* h)
	{
		AssignIteratorBase((std._Iterator_base12*)b,(std._Iterator_base12*)h);
		*(int*)((nint)b+8) = *(int*)((nint)h+8);
		return b;
	}

	internal static unsafe std.aaz* AssignIterator(std.aaz* b,std.aaz* h)
	{
		AssignIteratorBase((std._Iterator_base12*)b,(std._Iterator_base12*)h);
		return b;
	}

	internal static unsafe uint TimeRecordListSize(std.TimeRecordList* b)
	{
		// The list's element count is kept at offset 8.
		return (uint)(*(int*)((nint)b+8));
	}

	internal static unsafe _time_record* TimeRecordIteratorDeref(std.TimeRecordListIterator* b)
	{
		return DereferenceIterator((std.TimeRecordListConstIterator*)b);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool TimeRecordIteratorNotEqual(std.TimeRecordListConstIterator* b,std.TimeRecordListConstIterator* _Right)
	{
		// Defined as the negation of IteratorsEqual, so the two tests can never disagree.
		return !IteratorsEqual(b,_Right);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ListIteratorNotEqual(std.MetadataHeaderListConstIterator* b,std.MetadataHeaderListConstIterator* _Right)
	{
		return !IteratorsEqual(b,_Right);
	}

	internal static unsafe std.TimeRecordListIterator* ConstructIterator(std.TimeRecordListIterator* b,std.TimeRecordListNod._Node* _Pnode,std.TimeRecordListVal* _Plist)
	{
		ConstructIterator((std.TimeRecordListIteratorBase*)b,_Pnode,_Plist);
		return b;
	}

	internal static unsafe std.TimeRecordListIterator* IncrementIterator(std.TimeRecordListIterator* b)
	{
		IncrementIterator((std.TimeRecordListConstIterator*)b);
		return b;
	}

	internal static unsafe std.TimeRecordListNod._Node* GetIteratorNode(std.TimeRecordListIteratorBase* b)
	{
		// The current node pointer is at offset 8, after the two base words.
		return (std.TimeRecordListNod._Node*)(*(int*)((nint)b+8));
	}

	internal static unsafe std.MetadataHeaderListIterator* DecrementIterator(std.MetadataHeaderListIterator* b)
	{
		DecrementIterator((std.MetadataHeaderListConstIterator*)b);
		return b;
	}

	internal static unsafe _time_record* GetTimeRecord(std.TimeRecordListNod._Node* _Pnode)
	{
		// The record is stored 8 bytes into the node, after its first two 4-byte fields.
		return (_time_record*)((nint)_Pnode+8);
	}

	internal static unsafe std.TimeRecordListConstIterator* ConstructIterator(std.TimeRecordListConstIterator* b,std.TimeRecordListNod._Node* _Pnode,std.TimeRecordListVal* _Plist)
	{
		ConstructIterator((std.TimeRecordListIteratorBase*)b,_Pnode,_Plist);
		return b;
	}

	internal static unsafe uint TimeRecordListMaxSize(std.TimeRecordList* b)
	{
		return 178956970u;
	}
}
