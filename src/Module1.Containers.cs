/*
 * Provides the low-level parts of several containers kept in raw memory: growable arrays, doubly
 * linked lists and binary trees whose nodes carry a color byte and a nil flag. Pointers are stored
 * as 4-byte words at fixed byte offsets. Vector helpers read the first, last and end-of-storage
 * words at offsets 4, 8 and 12 to work out capacity and growth. PushBackB combines Reserve,
 * OrphanRange and ConstructValue to append one element. Node accessors return the address of a
 * link, value, color or nil byte inside a node, and EraseSubtree uses those same offsets to free a
 * whole tree. Iterator helpers forward typed iterators to shared base overloads, and iterator
 * comparisons run CheckCompatible first.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Picks a new capacity for a PlayFileVector. The current capacity is the byte gap between
	/// end-of-storage (offset 12) and first (offset 4), divided by the 168-byte element size, and
	/// it grows by half again. Example: a 336-byte block holds 2 elements, half is 1, so grown is
	/// 3. A request of 5 then returns 5, and a request of 2 returns 3.
	/// </summary>
	internal unsafe static uint GrowTo(std.PlayFileVector* b, uint _Count)
	{
		uint grown;
		uint size = (uint)((*(int*)((nint)b + 12) - *(int*)((nint)b + 4)) / 168);
		uint half = size / 2;
		// Headroom is tested by subtracting half from the cap rather than adding it to size, so
		// the test itself cannot wrap around. When 50% growth would pass the cap, grown becomes 0
		// and the result falls back to _Count.
		if (25565281u - half < size)
		{
			grown = 0u;
		}
		else
		{
			grown = half + size;
		}
		uint result = grown;
		// The larger of the grown capacity and the requested count wins, so a caller asking for
		// more than 50% growth gets exactly its request. For an empty vector half and grown are
		// both 0, and the result is _Count.
		if (grown < _Count)
		{
			result = _Count;
		}
		return result;
	}

	/// <summary>
	/// Frees the block with Module1.delete. Neither the allocator pointer nor the count is read, so
	/// one call serves any element count.
	/// </summary>
	internal unsafe static void Deallocate(std.PlayFileAllocator* b, _playfile_t* _Ptr, uint _Unnamed_parameter2)
	{
		Module1.delete(_Ptr);
	}

	/// <summary>
	/// List nodes keep their next link in the first word, so the node address is also the address
	/// of that link.
	/// </summary>
	internal unsafe static std.TimeRecordListNod._Node** GetNextNode(std.TimeRecordListNod._Node* _Pnode)
	{
		return (std.TimeRecordListNod._Node**)_Pnode;
	}

	/// <summary>
	/// The previous link sits in the second 4-byte word. The GetNodeValue overloads for the lists
	/// show the stored value starting at offset 8.
	/// </summary>
	internal unsafe static std.TimeRecordListNod._Node** GetPrevNode(std.TimeRecordListNod._Node* _Pnode)
	{
		return (std.TimeRecordListNod._Node**)((nint)_Pnode + 4);
	}

	internal unsafe static void Deallocate(std.TimeRecordAllocator* b, _time_record* _Ptr, uint _Unnamed_parameter2)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static void Deallocate(std.TimeRecordListNodeAllocator* b, std.TimeRecordListNod._Node* _Ptr, uint _Unnamed_parameter2)
	{
		Module1.delete(_Ptr);
	}

	/// <summary>
	/// Forwards the count to AllocateTimeRecordListNodes with 0 as the second argument. The
	/// allocator pointer b is not read.
	/// </summary>
	internal unsafe static std.TimeRecordListNod._Node* Allocate(std.TimeRecordListNodeAllocator* b, uint _Count)
	{
		return AllocateTimeRecordListNodes(_Count, 0);
	}

	/// <summary>
	/// Nodes of this map keep left, parent and right links at offsets 0, 4 and 8, the value at 12,
	/// the color byte at 20 and the nil flag at 21. The value therefore spans bytes 12 to 19.
	/// EraseSubtree stops at any node whose nil flag is nonzero.
	/// </summary>
	internal unsafe static sbyte* GetNodeIsNil(std.PlainMapNod._Node* _Pnode)
	{
		return (sbyte*)((nint)_Pnode + 21);
	}

	internal unsafe static std.PlainMapNod._Node** GetLeftNode(std.PlainMapNod._Node* _Pnode)
	{
		return (std.PlainMapNod._Node**)_Pnode;
	}

	/// <summary>
	/// Returns the address of the value inside the node, not a copy, so writes through it change
	/// the stored entry.
	/// </summary>
	internal unsafe static std.PlainMapValue* GetNodeValue(std.PlainMapNod._Node* _Pnode)
	{
		return (std.PlainMapValue*)((nint)_Pnode + 12);
	}

	[SpecialName]
	internal unsafe static std.abk* ConstructAllocator(std.abk* b, std.abk* h)
	{
		return b;
	}

	/// <summary>
	/// The node is released with Module1.delete alone; no value destructor is run here.
	/// </summary>
	internal unsafe static void Deallocate(std.PlainMapNodeAllocator* b, std.PlainMapNod._Node* _Ptr, uint _Unnamed_parameter2)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static std.MetadataHeaderListNod._Node** GetNextNode(std.MetadataHeaderListNod._Node* _Pnode)
	{
		return (std.MetadataHeaderListNod._Node**)_Pnode;
	}

	internal unsafe static std.MetadataHeaderListNod._Node** GetPrevNode(std.MetadataHeaderListNod._Node* _Pnode)
	{
		return (std.MetadataHeaderListNod._Node**)((nint)_Pnode + 4);
	}

	internal unsafe static void Deallocate(std.MetadataHeaderListNodeAllocator* b, std.MetadataHeaderListNod._Node* _Ptr, uint _Unnamed_parameter2)
	{
		Module1.delete(_Ptr);
	}

	/// <summary>
	/// Forwards to AllocateMetadataHeaderListNodes with the count and 0; b is not used.
	/// </summary>
	internal unsafe static std.MetadataHeaderListNod._Node* Allocate(std.MetadataHeaderListNodeAllocator* b, uint _Count)
	{
		return AllocateMetadataHeaderListNodes(_Count, 0);
	}

	/// <summary>
	/// In this set's nodes the value is one 4-byte word at offset 12, so the color byte falls at 16
	/// and the nil flag at 17.
	/// </summary>
	internal unsafe static sbyte* GetNodeIsNil(std.StringSetNod._Node* _Pnode)
	{
		return (sbyte*)((nint)_Pnode + 17);
	}

	internal unsafe static std.StringSetNod._Node** GetLeftNode(std.StringSetNod._Node* _Pnode)
	{
		return (std.StringSetNod._Node**)_Pnode;
	}

	internal unsafe static std.StringSetNod._Node** GetParentNode(std.StringSetNod._Node* _Pnode)
	{
		return (std.StringSetNod._Node**)((nint)_Pnode + 4);
	}

	internal unsafe static std.StringSetNod._Node** GetRightNode(std.StringSetNod._Node* _Pnode)
	{
		return (std.StringSetNod._Node**)((nint)_Pnode + 8);
	}

	internal unsafe static void Deallocate(std.StringSetNodeAllocator* b, std.StringSetNod._Node* _Ptr, uint _Unnamed_parameter2)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static std.StringMapNod._Node** GetLeftNode(std.StringMapNod._Node* _Pnode)
	{
		return (std.StringMapNod._Node**)_Pnode;
	}

	/// <summary>
	/// For this map the value starts at offset 12 and runs up to the color byte at 36, 24 bytes in
	/// all.
	/// </summary>
	internal unsafe static std.StringMapValue* GetNodeValue(std.StringMapNod._Node* _Pnode)
	{
		return (std.StringMapValue*)((nint)_Pnode + 12);
	}

	[SpecialName]
	internal unsafe static std.StringMapValueAllocator* ConstructAllocator(std.StringMapValueAllocator* b, std.StringMapValueAllocator* h)
	{
		return b;
	}

	internal unsafe static void Deallocate(std.StringMapNodeAllocator* b, std.StringMapNod._Node* _Ptr, uint _Unnamed_parameter2)
	{
		Module1.delete(_Ptr);
	}

	/// <summary>
	/// Builds the typed const iterator through the StringMapIteratorBase overload with the same
	/// node and container. It then returns b so the call can be chained.
	/// </summary>
	internal unsafe static std.StringMapConstIterator* ConstructIterator(std.StringMapConstIterator* b, std.StringMapNod._Node* _Pnode, std.StringMapVal* _Plist)
	{
		ConstructIterator((std.StringMapIteratorBase*)b, _Pnode, _Plist);
		return b;
	}

	/// <summary>
	/// Capacity in elements is end-of-storage minus first, divided by the 192-byte element size.
	/// Example: a 960-byte block gives 5.
	/// </summary>
	internal unsafe static uint GetCapacity(std.TimeFileVector* b)
	{
		return (uint)((*(int*)((nint)b + 12) - *(int*)((nint)b + 4)) / 192);
	}

	/// <summary>
	/// This is a fixed bound that does not read b. 22369621 elements of 192 bytes is 4294967232
	/// bytes, which still fits in 32 bits.
	/// </summary>
	internal unsafe static uint MaxSize(std.TimeFileVector* b)
	{
		return 22369621u;
	}

	/// <summary>
	/// The body is empty, so calling it leaves every element in the range untouched, including for
	/// an empty range.
	/// </summary>
	internal unsafe static void DestroyRange(std.TimeFileVector* b, _timefile_t* _First, _timefile_t* _Last)
	{
	}

	/// <summary>
	/// Applies the same growth rule with a 192-byte stride and the 22369621 cap. Example: capacity
	/// 4 grows to 6. For capacity 22369620, half is 11184810, and 22369621 − 11184810 = 11184811 is
	/// below 22369620, so grown is 0 and _Count is returned.
	/// </summary>
	internal unsafe static uint GrowTo(std.TimeFileVector* b, uint _Count)
	{
		uint grown;
		uint size = (uint)((*(int*)((nint)b + 12) - *(int*)((nint)b + 4)) / 192);
		uint half = size / 2;
		if (22369621u - half < size)
		{
			grown = 0u;
		}
		else
		{
			grown = half + size;
		}
		uint result = grown;
		if (grown < _Count)
		{
			result = _Count;
		}
		return result;
	}

	internal unsafe static void Deallocate(std.TimeFileAllocator* b, _timefile_t* _Ptr, uint _Unnamed_parameter2)
	{
		Module1.delete(_Ptr);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorLess(std.TimeFileVectorConstIterator* b, std.TimeFileVectorConstIterator* _Right)
	{
		CheckCompatible(b, _Right);
		return (uint)(*(int*)((nint)b + 8)) < (uint)(*(int*)((nint)_Right + 8));
	}

	internal unsafe static std.IntListNod._Node** GetNextNode(std.IntListNod._Node* _Pnode)
	{
		return (std.IntListNod._Node**)_Pnode;
	}

	internal unsafe static std.IntListNod._Node** GetPrevNode(std.IntListNod._Node* _Pnode)
	{
		// The previous link is at offset 4; the int value itself is stored inline at offset 8.
		return (std.IntListNod._Node**)((nint)_Pnode + 4);
	}

	internal unsafe static void Deallocate(std.IntListNodeAllocator* b, std.IntListNod._Node* _Ptr, uint _Unnamed_parameter2)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static std.IntListNod._Node* Allocate(std.IntListNodeAllocator* b, uint _Count)
	{
		// Forwards to AllocateIntListNodes with the count and 0; b is not used.
		return AllocateIntListNodes(_Count, 0);
	}

	internal unsafe static std.StringPairMapNod._Node** GetLeftNode(std.StringPairMapNod._Node* _Pnode)
	{
		return (std.StringPairMapNod._Node**)_Pnode;
	}

	/// <summary>
	/// These nodes have the color byte at 20, so the value at 12 occupies 8 bytes.
	/// </summary>
	internal unsafe static std.StringPairMapValue* GetNodeValue(std.StringPairMapNod._Node* _Pnode)
	{
		return (std.StringPairMapValue*)((nint)_Pnode + 12);
	}

	[SpecialName]
	internal unsafe static std.StringPairMapValueAllocator* ConstructAllocator(std.StringPairMapValueAllocator* b, std.StringPairMapValueAllocator* h)
	{
		// Nothing is copied from h; b is returned as it is.
		return b;
	}

	internal unsafe static void Deallocate(std.StringPairMapNodeAllocator* b, std.StringPairMapNod._Node* _Ptr, uint _Unnamed_parameter2)
	{
		Module1.delete(_Ptr);
	}

	/// <summary>
	/// Constructs through the StringPairMapIteratorBase overload and returns b for chaining.
	/// </summary>
	internal unsafe static std.StringPairMapConstIterator* ConstructIterator(std.StringPairMapConstIterator* b, std.StringPairMapNod._Node* _Pnode, std.StringPairMapVal* _Plist)
	{
		ConstructIterator((std.StringPairMapIteratorBase*)b, _Pnode, _Plist);
		return b;
	}

	internal unsafe static std.ThumbnailListNod._Node** GetNextNode(std.ThumbnailListNod._Node* _Pnode)
	{
		return (std.ThumbnailListNod._Node**)_Pnode;
	}

	internal unsafe static std.ThumbnailListNod._Node** GetPrevNode(std.ThumbnailListNod._Node* _Pnode)
	{
		return (std.ThumbnailListNod._Node**)((nint)_Pnode + 4);
	}

	internal unsafe static void Deallocate(std.ThumbnailListNodeAllocator* b, std.ThumbnailListNod._Node* _Ptr, uint _Unnamed_parameter2)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static std.ThumbnailListNod._Node* Allocate(std.ThumbnailListNodeAllocator* b, uint _Count)
	{
		// Forwards to AllocateThumbnailListNodes with the count and 0.
		return AllocateThumbnailListNodes(_Count, 0);
	}

	internal unsafe static std.CamDataRemListNod._Node** GetPrevNode(std.CamDataRemListNod._Node* _Pnode)
	{
		return (std.CamDataRemListNod._Node**)((nint)_Pnode + 4);
	}

	/// <summary>
	/// This list stores a pointer to each element at offset 8. The result is the address of that
	/// pointer, not of the element.
	/// </summary>
	internal unsafe static _camdatarem_info_t** GetNodeValue(std.CamDataRemListNod._Node* _Pnode)
	{
		return (_camdatarem_info_t**)((nint)_Pnode + 8);
	}

	internal unsafe static std.CamDataRemListNod._Node* Allocate(std.CamDataRemListNodeAllocator* b, uint _Count)
	{
		return AllocateCamDataRemListNodes(_Count, 0);
	}

	internal unsafe static std.CamDataRemListConstIterator* ConstructIterator(std.CamDataRemListConstIterator* b, std.CamDataRemListNod._Node* _Pnode, std.CamDataRemListVal* _Plist)
	{
		ConstructIterator((std.CamDataRemListIteratorBase*)b, _Pnode, _Plist);
		return b;
	}

	/// <summary>
	/// Iterator bases keep the current node pointer in the word at offset 8; the earlier words are
	/// not read here.
	/// </summary>
	internal unsafe static std.CamDataRemListNod._Node* GetIteratorNode(std.CamDataRemListIteratorBase* b)
	{
		return (std.CamDataRemListNod._Node*)(*(int*)((nint)b + 8));
	}

	internal unsafe static std.UserEventListConstIterator* ConstructIterator(std.UserEventListConstIterator* b, std.UserEventListNod._Node* _Pnode, std.UserEventListVal* _Plist)
	{
		ConstructIterator((std.UserEventListIteratorBase*)b, _Pnode, _Plist);
		return b;
	}

	internal unsafe static _bookmark_info* GetNodeValue(std.BookmarkListNod._Node* _Pnode)
	{
		// Bookmark entries are stored inline from offset 8, not through a pointer as in the
		// CamDataRem list.
		return (_bookmark_info*)((nint)_Pnode + 8);
	}

	internal unsafe static std.BookmarkListNod._Node* Allocate(std.BookmarkListNodeAllocator* b, uint _Count)
	{
		return AllocateBookmarkListNodes(_Count, 0);
	}

	internal unsafe static std.BookmarkListConstIterator* ConstructIterator(std.BookmarkListConstIterator* b, std.BookmarkListNod._Node* _Pnode, std.BookmarkListVal* _Plist)
	{
		ConstructIterator((std.BookmarkListIteratorBase*)b, _Pnode, _Plist);
		return b;
	}

	internal unsafe static std.TimeRecReqListNod._Node** GetNextNode(std.TimeRecReqListNod._Node* _Pnode)
	{
		return (std.TimeRecReqListNod._Node**)_Pnode;
	}

	internal unsafe static std.TimeRecReqListNod._Node** GetPrevNode(std.TimeRecReqListNod._Node* _Pnode)
	{
		return (std.TimeRecReqListNod._Node**)((nint)_Pnode + 4);
	}

	internal unsafe static void Deallocate(std.TimeRecReqListNodeAllocator* b, std.TimeRecReqListNod._Node* _Ptr, uint _Unnamed_parameter2)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static std.TimeRecReqListNod._Node* Allocate(std.TimeRecReqListNodeAllocator* b, uint _Count)
	{
		// Forwards to AllocateTimeRecReqListNodes with the count and 0.
		return AllocateTimeRecReqListNodes(_Count, 0);
	}

	/// <summary>
	/// Appends a copy of *_Val at the end. If _Val points into this vector's own elements, its
	/// index is saved first, because Reserve may move the storage and leave _Val dangling. The
	/// source address is then rebuilt from that index and the new first pointer.
	/// </summary>
	internal unsafe static void PushBackB(std.TimeRecordVector* b, _time_record* _Val)
	{
		uint last = (uint)(*(int*)((nint)b + 8));
		// inside is true only when first <= _Val < last, with first read from offset 4 and last
		// from offset 8.
		bool inside = !((nuint)(nint)_Val >= last) && !((uint)(*(int*)((nint)b + 4)) > (nuint)(nint)_Val);
		if (inside)
		{
			// Example: with first at 0x1000 and _Val at 0x1030, the index is 48 / 24 = 2. If
			// Reserve moves the block to 0x2000, the copy is then read from 0x2030.
			uint index = (uint)(int)(((nint)_Val - *(int*)((nint)b + 4)) / 24);
			// The vector is full when last equals end-of-storage (offset 12). It needs room for
			// one more element before anything is written.
			if ((int)last == *(int*)((nint)b + 12))
			{
				Reserve(b, 1u);
			}
			// last is read again after Reserve, because the block may have moved.
			uint end = (uint)(*(int*)((nint)b + 8));
			OrphanRange(b, end, end);
			// The new element is built in place in the slot just past the final element, using the
			// allocator embedded at offset 16. last then advances by one 24-byte element.
			ConstructValue((std.TimeRecordAllocator*)((nint)b + 16), (_time_record*)(*(int*)((nint)b + 8)), (_time_record*)((int)(index * 24u) + *(int*)((nint)b + 4)));
			*(int*)((nint)b + 8) = *(int*)((nint)b + 8) + 24;
		}
		else
		{
			// Here _Val lies outside the storage, so Reserve cannot move it, and it is passed
			// straight to ConstructValue.
			if ((int)last == *(int*)((nint)b + 12))
			{
				Reserve(b, 1u);
			}
			uint end = (uint)(*(int*)((nint)b + 8));
			OrphanRange(b, end, end);
			ConstructValue((std.TimeRecordAllocator*)((nint)b + 16), (_time_record*)(*(int*)((nint)b + 8)), _Val);
			*(int*)((nint)b + 8) = *(int*)((nint)b + 8) + 24;
		}
	}

	internal unsafe static uint GetCapacity(std.TimeRecordVector* b)
	{
		// Capacity uses a 24-byte stride. Example: a 240-byte block gives 10.
		return (uint)((*(int*)((nint)b + 12) - *(int*)((nint)b + 4)) / 24);
	}

	internal unsafe static uint MaxSize(std.TimeRecordVector* b)
	{
		// 178956970 elements of 24 bytes is 4294967280 bytes, just under 2^32.
		return 178956970u;
	}

	internal unsafe static std.TimeRecordAllocator* GetAllocator(std.TimeRecordVector* b, std.TimeRecordAllocator* h)
	{
		// Returns the caller's buffer h unchanged; b is not read.
		return h;
	}

	internal unsafe static void DestroyRange(std.TimeRecordVector* b, _time_record* _First, _time_record* _Last)
	{
	}

	/// <summary>
	/// Applies the same growth rule with a 24-byte stride and the 178956970 cap. Example: capacity
	/// 10 gives half 5 and grown 15, and a request of 12 still yields 15.
	/// </summary>
	internal unsafe static uint GrowTo(std.TimeRecordVector* b, uint _Count)
	{
		uint grown;
		uint size = (uint)((*(int*)((nint)b + 12) - *(int*)((nint)b + 4)) / 24);
		uint half = size / 2;
		if (178956970u - half < size)
		{
			grown = 0u;
		}
		else
		{
			grown = half + size;
		}
		uint result = grown;
		if (grown < _Count)
		{
			result = _Count;
		}
		return result;
	}

	/// <summary>
	/// Elements are 4 bytes, so the byte gap is shifted right by 2 instead of divided. Example: a
	/// 40-byte block gives 10.
	/// </summary>
	internal unsafe static uint GetCapacity(std.UIntVector* b)
	{
		return (uint)(*(int*)((nint)b + 12) - *(int*)((nint)b + 4) >> 2);
	}

	internal unsafe static uint MaxSize(std.UIntVector* b)
	{
		// 1073741823 elements of 4 bytes is 4294967292 bytes, which fits in 32 bits.
		return 1073741823u;
	}

	internal unsafe static void DestroyRange(std.UIntVector* b, uint* _First, uint* _Last)
	{
	}

	/// <summary>
	/// Applies the same growth rule with 4-byte elements. With capacity 1, half is 0 and grown
	/// stays 1, so any growth comes from _Count.
	/// </summary>
	internal unsafe static uint GrowTo(std.UIntVector* b, uint _Count)
	{
		uint grown;
		uint size = (uint)(*(int*)((nint)b + 12) - *(int*)((nint)b + 4) >> 2);
		uint half = size / 2;
		if (1073741823u - half < size)
		{
			grown = 0u;
		}
		else
		{
			grown = half + size;
		}
		uint result = grown;
		if (grown < _Count)
		{
			result = _Count;
		}
		return result;
	}

	internal unsafe static void Deallocate(std.UIntAllocator* b, uint* _Ptr, uint _Unnamed_parameter2)
	{
		Module1.delete(_Ptr);
	}

	/// <summary>
	/// Same layout as the StringSet nodes: the value is one word at 12, the color byte at 16 and
	/// the nil flag at 17.
	/// </summary>
	internal unsafe static sbyte* GetNodeIsNil(std.PlainSetNod._Node* _Pnode)
	{
		return (sbyte*)((nint)_Pnode + 17);
	}

	internal unsafe static std.PlainSetNod._Node** GetLeftNode(std.PlainSetNod._Node* _Pnode)
	{
		return (std.PlainSetNod._Node**)_Pnode;
	}

	internal unsafe static void Deallocate(std.PlainSetNodeAllocator* b, std.PlainSetNod._Node* _Ptr, uint _Unnamed_parameter2)
	{
		Module1.delete(_Ptr);
	}

	/// <summary>
	/// Forwards to the std.wo overload with the same node and container, then returns b.
	/// </summary>
	internal unsafe static std.wn* ConstructIterator(std.wn* b, std.PlainMapNod._Node* _Pnode, std.PlainMapVal* _Plist)
	{
		ConstructIterator((std.wo*)b, _Pnode, _Plist);
		return b;
	}

	/// <summary>
	/// Copies the two pointed-to ints into offsets 0 and 4 of the pair. The values are read; the
	/// pointers are not kept.
	/// </summary>
	internal unsafe static std.IntPair* ConstructPair(std.IntPair* b, int* _Val1, int* _Val2)
	{
		*(int*)b = *(int*)_Val1;
		*(int*)((nint)b + 4) = *(int*)_Val2;
		return b;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorsDiffer(std.ws* b, std.ws* _Right)
	{
		CheckCompatible(b, _Right);
		// After CheckCompatible, inequality is decided by the element pointer at offset 8 alone.
		return *(int*)((nint)b + 8) != *(int*)((nint)_Right + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorLess(std.ws* b, std.ws* _Right)
	{
		CheckCompatible(b, _Right);
		// Compares the offset-8 pointers as unsigned values after CheckCompatible.
		return (uint)(*(int*)((nint)b + 8)) < (uint)(*(int*)((nint)_Right + 8));
	}

	internal unsafe static std.StdStringIterator* ConstructIterator(std.StdStringIterator* b, sbyte* _Parg, std._Container_base12* _Pstring)
	{
		// The mutable string iterator is constructed through the const overload on the same
		// memory.
		ConstructIterator((std.StdStringConstIterator*)b, _Parg, _Pstring);
		return b;
	}

	internal unsafe static std.yk* ConstructIterator(std.yk* b, std.NetworkDriveListNod._Node* _Pnode, std.NetworkDriveListVal* _Plist)
	{
		ConstructIterator((std.NetworkDriveListIteratorBase*)b, _Pnode, _Plist);
		return b;
	}

	internal unsafe static std.NetworkDriveListNod._Node* GetIteratorNode(std.NetworkDriveListIteratorBase* b)
	{
		// Reads the current node pointer from offset 8 of the iterator base.
		return (std.NetworkDriveListNod._Node*)(*(int*)((nint)b + 8));
	}

	internal unsafe static std.MetadataHeaderListIterator* ConstructIterator(std.MetadataHeaderListIterator* b, std.MetadataHeaderListNod._Node* _Pnode, std.MetadataHeaderListVal* _Plist)
	{
		ConstructIterator((std.MetadataHeaderListIteratorBase*)b, _Pnode, _Plist);
		return b;
	}

	internal unsafe static std.MetadataHeaderListNod._Node* GetIteratorNode(std.MetadataHeaderListIteratorBase* b)
	{
		// Reads the node pointer stored at offset 8.
		return (std.MetadataHeaderListNod._Node*)(*(int*)((nint)b + 8));
	}

	internal unsafe static std.zn* ConstructIterator(std.zn* b, std.IntListNod._Node* _Pnode, std.IntListVal* _Plist)
	{
		ConstructIterator((std.IntListIteratorBase*)b, _Pnode, _Plist);
		return b;
	}

	internal unsafe static std.IntListNod._Node* GetIteratorNode(std.IntListIteratorBase* b)
	{
		// Reads the node pointer stored at offset 8.
		return (std.IntListNod._Node*)(*(int*)((nint)b + 8));
	}

	internal unsafe static std.zt* ConstructIterator(std.zt* b, std.ThumbnailListNod._Node* _Pnode, std.ThumbnailListVal* _Plist)
	{
		ConstructIterator((std.ThumbnailListIteratorBase*)b, _Pnode, _Plist);
		return b;
	}

	internal unsafe static std.ThumbnailListNod._Node* GetIteratorNode(std.ThumbnailListIteratorBase* b)
	{
		return (std.ThumbnailListNod._Node*)(*(int*)((nint)b + 8));
	}

	internal unsafe static std.aah* ConstructIterator(std.aah* b, std.TimeRecReqListNod._Node* _Pnode, std.TimeRecReqListVal* _Plist)
	{
		ConstructIterator((std.TimeRecReqListIteratorBase*)b, _Pnode, _Plist);
		return b;
	}

	internal unsafe static std.TimeRecReqListNod._Node* GetIteratorNode(std.TimeRecReqListIteratorBase* b)
	{
		// Reads the node pointer stored at offset 8.
		return (std.TimeRecReqListNod._Node*)(*(int*)((nint)b + 8));
	}

	internal unsafe static std.TimeRecordVectorIterator* ConstructIterator(std.TimeRecordVectorIterator* b, _time_record* _Parg, std._Container_base12* _Pvector)
	{
		// The mutable iterator shares its layout with the const one, so construction, dereference
		// and increment all forward to the const overloads on the same memory.
		ConstructIterator((std.TimeRecordVectorConstIterator*)b, _Parg, _Pvector);
		return b;
	}

	internal unsafe static _time_record* DereferenceIterator(std.TimeRecordVectorIterator* b)
	{
		return DereferenceIterator((std.TimeRecordVectorConstIterator*)b);
	}

	internal unsafe static std.TimeRecordVectorIterator* IncrementIterator(std.TimeRecordVectorIterator* b)
	{
		// Advances in place and returns b, so the caller sees the already moved iterator.
		IncrementIterator((std.TimeRecordVectorConstIterator*)b);
		return b;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorsDiffer(std.TimeRecordVectorConstIterator* b, std.TimeRecordVectorConstIterator* _Right)
	{
		CheckCompatible(b, _Right);
		// After CheckCompatible, equality rests only on the element pointer at offset 8.
		return *(int*)((nint)b + 8) != *(int*)((nint)_Right + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorLess(std.TimeRecordVectorConstIterator* b, std.TimeRecordVectorConstIterator* _Right)
	{
		CheckCompatible(b, _Right);
		return (uint)(*(int*)((nint)b + 8)) < (uint)(*(int*)((nint)_Right + 8));
	}

	internal unsafe static void DestroyContainer(std.PlainMapTreeBase* b)
	{
		// Only the shared _Container_base12 part is torn down here; no tree nodes are freed.
		Module1.DestroyContainerBase((std._Container_base12*)b);
	}

	internal unsafe static void DestroyContainer(std.StringSetTreeBase* b)
	{
		Module1.DestroyContainerBase((std._Container_base12*)b);
	}

	internal unsafe static void DestroyContainer(std.StringMapTreeBase* b)
	{
		Module1.DestroyContainerBase((std._Container_base12*)b);
	}

	internal unsafe static std.va* ConstructIterator(std.va* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		return b;
	}

	internal unsafe static void DestroyContainer(std.StringPairMapTreeBase* b)
	{
		Module1.DestroyContainerBase((std._Container_base12*)b);
	}

	internal unsafe static void DestroyContainer(std.PlainSetTreeBase* b)
	{
		Module1.DestroyContainerBase((std._Container_base12*)b);
	}

	internal unsafe static std.wh* ConstructIterator(std.wh* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		return b;
	}

	internal unsafe static std.wi* ConstructIterator(std.wi* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		return b;
	}

	internal unsafe static std.wt* ConstructIterator(std.wt* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		return b;
	}

	internal unsafe static std.ki* ConstructIterator(std.ki* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		return b;
	}

	internal unsafe static uint MaxSize(std.wu* b)
	{
		return 1073741823u;
	}

	internal unsafe static _networkdrive_t** GetNodeValue(std.NetworkDriveListNod._Node* _Pnode)
	{
		return (_networkdrive_t**)((nint)_Pnode + 8);
	}

	internal unsafe static uint MaxSize(std.jh* b)
	{
		return 1073741823u;
	}

	internal unsafe static uint MaxSize(std.wv* b)
	{
		return 1073741823u;
	}

	internal unsafe static _playfile_t* Allocate(std.PlayFileAllocator* b, uint _Count)
	{
		// Forwards to AllocatePlayFiles with the count and 0.
		return AllocatePlayFiles(_Count, 0);
	}

	internal unsafe static uint MaxSize(std.PlayFileAllocator* b)
	{
		// This is the same cap used by the PlayFileVector GrowTo overload, so a grown capacity
		// never exceeds what this allocator reports.
		return 25565281u;
	}

	internal unsafe static _time_record* Allocate(std.TimeRecordAllocator* b, uint _Count)
	{
		return AllocateTimeRecords(_Count, 0);
	}

	internal unsafe static uint MaxSize(std.TimeRecordAllocator* b)
	{
		return 178956970u;
	}

	/// <summary>
	/// The tree holds a pointer to its head node at offset 8, and the root lives in the head's
	/// parent slot at offset 4. Returning that slot's address lets callers replace the root in
	/// place.
	/// </summary>
	internal unsafe static std.PlainMapNod._Node** GetRoot(std.PlainMapTree* b)
	{
		return (std.PlainMapNod._Node**)(*(int*)((nint)b + 8) + 4);
	}

	internal unsafe static sbyte* GetNodeColor(std.PlainMapNod._Node* _Pnode)
	{
		// For this map the color byte sits at offset 20, just before the nil flag at 21.
		return (sbyte*)((nint)_Pnode + 20);
	}

	internal unsafe static std.PlainMapNod._Node** GetParentNode(std.PlainMapNod._Node* _Pnode)
	{
		return (std.PlainMapNod._Node**)((nint)_Pnode + 4);
	}

	internal unsafe static std.PlainMapNod._Node** GetRightNode(std.PlainMapNod._Node* _Pnode)
	{
		return (std.PlainMapNod._Node**)((nint)_Pnode + 8);
	}

	internal unsafe static std.PlainMapNod._Node* Allocate(std.PlainMapNodeAllocator* b, uint _Count)
	{
		// Forwards to AllocatePlainMapNodes with the count and 0.
		return AllocatePlainMapNodes(_Count, 0);
	}

	internal unsafe static uint MaxSize(std.wy* b)
	{
		return 1073741823u;
	}

	internal unsafe static MEDIA_METADATA_HEADER** GetNodeValue(std.MetadataHeaderListNod._Node* _Pnode)
	{
		// This list stores a pointer to each header at offset 8; the result is the address of that
		// pointer.
		return (MEDIA_METADATA_HEADER**)((nint)_Pnode + 8);
	}

	/// <summary>
	/// Set assignment reinterprets both sets as their trees, delegates to the tree overload and
	/// returns b for chaining.
	/// </summary>
	internal unsafe static std.StringSet* Assign(std.StringSet* b, std.StringSet* _Right)
	{
		Assign((std.StringSetTree*)b, (std.StringSetTree*)_Right);
		return b;
	}

	/// <summary>
	/// The element count is kept in the word at offset 12 of the tree, so no nodes are walked.
	/// </summary>
	internal unsafe static uint GetSize(std.StringSetTree* b)
	{
		return *(uint*)((nint)b + 12);
	}

	internal unsafe static sbyte* GetNodeColor(std.StringSetNod._Node* _Pnode)
	{
		return (sbyte*)((nint)_Pnode + 16);
	}

	internal unsafe static std.StringSetNod._Node* Allocate(std.StringSetNodeAllocator* b, uint _Count)
	{
		return AllocateStringSetNodes(_Count, 0);
	}

	/// <summary>
	/// As for the other trees, the root is the parent slot (offset 4) of the head node that the
	/// tree points to at offset 8.
	/// </summary>
	internal unsafe static std.StringMapNod._Node** GetRoot(std.StringMapTree* b)
	{
		return (std.StringMapNod._Node**)(*(int*)((nint)b + 8) + 4);
	}

	/// <summary>
	/// This map's larger 24-byte value pushes the color byte to 36 and the nil flag to 37.
	/// </summary>
	internal unsafe static sbyte* GetNodeColor(std.StringMapNod._Node* _Pnode)
	{
		return (sbyte*)((nint)_Pnode + 36);
	}

	internal unsafe static sbyte* GetNodeIsNil(std.StringMapNod._Node* _Pnode)
	{
		return (sbyte*)((nint)_Pnode + 37);
	}

	internal unsafe static std.StringMapNod._Node** GetParentNode(std.StringMapNod._Node* _Pnode)
	{
		return (std.StringMapNod._Node**)((nint)_Pnode + 4);
	}

	internal unsafe static std.StringMapNod._Node** GetRightNode(std.StringMapNod._Node* _Pnode)
	{
		return (std.StringMapNod._Node**)((nint)_Pnode + 8);
	}

	internal unsafe static std.StringMapNod._Node* Allocate(std.StringMapNodeAllocator* b, uint _Count)
	{
		return AllocateStringMapNodes(_Count, 0);
	}

	internal unsafe static _timefile_t* Allocate(std.TimeFileAllocator* b, uint _Count)
	{
		// Forwards to AllocateTimeFiles with the count and 0.
		return AllocateTimeFiles(_Count, 0);
	}

	internal unsafe static uint MaxSize(std.TimeFileAllocator* b)
	{
		return 22369621u;
	}

	internal unsafe static uint MaxSize(std.xv* b)
	{
		return 1073741823u;
	}

	/// <summary>
	/// The int value is stored inline at offset 8 of the list node.
	/// </summary>
	internal unsafe static int* GetNodeValue(std.IntListNod._Node* _Pnode)
	{
		return (int*)((nint)_Pnode + 8);
	}

	internal unsafe static std.StringPairMapNod._Node** GetRoot(std.StringPairMapTree* b)
	{
		// Returns the head node's parent slot, which holds the root.
		return (std.StringPairMapNod._Node**)(*(int*)((nint)b + 8) + 4);
	}

	internal unsafe static sbyte* GetNodeColor(std.StringPairMapNod._Node* _Pnode)
	{
		// The color byte is at offset 20 and the nil flag at 21, matching the PlainMap node
		// layout.
		return (sbyte*)((nint)_Pnode + 20);
	}

	internal unsafe static sbyte* GetNodeIsNil(std.StringPairMapNod._Node* _Pnode)
	{
		return (sbyte*)((nint)_Pnode + 21);
	}

	internal unsafe static std.StringPairMapNod._Node** GetParentNode(std.StringPairMapNod._Node* _Pnode)
	{
		return (std.StringPairMapNod._Node**)((nint)_Pnode + 4);
	}

	internal unsafe static std.StringPairMapNod._Node** GetRightNode(std.StringPairMapNod._Node* _Pnode)
	{
		return (std.StringPairMapNod._Node**)((nint)_Pnode + 8);
	}

	internal unsafe static std.StringPairMapNod._Node* Allocate(std.StringPairMapNodeAllocator* b, uint _Count)
	{
		return AllocateStringPairMapNodes(_Count, 0);
	}

	internal unsafe static uint MaxSize(std.xy* b)
	{
		return 1073741823u;
	}

	internal unsafe static _thumbnail_info_t** GetNodeValue(std.ThumbnailListNod._Node* _Pnode)
	{
		return (_thumbnail_info_t**)((nint)_Pnode + 8);
	}

	internal unsafe static uint MaxSize(std.CamDataRemList* b)
	{
		return 1073741823u;
	}

	internal unsafe static uint MaxSize(std.yc* b)
	{
		return 178956970u;
	}

	internal unsafe static uint MaxSize(std.yd* b)
	{
		return 1073741823u;
	}

	internal unsafe static _timerec_req_t** GetNodeValue(std.TimeRecReqListNod._Node* _Pnode)
	{
		return (_timerec_req_t**)((nint)_Pnode + 8);
	}

	internal unsafe static uint* Allocate(std.UIntAllocator* b, uint _Count)
	{
		// Forwards to AllocateUInts with the count and 0.
		return AllocateUInts(_Count, 0);
	}

	/// <summary>
	/// This is the same bound that MaxSize reports for UIntVector and that UIntVector's GrowTo uses
	/// as its cap.
	/// </summary>
	internal unsafe static uint MaxSize(std.UIntAllocator* b)
	{
		return 1073741823u;
	}

	internal unsafe static sbyte* GetNodeColor(std.PlainSetNod._Node* _Pnode)
	{
		return (sbyte*)((nint)_Pnode + 16);
	}

	internal unsafe static std.PlainSetNod._Node** GetParentNode(std.PlainSetNod._Node* _Pnode)
	{
		return (std.PlainSetNod._Node**)((nint)_Pnode + 4);
	}

	internal unsafe static std.PlainSetNod._Node** GetRightNode(std.PlainSetNod._Node* _Pnode)
	{
		return (std.PlainSetNod._Node**)((nint)_Pnode + 8);
	}

	internal unsafe static std.PlainSetNod._Node* Allocate(std.PlainSetNodeAllocator* b, uint _Count)
	{
		// Forwards to AllocatePlainSetNodes with the count and 0.
		return AllocatePlainSetNodes(_Count, 0);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorsEqual(std.ws* b, std.ws* _Right)
	{
		CheckCompatible(b, _Right);
		// After CheckCompatible, equality compares only the offset-8 pointers.
		return *(int*)((nint)b + 8) == *(int*)((nint)_Right + 8);
	}

	internal unsafe static std.yl* ConstructIterator(std.yl* b, std.NetworkDriveListNod._Node* _Pnode, std.NetworkDriveListVal* _Plist)
	{
		ConstructIterator((std.NetworkDriveListIteratorBase*)b, _Pnode, _Plist);
		return b;
	}

	internal unsafe static std.MetadataHeaderListConstIterator* ConstructIterator(std.MetadataHeaderListConstIterator* b, std.MetadataHeaderListNod._Node* _Pnode, std.MetadataHeaderListVal* _Plist)
	{
		ConstructIterator((std.MetadataHeaderListIteratorBase*)b, _Pnode, _Plist);
		return b;
	}

	internal unsafe static std.zo* ConstructIterator(std.zo* b, std.IntListNod._Node* _Pnode, std.IntListVal* _Plist)
	{
		ConstructIterator((std.IntListIteratorBase*)b, _Pnode, _Plist);
		return b;
	}

	internal unsafe static std.zu* ConstructIterator(std.zu* b, std.ThumbnailListNod._Node* _Pnode, std.ThumbnailListVal* _Plist)
	{
		ConstructIterator((std.ThumbnailListIteratorBase*)b, _Pnode, _Plist);
		return b;
	}

	internal unsafe static std.aai* ConstructIterator(std.aai* b, std.TimeRecReqListNod._Node* _Pnode, std.TimeRecReqListVal* _Plist)
	{
		ConstructIterator((std.TimeRecReqListIteratorBase*)b, _Pnode, _Plist);
		return b;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorsEqual(std.TimeRecordVectorConstIterator* b, std.TimeRecordVectorConstIterator* _Right)
	{
		CheckCompatible(b, _Right);
		// Equality compares only the element pointers at offset 8, after CheckCompatible.
		return *(int*)((nint)b + 8) == *(int*)((nint)_Right + 8);
	}

	internal unsafe static std.ig* ConstructIterator(std.ig* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		return b;
	}

	internal unsafe static std.vm* ConstructIterator(std.vm* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		return b;
	}

	internal unsafe static std.vs* ConstructIterator(std.vs* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		return b;
	}

	internal unsafe static std.vx* ConstructIterator(std.vx* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		return b;
	}

	internal unsafe static std.wb* ConstructIterator(std.wb* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		return b;
	}

	internal unsafe static std.wp* ConstructIterator(std.wp* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		return b;
	}

	internal unsafe static std.aax* ConstructIterator(std.aax* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		return b;
	}

	internal unsafe static uint MaxSize(std.yg* b)
	{
		return 1073741823u;
	}

	internal unsafe static uint MaxSize(std.PlayBackMediaAllocator* b)
	{
		return 1073741823u;
	}

	internal unsafe static uint MaxSize(std.yo* b)
	{
		return 1073741823u;
	}

	/// <summary>
	/// Frees every node of the subtree rooted at _Rootnode without rebalancing. Right subtrees are
	/// handled by recursion and the left spine by the loop, so recursion depth grows only with
	/// right-hand steps. Nothing happens when _Rootnode already has its nil flag set.
	/// </summary>
	internal unsafe static void EraseSubtree(std.PlainMapTree* b, std.PlainMapNod._Node* _Rootnode)
	{
		std.PlainMapNod._Node* node = _Rootnode;
		if (*(sbyte*)((nint)_Rootnode + 21) == 0)
		{
			do
			{
				// The right subtree is erased first, while the current node is still allocated,
				// because its right link is read from it.
				EraseSubtree(b, (std.PlainMapNod._Node*)(*(int*)((nint)node + 8)));
				// The left link is saved before delete, since the node's memory is released on the
				// next line.
				node = (std.PlainMapNod._Node*)(*(int*)node);
				delete((void*)_Rootnode);
				// The saved left child becomes the next node to free. The loop ends at the first
				// node whose nil flag, at offset 21, is set.
				_Rootnode = node;
			}
			while (*(sbyte*)((nint)node + 21) == 0);
		}
	}

	/// <summary>
	/// The rightmost node is held in the head node's right slot, at offset 8 of the head.
	/// </summary>
	internal unsafe static std.PlainMapNod._Node** GetRightmost(std.PlainMapTree* b)
	{
		return (std.PlainMapNod._Node**)(*(int*)((nint)b + 8) + 8);
	}

	/// <summary>
	/// The comparator is taken by value but not stored; only the shared container base is set up.
	/// </summary>
	internal unsafe static std.PlainMapTreeBase* ConstructContainer(std.PlainMapTreeBase* b, std.PlainMapLess _Parg)
	{
		Module1.ConstructContainerBase((std._Container_base12*)b);
		return b;
	}

	internal unsafe static uint MaxSize(std.yz* b)
	{
		return 1073741823u;
	}

	/// <summary>
	/// Same as the other tree bases: the comparator is not stored and only the container base is
	/// initialised.
	/// </summary>
	internal unsafe static std.StringSetTreeBase* ConstructContainer(std.StringSetTreeBase* b, std.CStringLess _Parg)
	{
		Module1.ConstructContainerBase((std._Container_base12*)b);
		return b;
	}

	internal unsafe static std.StringSetNod._Node* GetIteratorNode(std.StringSetIteratorBase* b)
	{
		// Reads the node pointer at offset 8 of the iterator base.
		return (std.StringSetNod._Node*)(*(int*)((nint)b + 8));
	}

	/// <summary>
	/// Uses the same walk as the PlainMap overload, with the nil flag at offset 37. Each node's
	/// value at offset 12 is passed to DestroyValue before the node memory is released.
	/// </summary>
	internal unsafe static void EraseSubtree(std.StringMapTree* b, std.StringMapNod._Node* _Rootnode)
	{
		std.StringMapNod._Node* node = _Rootnode;
		if (*(sbyte*)((nint)_Rootnode + 37) == 0)
		{
			// The address b + 17 is computed once and passed as the allocator argument to every
			// DestroyValue call.
			std.StringMapTree* allocator = (std.StringMapTree*)((nint)b + 17);
			do
			{
				EraseSubtree(b, (std.StringMapNod._Node*)(*(int*)((nint)node + 8)));
				node = (std.StringMapNod._Node*)(*(int*)node);
				// The value is destroyed before delete, because after delete the node and the
				// value inside it are gone.
				DestroyValue((std.StringMapValueAllocator*)allocator, (std.StringMapValue*)((nint)_Rootnode + 12));
				delete((void*)_Rootnode);
				_Rootnode = node;
			}
			while (*(sbyte*)((nint)node + 37) == 0);
		}
	}

	internal unsafe static std.StringMapNod._Node** GetRightmost(std.StringMapTree* b)
	{
		return (std.StringMapNod._Node**)(*(int*)((nint)b + 8) + 8);
	}

	internal unsafe static std.StringMapTreeBase* ConstructContainer(std.StringMapTreeBase* b, std.CStringLess _Parg)
	{
		Module1.ConstructContainerBase((std._Container_base12*)b);
		return b;
	}

	internal unsafe static uint MaxSize(std.zj* b)
	{
		return 1073741823u;
	}

	/// <summary>
	/// Uses the same walk as the StringMap overload, but reads the nil flag at offset 21, matching
	/// this node layout.
	/// </summary>
	internal unsafe static void EraseSubtree(std.StringPairMapTree* b, std.StringPairMapNod._Node* _Rootnode)
	{
		std.StringPairMapNod._Node* node = _Rootnode;
		if (*(sbyte*)((nint)_Rootnode + 21) == 0)
		{
			std.StringPairMapTree* allocator = (std.StringPairMapTree*)((nint)b + 17);
			do
			{
				EraseSubtree(b, (std.StringPairMapNod._Node*)(*(int*)((nint)node + 8)));
				node = (std.StringPairMapNod._Node*)(*(int*)node);
				// The value at offset 12 is destroyed first, then the node memory is freed.
				DestroyValue((std.StringPairMapValueAllocator*)allocator, (std.StringPairMapValue*)((nint)_Rootnode + 12));
				delete((void*)_Rootnode);
				_Rootnode = node;
			}
			while (*(sbyte*)((nint)node + 21) == 0);
		}
	}

	internal unsafe static std.StringPairMapNod._Node** GetRightmost(std.StringPairMapTree* b)
	{
		return (std.StringPairMapNod._Node**)(*(int*)((nint)b + 8) + 8);
	}

	internal unsafe static std.StringPairMapTreeBase* ConstructContainer(std.StringPairMapTreeBase* b, std.CStringLess _Parg)
	{
		Module1.ConstructContainerBase((std._Container_base12*)b);
		return b;
	}

	internal unsafe static uint MaxSize(std.zp* b)
	{
		return 1073741823u;
	}

	internal unsafe static uint MaxSize(std.zv* b)
	{
		return 1073741823u;
	}

	internal unsafe static uint MaxSize(std.zz* b)
	{
		return 178956970u;
	}

	internal unsafe static uint MaxSize(std.aad* b)
	{
		return 1073741823u;
	}

	/// <summary>
	/// Uses the same walk as the PlainMap overload. The nil flag is at offset 17 and no value
	/// destructor is called.
	/// </summary>
	internal unsafe static void EraseSubtree(std.PlainSetTree* b, std.PlainSetNod._Node* _Rootnode)
	{
		std.PlainSetNod._Node* node = _Rootnode;
		if (*(sbyte*)((nint)_Rootnode + 17) == 0)
		{
			do
			{
				// The right subtree goes first, while this node's right link can still be read.
				EraseSubtree(b, (std.PlainSetNod._Node*)(*(int*)((nint)node + 8)));
				// The left link is saved before the node is deleted.
				node = (std.PlainSetNod._Node*)(*(int*)node);
				delete((void*)_Rootnode);
				_Rootnode = node;
			}
			while (*(sbyte*)((nint)node + 17) == 0);
		}
	}

	internal unsafe static std.PlainSetNod._Node** GetRightmost(std.PlainSetTree* b)
	{
		return (std.PlainSetNod._Node**)(*(int*)((nint)b + 8) + 8);
	}

	/// <summary>
	/// Returns the address of the head node's parent slot, which stores the root.
	/// </summary>
	internal unsafe static std.PlainSetNod._Node** GetRoot(std.PlainSetTree* b)
	{
		return (std.PlainSetNod._Node**)(*(int*)((nint)b + 8) + 4);
	}

	/// <summary>
	/// The comparator is not stored; only the container base is initialised.
	/// </summary>
	internal unsafe static std.PlainSetTreeBase* ConstructContainer(std.PlainSetTreeBase* b, std.PlainSetLess _Parg)
	{
		Module1.ConstructContainerBase((std._Container_base12*)b);
		return b;
	}

	internal unsafe static std.PlainSetNod._Node* GetIteratorNode(std.PlainSetIteratorBase* b)
	{
		// Reads the node pointer held at offset 8 of the iterator base.
		return (std.PlainSetNod._Node*)(*(int*)((nint)b + 8));
	}

	internal unsafe static std.aay* ConstructIterator(std.aay* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		return b;
	}

	internal unsafe static std.aaz* ConstructIterator(std.aaz* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		return b;
	}

	internal unsafe static std.abb* ConstructIterator(std.abb* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		return b;
	}

	internal unsafe static std.abc* ConstructIterator(std.abc* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		return b;
	}
}
