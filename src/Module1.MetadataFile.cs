using ATL;
using std;

internal partial class Module1
{
	/// <summary>
	/// The file-list manager that FileListThreadRun serves, held like the other owners of a manager
	/// (GetManager reads it, ResetManager/MoveFileListManager replace it, DestroyManagerHolder
	/// destroys it).
	/// </summary>
	internal static FileListManagerPtr g_apFileListManager;

	/// <summary>
	/// CMetaItem's constructor. The 64-byte block is cleared, then type (+4), file position (+12)
	/// and size (+16) are stored with a copy of the data (+8); the times (+32/+36) come from
	/// UpdateMetaItemTime. Without data the size stays 0.
	/// </summary>
	internal static unsafe CMetaItem* ConstructMetaItem(CMetaItem* b, byte* pObj, Meta.METADATA_ITEM_TYPE type, int _pos, int _size)
	{
		for (int i = 0; i < 64; i += 4)
		{
			*(int*)((nint)b + i) = 0;
		}
		*(int*)((nint)b + 4) = (int)type;
		*(int*)((nint)b + 12) = _pos;
		if (pObj != null && _size > 0)
		{
			int num = NewArray((uint)_size);
			memmove((void*)num, pObj, (uint)_size);
			*(int*)((nint)b + 8) = num;
			*(int*)((nint)b + 16) = _size;
		}
		UpdateMetaItemTime(b, type);
		return b;
	}

	/// <summary>
	/// Appends the item pointer to a list of CMetaItem* (head node at +4, size at +8; a node is
	/// next, prev, value).
	/// </summary>
	internal static unsafe void MetaItemListPushBack(MetaItemList* b, CMetaItem* pItem)
	{
		int head = *(int*)((nint)b + 4);
		int node = (int)@new(12U);
		*(int*)node = head;
		*(int*)(node + 4) = *(int*)(head + 4);
		*(int*)(node + 8) = (int)pItem;
		*(int*)(*(int*)(head + 4)) = node;
		*(int*)(head + 4) = node;
		*(int*)((nint)b + 8) = *(int*)((nint)b + 8) + 1;
	}

	/// <summary>
	/// Reads the 12-byte tail header at the end of a metadata file: section table offset (+0),
	/// section count (+4), item count (+8). Null for a missing file, or when the table the header
	/// names does not end where the header begins (a file without a tail). The caller deletes it.
	/// </summary>
	internal static unsafe tagMMETADATA_TAIL_HEADER* ReadMetadataTailHeader(sbyte* szMNTFileFullPath)
	{
		void* hFile = CreateFileA(szMNTFileFullPath, 2147483648U, 3U, 0, 3U, 0U, 0);
		if (hFile == null || (int)hFile == -1)
		{
			return null;
		}
		tagMMETADATA_TAIL_HEADER* ptr = null;
		int size = SetFilePointer(hFile, 0, 0, 2U);
		if (size >= 12)
		{
			ptr = (tagMMETADATA_TAIL_HEADER*)@new(12U);
			uint done = 0U;
			SetFilePointer(hFile, size - 12, 0, 0U);
			if (ReadFile((int)hFile, ptr, 12U, &done, null) == 0 || done != 12U || *(int*)ptr < 0 || *(int*)((nint)ptr + 4) < 0 || *(int*)ptr + *(int*)((nint)ptr + 4) * 16 != size - 12)
			{
				delete((void*)ptr);
				ptr = null;
			}
		}
		CloseHandle(hFile);
		return ptr;
	}

