/*
 * Helpers that build, copy and destroy values inside native list and map nodes (strings, file-info
 * and event-info entries, metadata items) and read or write fields of native objects at fixed byte
 * offsets, so every offset must match the layout the pointer refers to. List node helpers find the
 * next link at +0, the previous link at +4 and the value from +8. Metadata seeking runs
 * ReadMetaItemsAt into SeekMetaItems, which picks a byte range with FindSection,
 * FindSectionAtOrAfter and GetLastSection, fills a cache and serves later seeks inside the same
 * window from it. Paired Compute methods derive static values, and the second method of each pair
 * reads what the first one wrote.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ATL;
using MSLib.Diagnostics;
using std;

internal partial class Module1
{
	/// <summary>
	/// Copy-constructs the CString at _Ptr from _Val in place. A null _Ptr skips construction and
	/// still counts as success. If CStringConstruct throws, the finally block calls the
	/// two-argument delete with the same address before the exception propagates. The allocator
	/// argument is never read.
	/// </summary>
	internal static unsafe void AllocatorConstructString(StringAllocator* b, CString* _Ptr, CString* _Val)
	{
		CString* ptr;
		void* ptr2 = (void*)_Ptr;
		ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr != null)
			{
				Module1.CStringConstruct(_Ptr, _Val);
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)ptr, ptr2);
			}
		}
	}

	/// <summary>
	/// Runs the CString destructor on the node's value, which starts 8 bytes in after the two link
	/// words. The node's memory is not freed here.
	/// </summary>
	internal static unsafe void DestroyStringNode(StringListNodeAllocator* b, StringListNod._Node* _Ptr)
	{
		Module1.CStringDestruct((CString*)((byte*)_Ptr + 8));
	}

	/// <summary>
	/// The map's element count is the int stored at +12.
	/// </summary>
	internal static unsafe uint GetContainerSize(StrListMap* b)
	{
		return (uint)(*(int*)((byte*)b + 12));
	}

	internal static unsafe StrListMapIterator* ConstructIterator(StrListMapIterator* b)
	{
		// The mutable iterator is constructed through the const-iterator overload by a pointer
		// cast, so both must share one layout.
		Module1.ConstructIterator((StrListMapConstIterator*)b);
		return b;
	}

	/// <summary>
	/// Builds the insert result pair from the iterator and bool pointers through ConstructPair and
	/// returns b so calls can be chained.
	/// </summary>
	internal static unsafe StrListMapInsertResult* ConstructInsertResult(StrListMapInsertResult* b, StrListMapIterator* _Val1, bool* _Val2)
	{
		Module1.ConstructPair((StrListMapInsertResultBase*)b, _Val1, _Val2);
		return b;
	}

	/// <summary>
	/// Returns a fixed constant. The map's contents are never read, so the limit is the same for
	/// every instance.
	/// </summary>
	internal static unsafe uint MaxSizeOfStringList(StrListMap* b)
	{
		return 178956970U;
	}

	internal static unsafe uint MaxSizeOfEntryAllocator(StrListMapValueAllocator* b)
	{
		return 178956970U;
	}

	/// <summary>
	/// Identity forwarder: returns its argument unchanged and reads no memory. The other Forward
	/// methods below follow the same pattern.
	/// </summary>
	internal static unsafe long* ForwardInt64(long* _Arg)
	{
		return _Arg;
	}

	internal static unsafe StringList* ForwardEntryValue(StringList* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Writes the 8-byte key at +0 first, then copy-constructs the string list at +8 from _Val2. If
	/// that copy throws, the key has already been written.
	/// </summary>
	internal static unsafe nb* ConstructKeyValuePair(nb* b, long* _Val1, StringList* _Val2)
	{
		*(long*)b = *_Val1;
		Module1.ConstructCopy((StringList*)((byte*)b + 8), _Val2);
		return b;
	}

	internal static unsafe my* ForwardPairArgument(my* _Arg)
	{
		return _Arg;
	}

	internal static unsafe StrListMapValue* ForwardPairNode(StrListMapValue* _Arg)
	{
		return _Arg;
	}

	internal static unsafe sbyte* ForwardChars(sbyte* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns b untouched. h is not read, so the result depends only on the pointer types.
	/// </summary>
	internal static unsafe bidirectional_iterator_tag* GetIteratorCategory(bidirectional_iterator_tag* b, StringListConstIterator* h)
	{
		return b;
	}

	internal static unsafe CString* ForwardString(CString* _Arg)
	{
		return _Arg;
	}

	internal static unsafe CString* ForwardStringReference(CString* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same as ConstructInsertResult, but routed through ConstructPairFrom instead of
	/// ConstructPair.
	/// </summary>
	internal static unsafe StrListMapInsertResult* ConstructInsertResultCopy(StrListMapInsertResult* b, StrListMapIterator* _Val1, bool* _Val2)
	{
		Module1.ConstructPairFrom((StrListMapInsertResultBase*)b, _Val1, _Val2);
		return b;
	}

	/// <summary>
	/// Destroys only the list at +8. The 8-byte key in front of it needs no cleanup, and the node
	/// memory is kept.
	/// </summary>
	internal static unsafe void DestroyPairValue(StrListMapValue* _Ptr)
	{
		Module1.DestroyList((StringList*)((byte*)_Ptr + 8));
	}

	/// <summary>
	/// Same guarded in-place copy construction as AllocatorConstructString, without the allocator
	/// parameter.
	/// </summary>
	internal static unsafe void ConstructString(CString* _Ptr, CString* _Val)
	{
		CString* ptr;
		void* ptr2 = (void*)_Ptr;
		ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr != null)
			{
				Module1.CStringConstruct(_Ptr, _Val);
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)ptr, ptr2);
			}
		}
	}

	/// <summary>
	/// Same destructor call as DestroyStringNode, without the allocator parameter.
	/// </summary>
	internal static unsafe void DestroyNodeString(StringListNod._Node* _Ptr)
	{
		Module1.CStringDestruct((CString*)((byte*)_Ptr + 8));
	}

	internal static unsafe StrListMapIterator* ForwardEntry(StrListMapIterator* _Arg)
	{
		return _Arg;
	}

	internal static unsafe bool* ForwardBool(bool* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Destroys the list at +8, then frees the block only when bit 0 of h is set. With h = 0 the
	/// memory stays with the caller; with h = 1 it is deleted. The pointer is returned in both
	/// cases.
	/// </summary>
	internal static unsafe void* DeletePairNode(StrListMapValue* b, uint h)
	{
		Module1.DestroyList((StringList*)((byte*)b + 8));
		if ((h & 1U) != 0U)
		{
			Module1.delete((void*)b);
		}
		return (void*)b;
	}

	/// <summary>
	/// Same flag-driven pattern as DeletePairNode, but the value destroyed is the CString at +8.
	/// </summary>
	internal static unsafe void* DeleteStringNode(StringListNod._Node* b, uint h)
	{
		Module1.CStringDestruct((CString*)((byte*)b + 8));
		if ((h & 1U) != 0U)
		{
			Module1.delete((void*)b);
		}
		return (void*)b;
	}

	internal static unsafe void DisposeStringNode(StringListNod._Node* b)
	{
		Module1.CStringDestruct((CString*)((byte*)b + 8));
	}

	/// <summary>
	/// Allocates room for _Count map nodes. The second argument to the allocator is always 0.
	/// </summary>
	internal static unsafe StrListMapNod._Node* AllocateNodes(StrListMapNodeAllocator* b, uint _Count)
	{
		return Module1.AllocateStrListMapNodes(_Count, 0U);
	}

	/// <summary>
	/// This method and ConstructPairFromPair both call ConstructValue. The static type of _Src
	/// selects which ConstructValue overload runs.
	/// </summary>
	internal static unsafe void ConstructPairFromArgument(StrListMapValueAllocator* _Alval, StrListMapValue* _Pdest, my* _Src)
	{
		Module1.ConstructValue(_Alval, _Pdest, _Src);
	}

	internal static unsafe void ConstructPairFromPair(StrListMapValueAllocator* _Alval, StrListMapValue* _Pdest, StrListMapValue* _Src)
	{
		Module1.ConstructValue(_Alval, _Pdest, _Src);
	}

	internal static unsafe StrListMapIterator* ForwardEntryArgument(StrListMapIterator* _Arg)
	{
		return _Arg;
	}

	internal static unsafe bool* ForwardBoolArgument(bool* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same guarded construction as AllocatorConstructString, but on failure _Pdest is passed as
	/// both delete arguments.
	/// </summary>
	internal static unsafe void ConstructStringWithAllocator(StringAllocator* _Alval, CString* _Pdest, CString* _Src)
	{
		CString* ptr = _Pdest;
		bool flag = false;
		try
		{
			if (_Pdest != null)
			{
				Module1.CStringConstruct(_Pdest, _Src);
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)ptr, (void*)_Pdest);
			}
		}
	}

	internal static unsafe long* ForwardKey(long* _Arg)
	{
		return _Arg;
	}

	internal static unsafe long* ForwardKeyArgument(long* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same guarded construction as AllocatorConstructString, but on failure _Ptr is passed as both
	/// delete arguments.
	/// </summary>
	internal static unsafe void ConstructStringInPlace(StringAllocator* b, CString* _Ptr, CString* _Val)
	{
		CString* ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr != null)
			{
				Module1.CStringConstruct(_Ptr, _Val);
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal static unsafe long* ForwardKeyValue(long* _Arg)
	{
		return _Arg;
	}

	internal static void InitializeRecorderProcessId()
	{
		// RecorderProcessId takes the value NIWDebug.PID reports at the time of this call.
		RecorderProcessId = NIWDebug.PID;
	}

	internal static unsafe void WriteRecorderLog(int nLevel, sbyte* pMsg)
	{
		// Converts the null-terminated byte string to a managed string. The string "REC" is then
		// passed as both tag arguments together with the level.
		string message = new string(pMsg);
		string tag = "REC";
		NIWDebug.WriteLine(message, tag, tag, nLevel);
	}

	internal static uint GetTickDifference(uint nPre, uint nCur)
	{
		// Normal case: no wrap, so the result is the plain difference.
		if (nCur >= nPre)
		{
			return nCur - nPre;
		}
		// nCur below nPre is treated as a wrapped counter. The unsigned subtraction wraps modulo
		// 2^32 and one more is taken off. Example: nPre = 4294967290 and nCur = 5 give 11 - 1 =
		// 10.
		return nCur - nPre - 1U;
	}

	internal static void ComputeAudioIndexOffset()
	{
		// Example: bcm = 200 and bcl = 60 give bcj = 100. ComputeAudioIndexOffsetHalf reads bcj,
		// so this must run first for bcg to see the new value.
		bcj = bcm - bcl - 40;
	}

	internal static void ComputeAudioIndexOffsetHalf()
	{
		bcg = bcj - bci;
	}

	internal static unsafe int GetDriveIndex(CRecFileData* b)
	{
		// Takes the first character of the CString at +16 minus 'A'. A path starting "D" gives 3,
		// and a lowercase letter gives a value 32 higher.
		return Module1.CStringGetAt((CSimpleString*)((byte*)b + 16), 0) - 65;
	}

	/// <summary>
	/// Clears the int at +828356 before touching the handle. If the handle at +828368 is set, the
	/// method waits at most 5000 ms, then closes and zeroes the handle whether or not the wait
	/// timed out. A second call therefore skips the wait.
	/// </summary>
	internal static unsafe void StopCacheCheckThread(CRecorder* b)
	{
		*(int*)((byte*)b + 828356) = 0;
		uint num = (uint)(*(int*)((byte*)b + 828368));
		if (num != 0U)
		{
			Module1.WaitForSingleObject(num, 5000U);
			Module1.CloseHandle(*(int*)((byte*)b + 828368));
			*(int*)((byte*)b + 828368) = 0;
		}
	}

	/// <summary>
	/// The list's element count is the int at +8.
	/// </summary>
	internal static unsafe uint GetFileInfoListSize(om* b)
	{
		return (uint)(*(int*)((byte*)b + 8));
	}

	internal static unsafe _fileinfo_ex_t* GetFileInfoFromIterator(FileInfoListIterator* b)
	{
		return Module1.DereferenceIterator((FileInfoListConstIterator*)b);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool FileInfoIteratorsDiffer(FileInfoListConstIterator* b, FileInfoListConstIterator* _Right)
	{
		// True exactly when IteratorsEqual reports false.
		return !Module1.IteratorsEqual(b, _Right);
	}

	/// <summary>
	/// Zeroes both words of the iterator base before AssignIteratorBase, so the assignment starts
	/// from an empty base rather than leftover memory. The base then takes its container from h.
	/// </summary>
	[SpecialName]
	internal static unsafe ox* ConstructEventIterator(ox* b, ox* h)
	{
		*(int*)b = 0;
		*(int*)((byte*)b + 4) = 0;
		Module1.AssignIteratorBase((_Iterator_base12*)b, (_Iterator_base12*)h);
		return b;
	}

	[SpecialName]
	internal static unsafe ol* ConstructFileInfoIterator(ol* b, ol* h)
	{
		*(int*)b = 0;
		*(int*)((byte*)b + 4) = 0;
		Module1.AssignIteratorBase((_Iterator_base12*)b, (_Iterator_base12*)h);
		return b;
	}

	internal static unsafe void ClearFileInfoList(FileInfoList* b)
	{
		Module1.Clear(b);
	}

	internal static unsafe FileInfoListNod._Node** GetFileInfoNextNode(FileInfoListNod._Node* _Pnode)
	{
		// The next link sits at offset 0, so the node address itself is the address of that link.
		return (FileInfoListNod._Node**)_Pnode;
	}

	internal static unsafe FileInfoAllocator* ConstructFileInfoAllocator(FileInfoAllocator* b)
	{
		return b;
	}

	[SpecialName]
	internal static unsafe FileInfoAllocator* ConstructFileInfoAllocator(FileInfoAllocator* b, FileInfoAllocator* h)
	{
		return b;
	}

	internal static unsafe FileInfoListIterator* InitFileInfoIterator(FileInfoListIterator* b, FileInfoListNod._Node* _Pnode, FileInfoListVal* _Plist)
	{
		Module1.ConstructIterator((FileInfoListIteratorBase*)b, _Pnode, _Plist);
		return b;
	}

	internal static unsafe FileInfoListIterator* AdvanceFileInfoIterator(FileInfoListIterator* b)
	{
		Module1.IncrementIterator((FileInfoListConstIterator*)b);
		return b;
	}

	internal static unsafe EventInfoListNod._Node** GetEventNextNode(EventInfoListNod._Node* _Pnode)
	{
		return (EventInfoListNod._Node**)_Pnode;
	}

	internal static unsafe EventInfoListNod._Node** GetEventPrevNode(EventInfoListNod._Node* _Pnode)
	{
		// The previous link sits 4 bytes into the node.
		return (EventInfoListNod._Node**)((byte*)_Pnode + 4);
	}

	internal static unsafe FileInfoListNod._Node** GetFileInfoPrevNode(FileInfoListNod._Node* _Pnode)
	{
		return (FileInfoListNod._Node**)((byte*)_Pnode + 4);
	}

	internal static unsafe _fileinfo_ex_t* GetFileInfoNodeValue(FileInfoListNod._Node* _Pnode)
	{
		// The file-info value begins 8 bytes into the node, after both links.
		return (_fileinfo_ex_t*)((byte*)_Pnode + 8);
	}

	internal static unsafe void DeallocateFileInfoNode(FileInfoListNodeAllocator* b, FileInfoListNod._Node* _Ptr, uint __unnamed001)
	{
		// Frees the node block. The count argument is ignored.
		Module1.delete((void*)_Ptr);
	}

	internal static unsafe FileInfoListNod._Node* AllocateFileInfoNodes(FileInfoListNodeAllocator* b, uint _Count)
	{
		return Module1.AllocateFileInfoListNodes(_Count, 0U);
	}

	internal static unsafe FileInfoListConstIterator* InitFileInfoConstIterator(FileInfoListConstIterator* b, FileInfoListNod._Node* _Pnode, FileInfoListVal* _Plist)
	{
		Module1.ConstructIterator((FileInfoListIteratorBase*)b, _Pnode, _Plist);
		return b;
	}

	internal static unsafe FileInfoListNod._Node* GetFileInfoIteratorNode(FileInfoListIteratorBase* b)
	{
		// The node pointer is the third word of the iterator, after the two iterator-base words.
		return (FileInfoListNod._Node*)(*(int*)((byte*)b + 8));
	}

	internal static unsafe EventInfoListIterator* InitEventIterator(EventInfoListIterator* b, EventInfoListNod._Node* _Pnode, EventInfoListVal* _Plist)
	{
		Module1.ConstructIterator((EventInfoListIteratorBase*)b, _Pnode, _Plist);
		return b;
	}

	internal static unsafe EventInfoListNod._Node* GetEventIteratorNode(EventInfoListIteratorBase* b)
	{
		return (EventInfoListNod._Node*)(*(int*)((byte*)b + 8));
	}

	internal static unsafe uint GetFileInfoListMaxSize(om* b)
	{
		// Returns a fixed constant that differs from the one returned by GetFileInfoMaxSize and
		// GetFileInfoAllocatorMaxSize.
		return 1073741823U;
	}

	internal static unsafe _record_event_info** GetEventNodeValue(EventInfoListNod._Node* _Pnode)
	{
		// Event nodes store a pointer to the record at +8. This returns the address of that slot,
		// not the record.
		return (_record_event_info**)((byte*)_Pnode + 8);
	}

	internal static unsafe void DeallocateEventNode(EventInfoListNodeAllocator* b, EventInfoListNod._Node* _Ptr, uint __unnamed001)
	{
		Module1.delete((void*)_Ptr);
	}

	internal static unsafe EventInfoListNod._Node* AllocateEventNodes(EventInfoListNodeAllocator* b, uint _Count)
	{
		return Module1.AllocateEventInfoListNodes(_Count, 0U);
	}

	internal static unsafe uint GetFileInfoMaxSize(FileInfoList* b)
	{
		return 13215283U;
	}

	internal static unsafe EventInfoListConstIterator* InitEventConstIterator(EventInfoListConstIterator* b, EventInfoListNod._Node* _Pnode, EventInfoListVal* _Plist)
	{
		Module1.ConstructIterator((EventInfoListIteratorBase*)b, _Pnode, _Plist);
		return b;
	}

	/// <summary>
	/// Default form: zeroes both base words and attaches no container.
	/// </summary>
	internal static unsafe ol* ConstructFileInfoIterator(ol* b)
	{
		*(int*)b = 0;
		*(int*)((byte*)b + 4) = 0;
		return b;
	}

	internal static unsafe uint GetEventAllocatorMaxSize(EventInfoAllocator* b)
	{
		return 1073741823U;
	}

	internal static unsafe uint GetFileInfoAllocatorMaxSize(FileInfoAllocator* b)
	{
		return 13215283U;
	}

	internal static unsafe ox* ConstructEventIterator(ox* b)
	{
		*(int*)b = 0;
		*(int*)((byte*)b + 4) = 0;
		return b;
	}

	/// <summary>
	/// Registers DestroyGlobalFileInfoList to run at process exit through the CRT atexit list.
	/// </summary>
	internal static unsafe void RegisterFileInfoListExitHandler()
	{
		Module1._atexit_m((delegate*<void>)(&Module1.DestroyGlobalFileInfoList));
	}

	internal static unsafe _record_event_info** ForwardEventInfo(_record_event_info** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Copies only the 32-bit pointer value from _Src into _Pdest; the pointed-to record is not
	/// copied. A null _Pdest skips the copy. The finally block deletes only if the copy did not
	/// complete.
	/// </summary>
	internal static unsafe void ConstructEventInfoWithAllocator(EventInfoAllocator* _Alval, _record_event_info** _Pdest, _record_event_info** _Src)
	{
		_record_event_info** ptr;
		void* ptr2 = (void*)_Pdest;
		ptr = _Pdest;
		bool flag = false;
		try
		{
			if (_Pdest != null)
			{
				*(int*)_Pdest = *(int*)_Src;
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)ptr, ptr2);
			}
		}
	}

	/// <summary>
	/// Empty on purpose of the call pattern: no cleanup runs for file-info values, so node memory
	/// is released only by DeallocateFileInfoNode.
	/// </summary>
	internal static unsafe void DestroyFileInfoNode(FileInfoListNodeAllocator* _Alval, FileInfoListNod._Node* _Pdest)
	{
	}

	internal static unsafe _fileinfo_ex_t* ForwardFileInfo(_fileinfo_ex_t* _Val)
	{
		return _Val;
	}

	internal static unsafe FileInfoListNodeAllocator* ConvertFileInfoAllocator(FileInfoListNodeAllocator* b, FileInfoAllocator* h)
	{
		// Returns b and ignores h. The allocator conversion carries no state.
		return b;
	}

	internal static unsafe ContainerProxyAllocator* ConvertNodeAllocator(ContainerProxyAllocator* b, FileInfoListNodeAllocator* h)
	{
		return b;
	}

	/// <summary>
	/// Same pointer-value copy and guard as ConstructEventInfoWithAllocator.
	/// </summary>
	internal static unsafe void ConstructEventInfo(EventInfoAllocator* b, _record_event_info** _Ptr, _record_event_info** _Val)
	{
		_record_event_info** ptr;
		void* ptr2 = (void*)_Ptr;
		ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr != null)
			{
				*(int*)_Ptr = *(int*)_Val;
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)ptr, ptr2);
			}
		}
	}

	internal static unsafe void DestroyFileInfoValue(FileInfoListNodeAllocator* b, FileInfoListNod._Node* _Ptr)
	{
	}

	internal static unsafe _record_event_info** ForwardEventInfoArgument(_record_event_info** _Arg)
	{
		return _Arg;
	}

	internal static unsafe _fileinfo_ex_t* ForwardFileInfoArgument(_fileinfo_ex_t* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same pointer-value copy and guard again, without an allocator parameter.
	/// </summary>
	internal static unsafe void StoreEventInfo(_record_event_info** _Ptr, _record_event_info** _Val)
	{
		_record_event_info** ptr;
		void* ptr2 = (void*)_Ptr;
		ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr != null)
			{
				*(int*)_Ptr = *(int*)_Val;
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)ptr, ptr2);
			}
		}
	}

	internal static unsafe void DestroyFileInfoEntry(FileInfoListNod._Node* _Ptr)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StringEquals(CString* str1, sbyte* psz2)
	{
		// Equal only when CStringCompare returns exactly 0.
		return Module1.CStringCompare(str1, psz2) == 0;
	}

	internal static unsafe int CopyFile(sbyte* lpExistingFileName, sbyte* lpNewFileName, int bFailIfExists)
	{
		// Forwards to CopyFileA. A nonzero bFailIfExists makes the copy fail if the target already
		// exists, and a nonzero return means success.
		return Module1.CopyFileA(lpExistingFileName, lpNewFileName, bFailIfExists);
	}

	internal static unsafe int GetTime(int* _Time)
	{
		// Uses the 32-bit time_t variant of the CRT call.
		return Module1._time32(_Time);
	}

	internal static unsafe tm* GetLocalTime(int* _Time)
	{
		// The returned tm is a CRT-owned buffer that the next call overwrites, so copy it before
		// calling again.
		return Module1._localtime32(_Time);
	}

	/// <summary>
	/// Compares _Count bytes as unsigned values and returns -1, 0 or 1. Only ptr advances; offset
	/// reaches the matching byte of _First1. Example: "abc" against "abd" returns -1 at the third
	/// byte, and a count of 0 returns 0.
	/// </summary>
	internal static unsafe int CompareChars(sbyte* _First1, sbyte* _First2, uint _Count)
	{
		int result = 0;
		uint num = _Count;
		sbyte* ptr = _First2;
		long offset = _First1 - _First2;
		while (num != 0U)
		{
			byte left = *(byte*)(ptr + offset);
			byte right = *(byte*)ptr;
			if (left != right)
			{
				result = (left < right) ? -1 : 1;
				break;
			}
			num -= 1U;
			ptr++;
		}
		return result;
	}

	internal static unsafe sbyte* MoveChars(sbyte* _First1, sbyte* _First2, uint _Count)
	{
		// memmove, so the source and destination ranges may overlap.
		return (sbyte*)Module1.memmove((void*)_First1, (void*)_First2, _Count);
	}

	internal static unsafe void AssignChar(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}

	/// <summary>
	/// Zeroes the int at +0 and the four floats at +4 through +16.
	/// </summary>
	internal static unsafe tagMetaDataObjectRect* InitObjectRect(tagMetaDataObjectRect* b)
	{
		*(int*)b = 0;
		*(float*)((byte*)b + 4) = 0f;
		*(float*)((byte*)b + 8) = 0f;
		*(float*)((byte*)b + 12) = 0f;
		*(float*)((byte*)b + 16) = 0f;
		return b;
	}

	internal static unsafe tagMetaDataFrameMain* InitFrameMain(tagMetaDataFrameMain* b)
	{
		*(int*)b = 0;
		*(int*)((byte*)b + 4) = 0;
		*(int*)((byte*)b + 8) = 0;
		return b;
	}

	/// <summary>
	/// Frees the array at +8 and zeroes the field, so a second release finds 0 and does nothing.
	/// </summary>
	internal static unsafe void ReleaseFrameMain(tagMetaDataFrameMain* b)
	{
		uint num = (uint)(*(int*)((byte*)b + 8));
		if (num != 0U)
		{
			Module1.DeleteArray(num);
			*(int*)((byte*)b + 8) = 0;
		}
	}

	internal static void InitializeMetadataProcessId()
	{
		// MetadataProcessId takes the value NIWDebug.PID reports at the time of this call.
		MetadataProcessId = NIWDebug.PID;
	}

	internal static unsafe void WriteMetadataLog(int nLevel, sbyte* pMsg)
	{
		string message = new string(pMsg);
		string tag = "REC";
		NIWDebug.WriteLine(message, tag, tag, nLevel);
	}

	/// <summary>
	/// Same wrapped-tick rule as GetTickDifference: 4294967290 to 5 gives 10.
	/// </summary>
	internal static uint GetElapsedTicks(uint nPre, uint nCur)
	{
		if (nCur >= nPre)
		{
			return nCur - nPre;
		}
		return nCur - nPre - 1U;
	}

	internal static unsafe int HasDaylightSaving(_TIME_ZONE_INFORMATION* tz)
	{
		// Reads the Win32 TIME_ZONE_INFORMATION layout and compares the month, day-of-week, day
		// and hour of DaylightDate (+154 to +160) with those of StandardDate (+70 to +76). If all
		// four match, there is no daylight period. The year and minute fields are not compared.
		if (*(ushort*)((byte*)tz + 154) == *(ushort*)((byte*)tz + 70) && *(ushort*)((byte*)tz + 156) == *(ushort*)((byte*)tz + 72) && *(ushort*)((byte*)tz + 158) == *(ushort*)((byte*)tz + 74) && *(ushort*)((byte*)tz + 160) == *(ushort*)((byte*)tz + 76))
		{
			return 0;
		}
		// With distinct transition dates, the result is 1 only when DaylightBias at +168 is
		// nonzero.
		return (*(int*)((byte*)tz + 168) != 0) ? 1 : 0;
	}

	internal static unsafe int ConvertUtcToLocalSeconds(int utc, _TIME_ZONE_INFORMATION* tz)
	{
		// Subtracts IsDaylightTime's result times DaylightBias minutes times 60. Example: a result
		// of 1 with a bias of -60 gives utc + 3600, and a result of 0 leaves utc unchanged. The
		// standard Bias is not applied here.
		return utc - Module1.IsDaylightTime(utc, tz) * *(int*)((byte*)tz + 168) * 60;
	}

	internal static unsafe void UtcToLocalSystemTime(int tUtc, _SYSTEMTIME* pstLocal)
	{
		// _tzset runs first so that _timezone reflects the current TZ settings.
		Module1._tzset();
		int* ptr = Module1.__timezone();
		// _timezone counts seconds west of UTC, so for UTC+9 it is -32400 and 32400 is added.
		// Daylight saving is not applied here.
		tUtc -= *ptr;
		Module1.SecondsToSystemTime(tUtc, pstLocal);
	}

	internal static void ComputeAudioIndexFrameInterval()
	{
		// Same pattern as ComputeAudioIndexOffset. ComputeAudioIndexIntervalHalf reads bgw, so
		// this must run first.
		bgw = bgz - bgy - 40;
	}

	internal static void ComputeAudioIndexIntervalHalf()
	{
		bgt = bgw - bgv;
	}

	/// <summary>
	/// Closes the handle at +8, zeroes it and then sleeps 10 ms. A zero handle skips both the close
	/// and the sleep.
	/// </summary>
	internal static unsafe void CloseSecondFileHandle(CMetaIO* b)
	{
		uint num = (uint)(*(int*)((byte*)b + 8));
		if (num != 0U)
		{
			Module1.CloseHandle(num);
			*(int*)((byte*)b + 8) = 0;
			Module1.Sleep(10U);
		}
	}

	/// <summary>
	/// Same close, zero and sleep sequence for the handle at +4.
	/// </summary>
	internal static unsafe void CloseFirstFileHandle(CMetaIO* b)
	{
		uint num = (uint)(*(int*)((byte*)b + 4));
		if (num != 0U)
		{
			Module1.CloseHandle(num);
			*(int*)((byte*)b + 4) = 0;
			Module1.Sleep(10U);
		}
	}

	internal static int GetAudioIndexBase()
	{
		// Uses the same minus 40 as the bgw formula, without subtracting bgy.
		return bgz - 40;
	}

	internal static int GetAudioIndexFrameInterval()
	{
		return bgw;
	}

	internal static unsafe uint UpdateMetaItemTime(CMetaItem* pMeta, Meta.METADATA_ITEM_TYPE type)
	{
		// A null item or a null data buffer at +8 returns 0 and writes nothing.
		if (pMeta == null)
		{
			return 0U;
		}
		uint num = (uint)(*(int*)((byte*)pMeta + 8));
		if (num == 0U)
		{
			return 0U;
		}
		// META_TYPE_INVALID falls back to the type stored in the item at +4.
		if (type == Meta.METADATA_ITEM_TYPE.META_TYPE_INVALID)
		{
			type = (Meta.METADATA_ITEM_TYPE)(*(int*)((byte*)pMeta + 4));
		}
		if (type != Meta.METADATA_ITEM_TYPE.META_TYPE_MAIN)
		{
			if (type == Meta.METADATA_ITEM_TYPE.META_TYPE_SEC)
			{
				// Sec headers hold the two values at +0 and +4, and they are copied to the item's
				// fields at +32 and +36.
				tagMETADATA_SEC_HEADER* ptr = (tagMETADATA_SEC_HEADER*)num;
				*(int*)((byte*)pMeta + 32) = *(int*)ptr;
				*(int*)((byte*)pMeta + 36) = *(int*)((byte*)ptr + 4);
			}
		}
		else
		{
			// Main headers hold the values at the unaligned offsets +17 and +21.
			MEDIA_METADATA_HEADER* ptr2 = (MEDIA_METADATA_HEADER*)num;
			*(int*)((byte*)pMeta + 32) = *(int*)((byte*)ptr2 + 17);
			*(int*)((byte*)pMeta + 36) = *(int*)((byte*)ptr2 + 21);
		}
		// Any other type leaves +32 unchanged, so this returns whatever value was stored there
		// before.
		return (uint)(*(int*)((byte*)pMeta + 32));
	}

	/// <summary>
	/// Releases three owned buffers: the arrays at +8 and +52, then the frame struct at +24
	/// together with its inner array at +8. Each field is zeroed, so calling this again is
	/// harmless.
	/// </summary>
	internal static unsafe void ReleaseMetaItem(CMetaItem* b)
	{
		uint num = (uint)(*(int*)((byte*)b + 8));
		if (num != 0U)
		{
			Module1.DeleteArray(num);
			*(int*)((byte*)b + 8) = 0;
		}
		uint num2 = (uint)(*(int*)((byte*)b + 52));
		if (num2 != 0U)
		{
			Module1.DeleteArray(num2);
			*(int*)((byte*)b + 52) = 0;
		}
		uint num3 = (uint)(*(int*)((byte*)b + 24));
		if (num3 != 0U)
		{
			tagMetaDataFrameMain* ptr = (tagMetaDataFrameMain*)num3;
			uint num4 = (uint)(*(int*)((byte*)ptr + 8));
			if (num4 != 0U)
			{
				Module1.DeleteArray(num4);
				*(int*)((byte*)ptr + 8) = 0;
			}
			Module1.delete((void*)ptr);
			*(int*)((byte*)b + 24) = 0;
		}
	}

	/// <summary>
	/// Frees the inner array as ReleaseFrameMain does, then deletes the struct itself only when bit
	/// 0 of h is set.
	/// </summary>
	internal static unsafe void* DeleteFrameMain(tagMetaDataFrameMain* b, uint h)
	{
		uint num = (uint)(*(int*)((byte*)b + 8));
		if (num != 0U)
		{
			Module1.DeleteArray(num);
			*(int*)((byte*)b + 8) = 0;
		}
		if ((h & 1U) != 0U)
		{
			Module1.delete((void*)b);
		}
		return (void*)b;
	}

	internal static unsafe int GetSectionCount(CMetaSecHeader* b)
	{
		// The section count lives at +8 of the header.
		return *(int*)((byte*)b + 8);
	}

	internal static unsafe CMetaSecHeader.SEEKINFO* InitSeekInfo(CMetaSecHeader.SEEKINFO* b)
	{
		*(int*)b = 0;
		*(int*)((byte*)b + 4) = 0;
		return b;
	}

	internal static unsafe uint WriteSectionHeader(CMetaItemCenter* b, void* hFile, CMetaItem* pTail)
	{
		// The section header is embedded in the center object at +4.
		return Module1.WriteSectionTable((CMetaSecHeader*)((byte*)b + 4), hFile, pTail);
	}

	internal static unsafe int GetCenterSectionCount(CMetaItemCenter* b)
	{
		// +12 of the center is +8 of the embedded header, which is the same count GetSectionCount
		// reads.
		return *(int*)((byte*)b + 12);
	}

	/// <summary>
	/// Returns the count at +8 of the tail header and frees the header first. A failed read also
	/// returns 0, so it cannot be told apart from an empty tail.
	/// </summary>
	internal static unsafe int ReadMetadataTailCount(sbyte* szMNTFileFullPath)
	{
		tagMMETADATA_TAIL_HEADER* ptr = Module1.ReadMetadataTailHeader(szMNTFileFullPath);
		if (ptr != null)
		{
			int num = *(int*)((byte*)ptr + 8);
			Module1.delete((void*)ptr);
			return num;
		}
		return 0;
	}

	internal static unsafe int ValidateObjectRects(tagMetaDataObjectList* pByteRects, int _srcLineNo)
	{
		return 1;
	}

	internal static unsafe CMetadataFactory* InitMetadataFactory(CMetadataFactory* b)
	{
		return b;
	}

	/// <summary>
	/// Frees the inner array and then the struct, and nulls the caller's pointer so a repeat call
	/// does nothing.
	/// </summary>
	internal static unsafe void FreeFrameMain(CMetadataFactory* b, tagMetaDataFrameMain** ppData)
	{
		uint num = (uint)(*(int*)ppData);
		if (num != 0U)
		{
			tagMetaDataFrameMain* ptr = (tagMetaDataFrameMain*)num;
			uint num2 = (uint)(*(int*)((byte*)ptr + 8));
			if (num2 != 0U)
			{
				Module1.DeleteArray(num2);
				*(int*)((byte*)ptr + 8) = 0;
			}
			Module1.delete((void*)ptr);
			*(int*)ppData = 0;
		}
	}

	internal static unsafe byte* AllocateMetadataBuffer(CMetadataFactory* b, int nSize)
	{
		// nSize is cast to unsigned, so -1 becomes a request for 4294967295 bytes.
		return (byte*)Module1.NewArray((uint)nSize);
	}

	/// <summary>
	/// This overload also nulls the caller's pointer.
	/// </summary>
	internal static unsafe void FreeMetadataBuffer(CMetadataFactory* b, byte** ppData)
	{
		uint num = (uint)(*(int*)ppData);
		if (num != 0U)
		{
			Module1.DeleteArray(num);
			*(int*)ppData = 0;
		}
	}

	/// <summary>
	/// This overload leaves the caller's pointer unchanged.
	/// </summary>
	internal static unsafe void FreeMetadataBuffer(CMetadataFactory* b, byte* pData)
	{
		if (pData != null)
		{
			Module1.DeleteArray((void*)pData);
		}
	}

	/// <summary>
	/// The counter at +4 is incremented before allocating, even when the allocation returns null.
	/// The 64-byte block is freed only if construction throws.
	/// </summary>
	internal static unsafe CMetaItem* CreateMetaItem(CMetadataFactory* b, byte* pObj, Meta.METADATA_ITEM_TYPE type, int _pos, int _size)
	{
		Module1.InterlockedIncrement((int*)((byte*)b + 4));
		CMetaItem* ptr = (CMetaItem*)Module1.@new(64U);
		bool flag = false;
		CMetaItem* result;
		try
		{
			if (ptr != null)
			{
				result = Module1.ConstructMetaItem(ptr, pObj, type, _pos, _size);
				flag = true;
			}
			else
			{
				result = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)ptr);
			}
		}
		return result;
	}

	internal static unsafe void RegisterMetadataFactoryExitHandler()
	{
		// Registers DestroyGlobalMetadataFactory to run at process exit through the same CRT
		// atexit list.
		Module1._atexit_m((delegate*<void>)(&Module1.DestroyGlobalMetadataFactory));
	}

	internal static unsafe void* GetMetadataFileHandle(CMetadataSave* b)
	{
		return (void*)(*(int*)((byte*)b + 4));
	}

	internal static unsafe int SaveMetadata(CMetadataSave* b)
	{
		return Module1.WriteMetaItems(b, 0);
	}

	/// <summary>
	/// The int at +188 is the section count of the center at +176, read at that center's +12. With
	/// no sections the method returns 1 and leaves lstMetaItem untouched. The handle is taken from
	/// +8, not from the +4 that GetMetadataFileHandle returns.
	/// </summary>
	internal static unsafe int ReadMetaItemsAt(CMetadataSave* b, uint tmMeta, MetaItemList* lstMetaItem)
	{
		if (*(int*)((byte*)b + 188) > 0)
		{
			return Module1.SeekMetaItems((CMetaItemCenter*)((byte*)b + 176), (void*)(*(int*)((byte*)b + 8)), tmMeta, lstMetaItem);
		}
		return 1;
	}

	internal static unsafe uint GetMetadataOffset(CMetadataSave* b)
	{
		return (uint)(*(int*)((byte*)b + 16));
	}

	internal static unsafe int GetMetadataStatus(CMetadataSave* b)
	{
		return *(int*)((byte*)b + 32);
	}

	/// <summary>
	/// Sections are 16-byte entries starting at the pointer at +4. With a count of 3 the result is
	/// base + 32, and a count below 1 gives null.
	/// </summary>
	internal static unsafe tagMETADATA_SEC_HEADER* GetLastSection(CMetaSecHeader* b)
	{
		int num = *(int*)((byte*)b + 8);
		if (num < 1)
		{
			return null;
		}
		return (tagMETADATA_SEC_HEADER*)(*(int*)((byte*)b + 4) + num * 16 - 16);
	}

	/// <summary>
	/// Returns null when no section array exists. Otherwise the search restarts at index 0 unless
	/// the index at +12 is nonzero and the value at +16 is below nSec. Example: +12 = 5, +16 = 100
	/// and nSec = 150 start at 5, while nSec = 80 starts at 0.
	/// </summary>
	internal static unsafe tagMETADATA_SEC_HEADER* FindSection(CMetaSecHeader* b, int nSec)
	{
		if (*(int*)((byte*)b + 4) == 0)
		{
			return null;
		}
		int num = *(int*)((byte*)b + 12);
		if (num == 0)
		{
			return Module1.FindSectionFrom(b, 0, (uint)nSec);
		}
		if (*(int*)((byte*)b + 16) < nSec)
		{
			return Module1.FindSectionFrom(b, num, (uint)nSec);
		}
		return Module1.FindSectionFrom(b, 0, (uint)nSec);
	}

	/// <summary>
	/// The cache window runs from the start at +76 over the length at +80, with the end excluded.
	/// Example: a start of 1000 and a length of 500 serve a seek to 1200 from the cache, but not a
	/// seek to 1500.
	/// </summary>
	internal static unsafe int SeekMetaItems(CMetaItemCenter* b, void* hFile, uint dwSeekTime, MetaItemList* lstMetaItem)
	{
		uint num = (uint)(*(int*)((byte*)b + 76));
		if (num <= dwSeekTime && (uint)(*(int*)((byte*)b + 80) + (int)num) > dwSeekTime)
		{
			return Module1.CollectCachedItems(b, dwSeekTime, lstMetaItem);
		}
		// The cache is released before the section lookups, so a failed seek leaves it empty and
		// +76 unchanged.
		Module1.ReleaseCachedItems(b);
		tagMETADATA_SEC_HEADER* ptr = Module1.FindSection((CMetaSecHeader*)((byte*)b + 4), (int)dwSeekTime);
		tagMETADATA_SEC_HEADER* ptr2 = Module1.FindSectionAtOrAfter((CMetaSecHeader*)((byte*)b + 4), (uint)(*(int*)((byte*)b + 80)) + dwSeekTime);
		if (ptr == null)
		{
			return 0;
		}
		// A missing end section falls back to the last one.
		if (ptr2 == null)
		{
			ptr2 = Module1.GetLastSection((CMetaSecHeader*)((byte*)b + 4));
		}
		// The +8 field of each section header gives the read start, and the difference between the
		// two headers gives the amount. Zero or a negative difference returns 0.
		int num2 = *(int*)((byte*)ptr + 8);
		int num3 = *(int*)((byte*)ptr2 + 8) - num2;
		if (num3 < 1)
		{
			return 0;
		}
		Module1.ReadCachedItems(b, hFile, (uint)num2, (uint)num3);
		*(int*)((byte*)b + 76) = (int)dwSeekTime;
		return Module1.CollectCachedItems(b, dwSeekTime, lstMetaItem);
	}

	/// <summary>
	/// Copies the global g_dwCurrentTrackID into +16, so the value captured is the one current at
	/// the time of the call.
	/// </summary>
	internal static unsafe void SetCurrentTrack(CMetaIO* b)
	{
		*(int*)((byte*)b + 16) = (int)Module1.g_dwCurrentTrackID;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StringNotEquals(CString* str1, sbyte* psz2)
	{
		return Module1.CStringCompare(str1, psz2) != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StringLess(CString* str1, CString* str2)
	{
		// The comparison runs against str2's character buffer.
		return Module1.CStringCompare(str1, Module1.CStringGetString((CSimpleString*)str2)) < 0;
	}

	internal static unsafe StdString* AssignString(StdString* b, StdString* _Right)
	{
		// Position 0 with a count of uint.MaxValue copies all of _Right, because the count is
		// clamped to the source length.
		return Module1.AssignString(b, _Right, 0U, uint.MaxValue);
	}

	internal static unsafe sbyte* GetStringChars(StdString* b)
	{
		long num;
		// When the capacity at +24 is 16 or more, +4 holds a pointer to separate storage.
		// Otherwise the characters sit inline from +4, so a capacity of 15 returns b + 4.
		if (16U <= (uint)(*(int*)((byte*)b + 24)))
		{
			num = *(int*)((byte*)b + 4);
		}
		else
		{
			num = (long)((byte*)b + 4);
		}
		return (sbyte*)num;
	}

	internal static unsafe uint GetStringLength(StdString* b)
	{
		// The length is stored at +20, next to the capacity at +24.
		return (uint)(*(int*)((byte*)b + 20));
	}

	internal static unsafe uint GetMetaItemListSize(MetaItemList* b)
	{
		return (uint)(*(int*)((byte*)b + 8));
	}

	internal static unsafe uint GetItemListSize(NmtFileInfoList* b)
	{
		return (uint)(*(int*)((byte*)b + 8));
	}

	internal static unsafe uint GetRecordListSize(RecFileDataList* b)
	{
		return (uint)(*(int*)((byte*)b + 8));
	}

	internal static unsafe CRecFileData* GetRecFileData(RecFileDataListIterator* b)
	{
		return Module1.DereferenceIterator((RecFileDataListConstIterator*)b);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool RecFileIteratorsDiffer(RecFileDataListConstIterator* b, RecFileDataListConstIterator* _Right)
	{
		return !Module1.IteratorsEqual(b, _Right);
	}

	internal static unsafe NMT_FILEINFO* GetNmtFileInfo(NmtFileInfoListIterator* b)
	{
		return Module1.DereferenceIterator((NmtFileInfoListConstIterator*)b);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NmtFileIteratorsDiffer(NmtFileInfoListConstIterator* b, NmtFileInfoListConstIterator* _Right)
	{
		return !Module1.IteratorsEqual(b, _Right);
	}

	internal static unsafe CMetaItem** GetMetaItemFromIterator(MetaItemListIterator* b)
	{
		return Module1.DereferenceIterator((MetaItemListConstIterator*)b);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool MetaItemIteratorsDiffer(MetaItemListConstIterator* b, MetaItemListConstIterator* _Right)
	{
		return !Module1.IteratorsEqual(b, _Right);
	}

	/// <summary>
	/// Same zero-then-assign copy as ConstructEventIterator.
	/// </summary>
	[SpecialName]
	internal static unsafe pz* CopyListIterator(pz* b, pz* h)
	{
		*(int*)b = 0;
		*(int*)((byte*)b + 4) = 0;
		Module1.AssignIteratorBase((_Iterator_base12*)b, (_Iterator_base12*)h);
		return b;
	}

	/// <summary>
	/// Same zero-then-assign copy as ConstructEventIterator.
	/// </summary>
	[SpecialName]
	internal static unsafe pw* CopyMetaListIterator(pw* b, pw* h)
	{
		*(int*)b = 0;
		*(int*)((byte*)b + 4) = 0;
		Module1.AssignIteratorBase((_Iterator_base12*)b, (_Iterator_base12*)h);
		return b;
	}

	internal static unsafe StdString* CopyString(StdString* b, StdString* _Right)
	{
		return Module1.AssignString(b, _Right, 0U, uint.MaxValue);
	}

	internal static unsafe sbyte* GetStringBuffer(StdString* b)
	{
		long num;
		if (16U <= (uint)(*(int*)((byte*)b + 24)))
		{
			num = *(int*)((byte*)b + 4);
		}
		else
		{
			num = (long)((byte*)b + 4);
		}
		return (sbyte*)num;
	}

	internal static unsafe CharAllocator* InitCharAllocator(CharAllocator* b)
	{
		return b;
	}

	internal static unsafe void ClearMetaItemList(MetaItemList* b)
	{
		Module1.Clear(b);
	}

	internal static unsafe MetaItemListNod._Node** GetMetaItemNodeNext(MetaItemListNod._Node* _Pnode)
	{
		return (MetaItemListNod._Node**)_Pnode;
	}

	internal static unsafe MetaItemAllocator* InitMetaItemAllocator(MetaItemAllocator* b)
	{
		return b;
	}

	internal static unsafe void ClearItemList(NmtFileInfoList* b)
	{
		Module1.Clear(b);
	}

	internal static unsafe NmtFileInfoListNod._Node** GetItemNodeNext(NmtFileInfoListNod._Node* _Pnode)
	{
		return (NmtFileInfoListNod._Node**)_Pnode;
	}

	internal static unsafe NmtFileInfoListNod._Node** GetItemNodePrev(NmtFileInfoListNod._Node* _Pnode)
	{
		return (NmtFileInfoListNod._Node**)((byte*)_Pnode + 4);
	}

	internal static unsafe NmtFileInfoAllocator* ConstructItemAllocator(NmtFileInfoAllocator* b)
	{
		return b;
	}

	[SpecialName]
	internal static unsafe NmtFileInfoAllocator* ConstructItemAllocator(NmtFileInfoAllocator* b, NmtFileInfoAllocator* h)
	{
		return b;
	}

	internal static unsafe void DeallocateItemNode(NmtFileInfoListNodeAllocator* b, NmtFileInfoListNod._Node* _Ptr, uint __unnamed001)
	{
		Module1.delete((void*)_Ptr);
	}

	internal static unsafe FileListManagerPtr* MoveFileListManager(FileListManagerPtr* b, FileListManagerPtr* _Right)
	{
		// Takes ownership of _Right's pointer and nulls it. The old object in b is destroyed and
		// freed only when it is non-null and differs from the incoming one. When b and _Right are
		// the same slot, the second read sees 0, so nothing is freed and the pointer is written
		// back.
		CNmdNmtFileListManager* ptr = (CNmdNmtFileListManager*)(*(int*)_Right);
		*(int*)_Right = 0;
		CNmdNmtFileListManager* ptr3 = (CNmdNmtFileListManager*)(*(int*)b);
		if (ptr != ptr3)
		{
			if (ptr3 != null)
			{
				Module1.DestroyFileListManager(ptr3);
				Module1.delete((void*)ptr3);
			}
		}
		*(int*)b = (int)ptr;
		return b;
	}
}
