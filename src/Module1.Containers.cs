using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Capacity to grow to for a container of 168-byte elements, given the requested element count.
	/// </summary>
	internal unsafe static uint GrowTo(std.wq* b, uint _Count)
	{
		uint grown;
		// Capacity in elements is the byte span from the storage start at offset 4 to the storage
		// end at offset 12, divided by the 168-byte element size.
		uint size = (uint)((*(int*)((nint)b + 12) - *(int*)((nint)b + 4)) / 168);
		uint half = size / 2;
		// Written as a subtraction so the check cannot overflow. 25565281 elements of 168 bytes is
		// 4294967208 bytes, the most that fits in 32 bits. If growing by half would pass that cap,
		// the grown value drops to 0 and the requested count is used instead.
		if (25565281u - half < size)
		{
			grown = 0u;
		}
		else
		{
			// Capacity grows by half, for example 10 becomes 15. A capacity of 0 or 1 stays the
			// same because the half rounds down, so the requested count decides.
			grown = half + size;
		}
		uint result = grown;
		// The result is never less than the requested count, so a larger request always wins over
		// geometric growth.
		if (grown < _Count)
		{
			result = _Count;
		}
		return result;
	}

	internal unsafe static void Deallocate(std.ys* b, _playfile_t* _Ptr, uint _Unnamed_parameter2)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static std.acv._Node** GetNextNode(std.acv._Node* _Pnode)
	{
		return (std.acv._Node**)_Pnode;
	}

	internal unsafe static std.acv._Node** GetPrevNode(std.acv._Node* _Pnode)
	{
		return (std.acv._Node**)((nint)_Pnode + 4);
	}

	internal unsafe static void Deallocate(std.yv* b, _time_record* _Ptr, uint _Unnamed_parameter2)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static void Deallocate(std.acw* b, std.acv._Node* _Ptr, uint _Unnamed_parameter2)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static std.acv._Node* Allocate(std.acw* b, uint _Count)
	{
		return AllocateTimeRecordListNodes(_Count, 0);
	}

	internal unsafe static sbyte* GetNodeIsNil(std.abo._Node* _Pnode)
	{
		return (sbyte*)((nint)_Pnode + 21);
	}

	internal unsafe static std.abo._Node** GetLeftNode(std.abo._Node* _Pnode)
	{
		return (std.abo._Node**)_Pnode;
	}

	internal unsafe static std.yf* GetNodeValue(std.abo._Node* _Pnode)
	{
		return (std.yf*)((nint)_Pnode + 12);
	}

	[SpecialName]
	internal unsafe static std.abk* ConstructAllocator(std.abk* b, std.abk* h)
	{
		return b;
	}

	internal unsafe static void Deallocate(std.acx* b, std.abo._Node* _Ptr, uint _Unnamed_parameter2)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static std.acy._Node** GetNextNode(std.acy._Node* _Pnode)
	{
		return (std.acy._Node**)_Pnode;
	}

	internal unsafe static std.acy._Node** GetPrevNode(std.acy._Node* _Pnode)
	{
		return (std.acy._Node**)((nint)_Pnode + 4);
	}

	internal unsafe static void Deallocate(std.acz* b, std.acy._Node* _Ptr, uint _Unnamed_parameter2)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static std.acy._Node* Allocate(std.acz* b, uint _Count)
	{
		return AllocateMetadataHeaderListNodes(_Count, 0);
	}

	internal unsafe static sbyte* GetNodeIsNil(std.abr._Node* _Pnode)
	{
		return (sbyte*)((nint)_Pnode + 17);
	}

	internal unsafe static std.abr._Node** GetLeftNode(std.abr._Node* _Pnode)
	{
		return (std.abr._Node**)_Pnode;
	}

	internal unsafe static std.abr._Node** GetParentNode(std.abr._Node* _Pnode)
	{
		return (std.abr._Node**)((nint)_Pnode + 4);
	}

	internal unsafe static std.abr._Node** GetRightNode(std.abr._Node* _Pnode)
	{
		return (std.abr._Node**)((nint)_Pnode + 8);
	}

	internal unsafe static void Deallocate(std.ada* b, std.abr._Node* _Ptr, uint _Unnamed_parameter2)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static std.abx._Node** GetLeftNode(std.abx._Node* _Pnode)
	{
		return (std.abx._Node**)_Pnode;
	}

	internal unsafe static std.xt* GetNodeValue(std.abx._Node* _Pnode)
	{
		return (std.xt*)((nint)_Pnode + 12);
	}

	[SpecialName]
	internal unsafe static std.abt* ConstructAllocator(std.abt* b, std.abt* h)
	{
		return b;
	}

	internal unsafe static void Deallocate(std.adb* b, std.abx._Node* _Ptr, uint _Unnamed_parameter2)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static std.uy* ConstructIterator(std.uy* b, std.abx._Node* _Pnode, std.aby* _Plist)
	{
		ConstructIterator((std.uz*)b, _Pnode, _Plist);
		return b;
	}

	internal unsafe static uint GetCapacity(std.xu* b)
	{
		return (uint)((*(int*)((nint)b + 12) - *(int*)((nint)b + 4)) / 192);
	}

	internal unsafe static uint MaxSize(std.xu* b)
	{
		return 22369621u;
	}

	internal unsafe static void DestroyRange(std.xu* b, _timefile_t* _First, _timefile_t* _Last)
	{
	}

	/// <summary>
	/// Same growth rule as for 168-byte elements, but for 192-byte elements. 22369621 times 192 is
	/// 4294967232 bytes, the largest count that fits in 32 bits.
	/// </summary>
	internal unsafe static uint GrowTo(std.xu* b, uint _Count)
	{
		uint grown;
		uint size = (uint)((*(int*)((nint)b + 12) - *(int*)((nint)b + 4)) / 192);
		uint half = size / 2;
		// Overflow-free cap check. On overflow the grown value becomes 0, so the requested count
		// is returned.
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

	internal unsafe static void Deallocate(std.zg* b, _timefile_t* _Ptr, uint _Unnamed_parameter2)
	{
		Module1.delete(_Ptr);
	}

	/// <summary>
	/// Runs the compatibility check on both iterators first, then orders them by the unsigned
	/// position stored at offset 8.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorLess(std.vc* b, std.vc* _Right)
	{
		CheckCompatible(b, _Right);
		return (uint)(*(int*)((nint)b + 8)) < (uint)(*(int*)((nint)_Right + 8));
	}

	internal unsafe static std.adc._Node** GetNextNode(std.adc._Node* _Pnode)
	{
		return (std.adc._Node**)_Pnode;
	}

	internal unsafe static std.adc._Node** GetPrevNode(std.adc._Node* _Pnode)
	{
		return (std.adc._Node**)((nint)_Pnode + 4);
	}

	internal unsafe static void Deallocate(std.ade* b, std.adc._Node* _Ptr, uint _Unnamed_parameter2)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static std.adc._Node* Allocate(std.ade* b, uint _Count)
	{
		return AllocateIntListNodes(_Count, 0);
	}

	internal unsafe static std.acf._Node** GetLeftNode(std.acf._Node* _Pnode)
	{
		return (std.acf._Node**)_Pnode;
	}

	internal unsafe static std.xx* GetNodeValue(std.acf._Node* _Pnode)
	{
		return (std.xx*)((nint)_Pnode + 12);
	}

	[SpecialName]
	internal unsafe static std.acb* ConstructAllocator(std.acb* b, std.acb* h)
	{
		return b;
	}

	internal unsafe static void Deallocate(std.adf* b, std.acf._Node* _Ptr, uint _Unnamed_parameter2)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static std.vi* ConstructIterator(std.vi* b, std.acf._Node* _Pnode, std.acg* _Plist)
	{
		ConstructIterator((std.vl*)b, _Pnode, _Plist);
		return b;
	}

	internal unsafe static std.adg._Node** GetNextNode(std.adg._Node* _Pnode)
	{
		return (std.adg._Node**)_Pnode;
	}

	internal unsafe static std.adg._Node** GetPrevNode(std.adg._Node* _Pnode)
	{
		return (std.adg._Node**)((nint)_Pnode + 4);
	}

	internal unsafe static void Deallocate(std.adh* b, std.adg._Node* _Ptr, uint _Unnamed_parameter2)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static std.adg._Node* Allocate(std.adh* b, uint _Count)
	{
		return AllocateThumbnailListNodes(_Count, 0);
	}

	internal unsafe static std.acj._Node** GetPrevNode(std.acj._Node* _Pnode)
	{
		return (std.acj._Node**)((nint)_Pnode + 4);
	}

	internal unsafe static _camdatarem_info_t** GetNodeValue(std.acj._Node* _Pnode)
	{
		return (_camdatarem_info_t**)((nint)_Pnode + 8);
	}

	internal unsafe static std.acj._Node* Allocate(std.ack* b, uint _Count)
	{
		return AllocateCamDataRemListNodes(_Count, 0);
	}

	internal unsafe static std.vq* ConstructIterator(std.vq* b, std.acj._Node* _Pnode, std.aci* _Plist)
	{
		ConstructIterator((std.vr*)b, _Pnode, _Plist);
		return b;
	}

	internal unsafe static std.acj._Node* GetIteratorNode(std.vr* b)
	{
		return (std.acj._Node*)(*(int*)((nint)b + 8));
	}

	internal unsafe static std.vv* ConstructIterator(std.vv* b, std.abf._Node* _Pnode, std.abg* _Plist)
	{
		ConstructIterator((std.vw*)b, _Pnode, _Plist);
		return b;
	}

	internal unsafe static _bookmark_info* GetNodeValue(std.acl._Node* _Pnode)
	{
		return (_bookmark_info*)((nint)_Pnode + 8);
	}

	internal unsafe static std.acl._Node* Allocate(std.acn* b, uint _Count)
	{
		return AllocateBookmarkListNodes(_Count, 0);
	}

	internal unsafe static std.vz* ConstructIterator(std.vz* b, std.acl._Node* _Pnode, std.acm* _Plist)
	{
		ConstructIterator((std.wa*)b, _Pnode, _Plist);
		return b;
	}

	internal unsafe static std.adi._Node** GetNextNode(std.adi._Node* _Pnode)
	{
		return (std.adi._Node**)_Pnode;
	}

	internal unsafe static std.adi._Node** GetPrevNode(std.adi._Node* _Pnode)
	{
		return (std.adi._Node**)((nint)_Pnode + 4);
	}

	internal unsafe static void Deallocate(std.adj* b, std.adi._Node* _Ptr, uint _Unnamed_parameter2)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static std.adi._Node* Allocate(std.adj* b, uint _Count)
	{
		return AllocateTimeRecReqListNodes(_Count, 0);
	}

	/// <summary>
	/// Appends one 24-byte record. Offset 4 is the first element, offset 8 is the end of the used
	/// elements, and offset 12 is the end of storage. The value may point into this same vector, so
	/// it is handled as an index rather than a pointer.
	/// </summary>
	internal unsafe static void PushBackB(std.wj* b, _time_record* _Val)
	{
		uint last = (uint)(*(int*)((nint)b + 8));
		// True only when the value's address lies inside the used range from first up to, but not
		// including, last.
		bool inside = !((nuint)(nint)_Val >= last) && !((uint)(*(int*)((nint)b + 4)) > (nuint)(nint)_Val);
		if (inside)
		{
			// The index is taken before any growth. Growing may move the storage, and an address
			// taken from the old block would then be stale.
			uint index = (uint)(int)(((nint)_Val - *(int*)((nint)b + 4)) / 24);
			// When full, room for one more element is made before the record is built at the end.
			if ((int)last == *(int*)((nint)b + 12))
			{
				Reserve(b, 1u);
			}
			// The end is reread because growth may have moved the storage.
			uint end = (uint)(*(int*)((nint)b + 8));
			OrphanRange(b, end, end);
			// The source is rebuilt from the saved index against the current base, for example
			// index 2 gives first plus 48. Only then is the record copied into the end slot.
			ConstructValue((std.yv*)((nint)b + 16), (_time_record*)(*(int*)((nint)b + 8)), (_time_record*)((int)(index * 24u) + *(int*)((nint)b + 4)));
			*(int*)((nint)b + 8) = *(int*)((nint)b + 8) + 24;
		}
		else
		{
			// The value is outside the vector, so its address stays valid after growth and is used
			// directly.
			if ((int)last == *(int*)((nint)b + 12))
			{
				Reserve(b, 1u);
			}
			uint end = (uint)(*(int*)((nint)b + 8));
			OrphanRange(b, end, end);
			// The end is advanced by one 24-byte record only after the record has been built.
			ConstructValue((std.yv*)((nint)b + 16), (_time_record*)(*(int*)((nint)b + 8)), _Val);
			*(int*)((nint)b + 8) = *(int*)((nint)b + 8) + 24;
		}
	}

	internal unsafe static uint GetCapacity(std.wj* b)
	{
		// Capacity in 24-byte records.
		return (uint)((*(int*)((nint)b + 12) - *(int*)((nint)b + 4)) / 24);
	}

	internal unsafe static uint MaxSize(std.wj* b)
	{
		// 178956970 records of 24 bytes is 4294967280 bytes, the largest count that fits in 32
		// bits.
		return 178956970u;
	}

	internal unsafe static std.yv* GetAllocator(std.wj* b, std.yv* h)
	{
		return h;
	}

	internal unsafe static void DestroyRange(std.wj* b, _time_record* _First, _time_record* _Last)
	{
	}

	/// <summary>
	/// Same growth rule as above for 24-byte records. The result is at least the requested count,
	/// and the requested count is used when growing by half would pass the cap.
	/// </summary>
	internal unsafe static uint GrowTo(std.wj* b, uint _Count)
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

	internal unsafe static uint GetCapacity(std.wk* b)
	{
		// Capacity in 4-byte elements: the byte span shifted right by 2.
		return (uint)(*(int*)((nint)b + 12) - *(int*)((nint)b + 4) >> 2);
	}

	internal unsafe static uint MaxSize(std.wk* b)
	{
		return 1073741823u;
	}

	internal unsafe static void DestroyRange(std.wk* b, uint* _First, uint* _Last)
	{
	}

	/// <summary>
	/// Growth rule for 4-byte elements. 1073741823 times 4 is 4294967292 bytes, the 32-bit limit.
	/// </summary>
	internal unsafe static uint GrowTo(std.wk* b, uint _Count)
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

	internal unsafe static void Deallocate(std.aal* b, uint* _Ptr, uint _Unnamed_parameter2)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static sbyte* GetNodeIsNil(std.acr._Node* _Pnode)
	{
		return (sbyte*)((nint)_Pnode + 17);
	}

	internal unsafe static std.acr._Node** GetLeftNode(std.acr._Node* _Pnode)
	{
		return (std.acr._Node**)_Pnode;
	}

	internal unsafe static void Deallocate(std.adk* b, std.acr._Node* _Ptr, uint _Unnamed_parameter2)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static std.wn* ConstructIterator(std.wn* b, std.abo._Node* _Pnode, std.abp* _Plist)
	{
		ConstructIterator((std.wo*)b, _Pnode, _Plist);
		return b;
	}

	/// <summary>
	/// Stores the two values in order into the words at offsets 0 and 4, then returns the
	/// destination.
	/// </summary>
	internal unsafe static std.adl* ConstructPair(std.adl* b, int* _Val1, int* _Val2)
	{
		*(int*)b = *(int*)_Val1;
		*(int*)((nint)b + 4) = *(int*)_Val2;
		return b;
	}

	/// <summary>
	/// Inequality of two iterators by the position stored at offset 8, after the same compatibility
	/// check.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorsDiffer(std.ws* b, std.ws* _Right)
	{
		CheckCompatible(b, _Right);
		return *(int*)((nint)b + 8) != *(int*)((nint)_Right + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorLess(std.ws* b, std.ws* _Right)
	{
		CheckCompatible(b, _Right);
		return (uint)(*(int*)((nint)b + 8)) < (uint)(*(int*)((nint)_Right + 8));
	}

	internal unsafe static std.jl* ConstructIterator(std.jl* b, sbyte* _Parg, std._Container_base12* _Pstring)
	{
		ConstructIterator((std.jm*)b, _Parg, _Pstring);
		return b;
	}

	internal unsafe static std.yk* ConstructIterator(std.yk* b, std.act._Node* _Pnode, std.abe* _Plist)
	{
		ConstructIterator((std.aap*)b, _Pnode, _Plist);
		return b;
	}

	internal unsafe static std.act._Node* GetIteratorNode(std.aap* b)
	{
		return (std.act._Node*)(*(int*)((nint)b + 8));
	}

	internal unsafe static std.zd* ConstructIterator(std.zd* b, std.acy._Node* _Pnode, std.abq* _Plist)
	{
		ConstructIterator((std.aaq*)b, _Pnode, _Plist);
		return b;
	}

	internal unsafe static std.acy._Node* GetIteratorNode(std.aaq* b)
	{
		return (std.acy._Node*)(*(int*)((nint)b + 8));
	}

	internal unsafe static std.zn* ConstructIterator(std.zn* b, std.adc._Node* _Pnode, std.aca* _Plist)
	{
		ConstructIterator((std.aat*)b, _Pnode, _Plist);
		return b;
	}

	internal unsafe static std.adc._Node* GetIteratorNode(std.aat* b)
	{
		return (std.adc._Node*)(*(int*)((nint)b + 8));
	}

	internal unsafe static std.zt* ConstructIterator(std.zt* b, std.adg._Node* _Pnode, std.ach* _Plist)
	{
		ConstructIterator((std.aav*)b, _Pnode, _Plist);
		return b;
	}

	internal unsafe static std.adg._Node* GetIteratorNode(std.aav* b)
	{
		return (std.adg._Node*)(*(int*)((nint)b + 8));
	}

	internal unsafe static std.aah* ConstructIterator(std.aah* b, std.adi._Node* _Pnode, std.aco* _Plist)
	{
		ConstructIterator((std.aaw*)b, _Pnode, _Plist);
		return b;
	}

	internal unsafe static std.adi._Node* GetIteratorNode(std.aaw* b)
	{
		return (std.adi._Node*)(*(int*)((nint)b + 8));
	}

	internal unsafe static std.aaj* ConstructIterator(std.aaj* b, _time_record* _Parg, std._Container_base12* _Pvector)
	{
		ConstructIterator((std.aak*)b, _Parg, _Pvector);
		return b;
	}

	internal unsafe static _time_record* DereferenceIterator(std.aaj* b)
	{
		return DereferenceIterator((std.aak*)b);
	}

	internal unsafe static std.aaj* IncrementIterator(std.aaj* b)
	{
		IncrementIterator((std.aak*)b);
		return b;
	}

	/// <summary>
	/// Inequality by the position at offset 8, after the iterator check.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorsDiffer(std.aak* b, std.aak* _Right)
	{
		CheckCompatible(b, _Right);
		return *(int*)((nint)b + 8) != *(int*)((nint)_Right + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorLess(std.aak* b, std.aak* _Right)
	{
		CheckCompatible(b, _Right);
		return (uint)(*(int*)((nint)b + 8)) < (uint)(*(int*)((nint)_Right + 8));
	}

	internal unsafe static void DestroyContainer(std.adm* b)
	{
		Module1.DestroyContainerBase((std._Container_base12*)b);
	}

	internal unsafe static void DestroyContainer(std.adn* b)
	{
		Module1.DestroyContainerBase((std._Container_base12*)b);
	}

	internal unsafe static void DestroyContainer(std.ado* b)
	{
		Module1.DestroyContainerBase((std._Container_base12*)b);
	}

	/// <summary>
	/// Zeroes both words of the two-word object so it starts with no pointers set.
	/// </summary>
	internal unsafe static std.va* ConstructIterator(std.va* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		return b;
	}

	internal unsafe static void DestroyContainer(std.adp* b)
	{
		Module1.DestroyContainerBase((std._Container_base12*)b);
	}

	internal unsafe static void DestroyContainer(std.adq* b)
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

	internal unsafe static _networkdrive_t** GetNodeValue(std.act._Node* _Pnode)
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

	internal unsafe static _playfile_t* Allocate(std.ys* b, uint _Count)
	{
		return AllocatePlayFiles(_Count, 0);
	}

	internal unsafe static uint MaxSize(std.ys* b)
	{
		return 25565281u;
	}

	internal unsafe static _time_record* Allocate(std.yv* b, uint _Count)
	{
		return AllocateTimeRecords(_Count, 0);
	}

	internal unsafe static uint MaxSize(std.yv* b)
	{
		return 178956970u;
	}

	/// <summary>
	/// The container's head node pointer is at offset 8. This returns the address of the link field
	/// at offset 4 of that head.
	/// </summary>
	internal unsafe static std.abo._Node** GetRoot(std.wx* b)
	{
		return (std.abo._Node**)(*(int*)((nint)b + 8) + 4);
	}

	internal unsafe static sbyte* GetNodeColor(std.abo._Node* _Pnode)
	{
		return (sbyte*)((nint)_Pnode + 20);
	}

	internal unsafe static std.abo._Node** GetParentNode(std.abo._Node* _Pnode)
	{
		return (std.abo._Node**)((nint)_Pnode + 4);
	}

	internal unsafe static std.abo._Node** GetRightNode(std.abo._Node* _Pnode)
	{
		return (std.abo._Node**)((nint)_Pnode + 8);
	}

	internal unsafe static std.abo._Node* Allocate(std.acx* b, uint _Count)
	{
		return AllocatePlainMapNodes(_Count, 0);
	}

	internal unsafe static uint MaxSize(std.wy* b)
	{
		return 1073741823u;
	}

	internal unsafe static MEDIA_METADATA_HEADER** GetNodeValue(std.acy._Node* _Pnode)
	{
		return (MEDIA_METADATA_HEADER**)((nint)_Pnode + 8);
	}

	internal unsafe static std.ur* Assign(std.ur* b, std.ur* _Right)
	{
		Assign((std.xr*)b, (std.xr*)_Right);
		return b;
	}

	internal unsafe static uint GetSize(std.xr* b)
	{
		return *(uint*)((nint)b + 12);
	}

	internal unsafe static sbyte* GetNodeColor(std.abr._Node* _Pnode)
	{
		return (sbyte*)((nint)_Pnode + 16);
	}

	internal unsafe static std.abr._Node* Allocate(std.ada* b, uint _Count)
	{
		return AllocateStringSetNodes(_Count, 0);
	}

	internal unsafe static std.abx._Node** GetRoot(std.xs* b)
	{
		return (std.abx._Node**)(*(int*)((nint)b + 8) + 4);
	}

	internal unsafe static sbyte* GetNodeColor(std.abx._Node* _Pnode)
	{
		return (sbyte*)((nint)_Pnode + 36);
	}

	internal unsafe static sbyte* GetNodeIsNil(std.abx._Node* _Pnode)
	{
		return (sbyte*)((nint)_Pnode + 37);
	}

	internal unsafe static std.abx._Node** GetParentNode(std.abx._Node* _Pnode)
	{
		return (std.abx._Node**)((nint)_Pnode + 4);
	}

	internal unsafe static std.abx._Node** GetRightNode(std.abx._Node* _Pnode)
	{
		return (std.abx._Node**)((nint)_Pnode + 8);
	}

	internal unsafe static std.abx._Node* Allocate(std.adb* b, uint _Count)
	{
		return AllocateStringMapNodes(_Count, 0);
	}

	internal unsafe static _timefile_t* Allocate(std.zg* b, uint _Count)
	{
		return AllocateTimeFiles(_Count, 0);
	}

	internal unsafe static uint MaxSize(std.zg* b)
	{
		return 22369621u;
	}

	internal unsafe static uint MaxSize(std.xv* b)
	{
		return 1073741823u;
	}

	internal unsafe static int* GetNodeValue(std.adc._Node* _Pnode)
	{
		return (int*)((nint)_Pnode + 8);
	}

	internal unsafe static std.acf._Node** GetRoot(std.xw* b)
	{
		return (std.acf._Node**)(*(int*)((nint)b + 8) + 4);
	}

	internal unsafe static sbyte* GetNodeColor(std.acf._Node* _Pnode)
	{
		return (sbyte*)((nint)_Pnode + 20);
	}

	internal unsafe static sbyte* GetNodeIsNil(std.acf._Node* _Pnode)
	{
		return (sbyte*)((nint)_Pnode + 21);
	}

	internal unsafe static std.acf._Node** GetParentNode(std.acf._Node* _Pnode)
	{
		return (std.acf._Node**)((nint)_Pnode + 4);
	}

	internal unsafe static std.acf._Node** GetRightNode(std.acf._Node* _Pnode)
	{
		return (std.acf._Node**)((nint)_Pnode + 8);
	}

	internal unsafe static std.acf._Node* Allocate(std.adf* b, uint _Count)
	{
		return AllocateStringPairMapNodes(_Count, 0);
	}

	internal unsafe static uint MaxSize(std.xy* b)
	{
		return 1073741823u;
	}

	internal unsafe static _thumbnail_info_t** GetNodeValue(std.adg._Node* _Pnode)
	{
		return (_thumbnail_info_t**)((nint)_Pnode + 8);
	}

	internal unsafe static uint MaxSize(std.xz* b)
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

	internal unsafe static _timerec_req_t** GetNodeValue(std.adi._Node* _Pnode)
	{
		return (_timerec_req_t**)((nint)_Pnode + 8);
	}

	internal unsafe static uint* Allocate(std.aal* b, uint _Count)
	{
		return AllocateUInts(_Count, 0);
	}

	internal unsafe static uint MaxSize(std.aal* b)
	{
		return 1073741823u;
	}

	internal unsafe static sbyte* GetNodeColor(std.acr._Node* _Pnode)
	{
		return (sbyte*)((nint)_Pnode + 16);
	}

	internal unsafe static std.acr._Node** GetParentNode(std.acr._Node* _Pnode)
	{
		return (std.acr._Node**)((nint)_Pnode + 4);
	}

	internal unsafe static std.acr._Node** GetRightNode(std.acr._Node* _Pnode)
	{
		return (std.acr._Node**)((nint)_Pnode + 8);
	}

	internal unsafe static std.acr._Node* Allocate(std.adk* b, uint _Count)
	{
		return AllocatePlainSetNodes(_Count, 0);
	}

	/// <summary>
	/// Equality by the position stored at offset 8, after the compatibility check.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorsEqual(std.ws* b, std.ws* _Right)
	{
		CheckCompatible(b, _Right);
		return *(int*)((nint)b + 8) == *(int*)((nint)_Right + 8);
	}

	internal unsafe static std.yl* ConstructIterator(std.yl* b, std.act._Node* _Pnode, std.abe* _Plist)
	{
		ConstructIterator((std.aap*)b, _Pnode, _Plist);
		return b;
	}

	internal unsafe static std.ze* ConstructIterator(std.ze* b, std.acy._Node* _Pnode, std.abq* _Plist)
	{
		ConstructIterator((std.aaq*)b, _Pnode, _Plist);
		return b;
	}

	internal unsafe static std.zo* ConstructIterator(std.zo* b, std.adc._Node* _Pnode, std.aca* _Plist)
	{
		ConstructIterator((std.aat*)b, _Pnode, _Plist);
		return b;
	}

	internal unsafe static std.zu* ConstructIterator(std.zu* b, std.adg._Node* _Pnode, std.ach* _Plist)
	{
		ConstructIterator((std.aav*)b, _Pnode, _Plist);
		return b;
	}

	internal unsafe static std.aai* ConstructIterator(std.aai* b, std.adi._Node* _Pnode, std.aco* _Plist)
	{
		ConstructIterator((std.aaw*)b, _Pnode, _Plist);
		return b;
	}

	/// <summary>
	/// Equality by the position at offset 8, after the iterator check.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorsEqual(std.aak* b, std.aak* _Right)
	{
		CheckCompatible(b, _Right);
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

	internal unsafe static uint MaxSize(std.ke* b)
	{
		return 1073741823u;
	}

	internal unsafe static uint MaxSize(std.yo* b)
	{
		return 1073741823u;
	}

	/// <summary>
	/// Frees a whole subtree. It recurses into the child at offset 8 and loops down the child at
	/// offset 0, so recursion depth follows only one side of the tree. It stops at any node whose
	/// byte at offset 21 is nonzero, which marks the sentinel, and the sentinel itself is never
	/// freed.
	/// </summary>
	internal unsafe static void EraseSubtree(std.wx* b, std.abo._Node* _Rootnode)
	{
		std.abo._Node* node = _Rootnode;
		if (*(sbyte*)((nint)_Rootnode + 21) == 0)
		{
			do
			{
				EraseSubtree(b, (std.abo._Node*)(*(int*)((nint)node + 8)));
				// The next node is read before the current node is deleted, because the link
				// cannot be read after the free.
				node = (std.abo._Node*)(*(int*)node);
				delete((void*)_Rootnode);
				_Rootnode = node;
			}
			while (*(sbyte*)((nint)node + 21) == 0);
		}
	}

	/// <summary>
	/// Returns the address of the link field at offset 8 of the head node.
	/// </summary>
	internal unsafe static std.abo._Node** GetRightmost(std.wx* b)
	{
		return (std.abo._Node**)(*(int*)((nint)b + 8) + 8);
	}

	internal unsafe static std.adm* ConstructContainer(std.adm* b, std.ty _Parg)
	{
		Module1.ConstructContainerBase((std._Container_base12*)b);
		return b;
	}

	internal unsafe static uint MaxSize(std.yz* b)
	{
		return 1073741823u;
	}

	internal unsafe static std.adn* ConstructContainer(std.adn* b, std.ql _Parg)
	{
		Module1.ConstructContainerBase((std._Container_base12*)b);
		return b;
	}

	internal unsafe static std.abr._Node* GetIteratorNode(std.uv* b)
	{
		return (std.abr._Node*)(*(int*)((nint)b + 8));
	}

	/// <summary>
	/// The same subtree teardown, except that the stored value at offset 12 is destroyed before its
	/// node memory is released. The sentinel flag here is at offset 37.
	/// </summary>
	internal unsafe static void EraseSubtree(std.xs* b, std.abx._Node* _Rootnode)
	{
		std.abx._Node* node = _Rootnode;
		if (*(sbyte*)((nint)_Rootnode + 37) == 0)
		{
			// Offset 17 inside the container is passed as the allocator used to destroy each
			// value.
			std.xs* allocator = (std.xs*)((nint)b + 17);
			do
			{
				EraseSubtree(b, (std.abx._Node*)(*(int*)((nint)node + 8)));
				node = (std.abx._Node*)(*(int*)node);
				// Order matters: the next link is read first, then the value is destroyed, then
				// the node is freed.
				DestroyValue((std.abt*)allocator, (std.xt*)((nint)_Rootnode + 12));
				delete((void*)_Rootnode);
				_Rootnode = node;
			}
			while (*(sbyte*)((nint)node + 37) == 0);
		}
	}

	internal unsafe static std.abx._Node** GetRightmost(std.xs* b)
	{
		return (std.abx._Node**)(*(int*)((nint)b + 8) + 8);
	}

	internal unsafe static std.ado* ConstructContainer(std.ado* b, std.ql _Parg)
	{
		Module1.ConstructContainerBase((std._Container_base12*)b);
		return b;
	}

	internal unsafe static uint MaxSize(std.zj* b)
	{
		return 1073741823u;
	}

	/// <summary>
	/// Subtree teardown that destroys the value at offset 12 before freeing each node. The sentinel
	/// flag is at offset 21.
	/// </summary>
	internal unsafe static void EraseSubtree(std.xw* b, std.acf._Node* _Rootnode)
	{
		std.acf._Node* node = _Rootnode;
		if (*(sbyte*)((nint)_Rootnode + 21) == 0)
		{
			std.xw* allocator = (std.xw*)((nint)b + 17);
			do
			{
				EraseSubtree(b, (std.acf._Node*)(*(int*)((nint)node + 8)));
				node = (std.acf._Node*)(*(int*)node);
				DestroyValue((std.acb*)allocator, (std.xx*)((nint)_Rootnode + 12));
				delete((void*)_Rootnode);
				_Rootnode = node;
			}
			while (*(sbyte*)((nint)node + 21) == 0);
		}
	}

	internal unsafe static std.acf._Node** GetRightmost(std.xw* b)
	{
		return (std.acf._Node**)(*(int*)((nint)b + 8) + 8);
	}

	internal unsafe static std.adp* ConstructContainer(std.adp* b, std.ql _Parg)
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
	/// Subtree teardown with no value destruction. The sentinel flag is at offset 17.
	/// </summary>
	internal unsafe static void EraseSubtree(std.ye* b, std.acr._Node* _Rootnode)
	{
		std.acr._Node* node = _Rootnode;
		if (*(sbyte*)((nint)_Rootnode + 17) == 0)
		{
			do
			{
				EraseSubtree(b, (std.acr._Node*)(*(int*)((nint)node + 8)));
				node = (std.acr._Node*)(*(int*)node);
				delete((void*)_Rootnode);
				_Rootnode = node;
			}
			while (*(sbyte*)((nint)node + 17) == 0);
		}
	}

	internal unsafe static std.acr._Node** GetRightmost(std.ye* b)
	{
		return (std.acr._Node**)(*(int*)((nint)b + 8) + 8);
	}

	internal unsafe static std.acr._Node** GetRoot(std.ye* b)
	{
		return (std.acr._Node**)(*(int*)((nint)b + 8) + 4);
	}

	internal unsafe static std.adq* ConstructContainer(std.adq* b, std.uj _Parg)
	{
		Module1.ConstructContainerBase((std._Container_base12*)b);
		return b;
	}

	internal unsafe static std.acr._Node* GetIteratorNode(std.wg* b)
	{
		return (std.acr._Node*)(*(int*)((nint)b + 8));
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