	/// <summary>
	/// Appends the pending items (list at +36) at the end of the item data (+16), each as
	/// {type, size} followed by its data, with one section per item. The section table and the tail
	/// header follow the items. The written items are released and the list is emptied. Returns 0
	/// when a write fails, else 1.
	/// </summary>
	internal static unsafe int WriteMetaItems(CMetadataSave* b, int bFlush)
	{
		int hFile = *(int*)((nint)b + 4);
		CMetaSecHeader* sec = (CMetaSecHeader*)((nint)b + 180);
		int head = *(int*)((nint)b + 40);
		int pending = *(int*)((nint)b + 44);
		uint offset = (uint)(*(int*)((nint)b + 16));
		CMetaItem* pTail = null;
		uint done = 0U;
		int result = 1;
		SetFilePointer(hFile, (int)offset, 0, 0U);
		if (pending > 0)
		{
			// The last section only marks the end of the items written so far; the new items take
			// its place and WriteSectionTable closes the table again after them.
			int count = *(int*)((nint)sec + 8);
			if (count > 0)
			{
				count--;
			}
			int arr = NewArray((uint)((count + pending + 1) * 16));
			int old = *(int*)((nint)sec + 4);
			if (old != 0)
			{
				memmove((void*)arr, (void*)old, (uint)(count * 16));
				DeleteArray((uint)old);
			}
			*(int*)((nint)sec + 4) = arr;
			int* rec = stackalloc int[2];
			for (int node = *(int*)head; node != head; node = *(int*)node)
			{
				CMetaItem* item = *(CMetaItem**)(node + 8);
				rec[0] = *(int*)((nint)item + 4);
				rec[1] = *(int*)((nint)item + 16);
				*(int*)((nint)item + 12) = (int)offset;
				if (WriteFile(hFile, rec, 8U, &done, null) == 0 || (rec[1] > 0 && WriteFile(hFile, (void*)(*(int*)((nint)item + 8)), (uint)rec[1], &done, null) == 0))
				{
					result = 0;
				}
				int s = arr + count * 16;
				*(int*)s = *(int*)((nint)item + 32);
				*(int*)(s + 4) = *(int*)((nint)item + 36);
				*(int*)(s + 8) = (int)offset;
				*(int*)(s + 12) = 1;
				count++;
				offset += 8U + (uint)rec[1];
				pTail = item;
			}
			*(int*)((nint)sec + 8) = count;
		}
		*(int*)((nint)b + 16) = (int)offset;
		if (WriteSectionHeader((CMetaItemCenter*)((nint)b + 176), (void*)hFile, pTail) != (uint)(*(int*)((nint)sec + 8) * 16))
		{
			result = 0;
		}
		int* tail = stackalloc int[3];
		tail[0] = (int)offset;
		tail[1] = *(int*)((nint)sec + 8);
		tail[2] = (tail[1] > 0) ? (tail[1] - 1) : 0;
		if (WriteFile(hFile, tail, 12U, &done, null) == 0)
		{
			result = 0;
		}
		if (pending > 0)
		{
			for (int node = *(int*)head; node != head; node = *(int*)node)
			{
				CMetaItem* item = *(CMetaItem**)(node + 8);
				ReleaseMetaItem(item);
				delete((void*)item);
			}
			ClearMetaItemList((MetaItemList*)((nint)b + 36));
		}
		// The sections changed, so no window cached before (nor a zeroed one) counts as read.
		*(int*)((nint)b + 252) = -1;
		_FlushFileBuffers((void*)hFile, bFlush);
		return result;
	}

	/// <summary>
	/// Closes the table with a section that starts at the tail item's end time and points just past
	/// its data (WriteMetaItems leaves room for it), then writes all sections at the file pointer.
	/// Returns the bytes written.
	/// </summary>
	internal static unsafe uint WriteSectionTable(CMetaSecHeader* b, void* hFile, CMetaItem* pTail)
	{
		int count = *(int*)((nint)b + 8);
		if (pTail != null)
		{
			int s = *(int*)((nint)b + 4) + count * 16;
			*(int*)s = *(int*)((nint)pTail + 36);
			*(int*)(s + 4) = *(int*)((nint)pTail + 36);
			*(int*)(s + 8) = *(int*)((nint)pTail + 12) + 8 + *(int*)((nint)pTail + 16);
			*(int*)(s + 12) = 0;
			count++;
			*(int*)((nint)b + 8) = count;
		}
		uint done = 0U;
		if (count > 0)
		{
			WriteFile((int)hFile, (void*)(*(int*)((nint)b + 4)), (uint)(count * 16), &done, null);
		}
		return done;
	}

	/// <summary>
	/// From index nStart, the first of the item sections with the greatest start time at or before
	/// tm (the closing section is never returned). The index and start time are kept in the seek
	/// info (+12/+16). Null when tm precedes the sections.
	/// </summary>
	internal static unsafe tagMETADATA_SEC_HEADER* FindSectionFrom(CMetaSecHeader* b, int nStart, uint tm)
	{
		int arr = *(int*)((nint)b + 4);
		int last = *(int*)((nint)b + 8) - 2;
		tagMETADATA_SEC_HEADER* result = null;
		int index = 0;
		for (int i = nStart; i <= last; i++)
		{
			tagMETADATA_SEC_HEADER* ptr = (tagMETADATA_SEC_HEADER*)(arr + i * 16);
			if ((uint)(*(int*)ptr) > tm)
			{
				break;
			}
			if (result == null || *(int*)result != *(int*)ptr)
			{
				result = ptr;
				index = i;
			}
		}
		if (result != null)
		{
			*(int*)((nint)b + 12) = index;
			*(int*)((nint)b + 16) = *(int*)result;
		}
		return result;
	}

	/// <summary>
	/// The first section whose start time is at or after tm, or null past the last.
	/// </summary>
	internal static unsafe tagMETADATA_SEC_HEADER* FindSectionAtOrAfter(CMetaSecHeader* b, uint tm)
	{
		int arr = *(int*)((nint)b + 4);
		int count = *(int*)((nint)b + 8);
		for (int i = 0; i < count; i++)
		{
			tagMETADATA_SEC_HEADER* ptr = (tagMETADATA_SEC_HEADER*)(arr + i * 16);
			if ((uint)(*(int*)ptr) >= tm)
			{
				return ptr;
			}
		}
		return null;
	}

	/// <summary>
	/// Releases the cached items (array at +24, count at +28) and invalidates the cached window
	/// (+76 = -1 matches no seek time).
	/// </summary>
	internal static unsafe void ReleaseCachedItems(CMetaItemCenter* b)
	{
		int arr = *(int*)((nint)b + 24);
		int count = *(int*)((nint)b + 28);
		for (int i = 0; i < count; i++)
		{
			CMetaItem* item = *(CMetaItem**)(arr + i * 4);
			ReleaseMetaItem(item);
			delete((void*)item);
		}
		if (arr != 0)
		{
			DeleteArray((uint)arr);
		}
		*(int*)((nint)b + 24) = 0;
		*(int*)((nint)b + 28) = 0;
		*(int*)((nint)b + 76) = -1;
	}

	/// <summary>
	/// Reads dwSize bytes at dwOffset and builds the cached items from the {type, size, data}
	/// records in them.
	/// </summary>
	internal static unsafe void ReadCachedItems(CMetaItemCenter* b, void* hFile, uint dwOffset, uint dwSize)
	{
		byte* buf = (byte*)NewArray(dwSize);
		uint done = 0U;
		SetFilePointer((int)hFile, (int)dwOffset, 0, 0U);
		ReadFile((int)hFile, buf, dwSize, &done, null);
		// A record takes at least 8 bytes, which bounds the number of items.
		int arr = NewArray(dwSize / 8U * 4U + 4U);
		int count = 0;
		uint pos = 0U;
		while (pos + 8U <= done)
		{
			uint size = *(uint*)(buf + pos + 4);
			if (size > done - pos - 8U)
			{
				break;
			}
			CMetaItem* item = (CMetaItem*)@new(64U);
			ConstructMetaItem(item, buf + pos + 8, (Meta.METADATA_ITEM_TYPE)(*(int*)(buf + pos)), (int)(dwOffset + pos), (int)size);
			*(int*)(arr + count * 4) = (int)item;
			count++;
			pos += 8U + size;
		}
		DeleteArray((void*)buf);
		*(int*)((nint)b + 24) = arr;
		*(int*)((nint)b + 28) = count;
	}

	/// <summary>
	/// Appends to lstMetaItem the cached items whose start time lies from dwSeekTime up to the end
	/// of the cached window (+76 plus the span at +80). The items stay owned by the cache.
	/// </summary>
	internal static unsafe int CollectCachedItems(CMetaItemCenter* b, uint dwSeekTime, MetaItemList* lstMetaItem)
	{
		uint end = (uint)(*(int*)((nint)b + 76) + *(int*)((nint)b + 80));
		int arr = *(int*)((nint)b + 24);
		int count = *(int*)((nint)b + 28);
		for (int i = 0; i < count; i++)
		{
			CMetaItem* item = *(CMetaItem**)(arr + i * 4);
			uint tm = (uint)(*(int*)((nint)item + 32));
			if (tm >= dwSeekTime && tm < end)
			{
				MetaItemListPushBack(lstMetaItem, item);
			}
		}
		return 1;
	}

	internal static unsafe CNmdNmtFileListManager* GetFileListManager()
	{
		fixed (FileListManagerPtr* p = &g_apFileListManager)
		{
			return GetManager(p);
		}
	}

	/// <summary>
	/// The list thread: while the run flag (+552) is set it takes the queued requests (queue at
	/// +528) in order, and sleeps 10 ms when none is waiting.
	/// </summary>
	internal static unsafe void RunFileListThread(CNmdNmtFileListManager* b)
	{
		ReqFileListAccessQueue* queue = (ReqFileListAccessQueue*)((nint)b + 528);
		while (*(int*)((nint)b + 552) != 0)
		{
			if (GetSize(queue) == 0U)
			{
				Sleep(10U);
			}
			else
			{
				PopFront(queue);
			}
		}
	}

	/// <summary>
	/// Destructor: stops the list thread and destroys the request queue, the requests still queued
	/// and then its map. The caller frees the block.
	/// </summary>
	internal static unsafe void DestroyFileListManager(CNmdNmtFileListManager* b)
	{
		StopFileListThread(b);
		ReqFileListAccessQueue* queue = (ReqFileListAccessQueue*)((nint)b + 528);
		while (GetSize(queue) != 0U)
		{
			PopFront(queue);
		}
		delete(*(int*)((nint)queue + 4));
		*(int*)((nint)queue + 4) = 0;
		*(int*)((nint)queue + 8) = 0;
	}

	internal static unsafe CRecFileData* CopyRecFileData(CRecFileData* b, CRecFileData* h)
	{
		for (int i = 0; i < 20; i += 4)
		{
			CStringConstruct((CString*)((nint)b + i), (CString*)((nint)h + i));
		}
		*(int*)((nint)b + 20) = *(int*)((nint)h + 20);
		*(int*)((nint)b + 24) = *(int*)((nint)h + 24);
		*(int*)((nint)b + 28) = *(int*)((nint)h + 28);
		return b;
	}

	internal static unsafe void DestroyRecFileData(CRecFileData* b)
	{
		for (int i = 0; i < 20; i += 4)
		{
			CStringDestruct((CString*)((nint)b + i));
		}
	}

	/// <summary>
	/// NMT_FILEINFO (196 bytes) holds its file path as a CString at +0; the rest is plain data.
	/// </summary>
	internal static unsafe NMT_FILEINFO* CopyNmtFileInfo(NMT_FILEINFO* b, NMT_FILEINFO* h)
	{
		CStringConstruct((CString*)b, (CString*)h);
		memmove((void*)((nint)b + 4), (void*)((nint)h + 4), 192U);
		return b;
	}

	internal static unsafe void DestroyNmtFileInfo(NMT_FILEINFO* b)
	{
		CStringDestruct((CString*)b);
	}
}
