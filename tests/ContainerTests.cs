/*
 * Drives the module's std container code through raw layouts. Vectors keep first, last and end at
 * +4, +8 and +12. Lists keep a head node pointer at +4 and the size at +8. The tree keeps its head
 * at +8 and the size at +12. Strings have a 16-byte inline buffer at +4, the length at +20 and the
 * capacity at +24. Each test builds these by hand, calls the module, checks the links and
 * contents, then frees the blocks the module allocated.
 */
using Xunit;

public unsafe class ContainerTests
{
	[Fact]
	public void VectorPushBackKeepsOrderThroughGrowthIncludingOwnElement()
	{
		using var n = new Native();
		int* src = (int*)n.Alloc(24 * 39);
		for (int i = 0; i < 6 * 39; i++) src[i] = i + 1;
		for (int k = 0; k < 2; k++)
		{
			// A 20-byte vector whose first, last and end pointers sit at +4, +8 and +12.
			var v = (std.TimeRecordVector*)n.Alloc(20);
			delegate*<std.TimeRecordVector*, _time_record*, void> push = k == 0 ? &Module1.PushBackB : &Module1.PushBack;
			for (int i = 0; i < 28; i++) push(v, (_time_record*)(src + 6 * i));
			// Capacity grows by half of itself when full (1, 2, 3, 4, 6, 9, 13, 19, 28), so 28
			// pushes leave it exactly full.
			Assert.Equal(28u, Module1.GetCapacity(v));
			push(v, (_time_record*)((int*)v)[1]); // element 0 while full: its old block is freed
			for (int i = 28; i < 39; i++) push(v, (_time_record*)(src + 6 * i));
			// The growth gives 28 + 14 = 42, and 40 elements stay under that.
			Assert.Equal(42u, Module1.GetCapacity(v));
			int* first = ((int**)v)[1];
			Assert.Equal(40 * 24, ((int*)v)[2] - (int)first);
			for (int i = 0; i < 40 * 6; i++)
				Assert.Equal(i < 28 * 6 ? src[i] : i < 29 * 6 ? src[i - 28 * 6] : src[i - 6], first[i]);
			Module1.delete(first);
		}
		var w = (std.PlayFileVector*)n.Alloc(20);
		((int*)w)[1] = 4096; ((int*)w)[3] = 4096 + 10 * 168;
		// Ten 168-byte elements: a request for 11 gets 10 + 10 / 2 = 15, and 20 is above 15 so it
		// is returned as asked.
		Assert.Equal(15u, Module1.GrowTo(w, 11));
		Assert.Equal(20u, Module1.GrowTo(w, 20));
	}

	[Fact]
	public void ListRemoveDropsEveryMatchingNodeAndLowersSize()
	{
		using var n = new Native();
		var al = (std.CamDataRemListNodeAllocator*)n.Alloc(4);
		int* head = (int*)Module1.Allocate(al, 1);
		// Node layout: next at +0, prev at +4, value at +8. An empty list's head links to itself.
		head[0] = head[1] = (int)head;
		foreach (int x in new[] { 5, 9, 5, 5, 7, 5 })
		{
			int* node = (int*)Module1.Allocate(al, 1);
			node[0] = (int)head; node[1] = head[1]; node[2] = x;
			*(int*)head[1] = (int)node; head[1] = (int)node;
		}
		var list = (std.CamDataRemList*)n.Alloc(12);
		((int*)list)[1] = (int)head; ((int*)list)[2] = 6;
		// The element type is a pointer, so the value 5 is matched by pointer value.
		var target = (_camdatarem_info_t*)5;
		Module1.Remove(list, &target);
		Assert.Equal(2u, Module1.GetSize(list));
		int* a = (int*)head[0], b = (int*)a[0];
		// What remains is 9 then 7, linked both ways back to the head.
		Assert.Equal(new[] { 9, 7, (int)head, (int)a, (int)b, (int)b }, new[] { a[2], b[2], b[0], b[1], head[1], a[0] });
		Assert.Equal((int)head, a[1]);
		Module1.delete(a); Module1.delete(b); Module1.delete(head);
	}

	[Fact]
	public void TreeEraseReleasesSevenNodesAndLeavesTheHead()
	{
		using var n = new Native();
		var al = (std.PlainMapNodeAllocator*)n.Alloc(4);
		int* head = (int*)Module1.Allocate(al, 1);
		var node = new int*[7];
		for (int i = 0; i < 7; i++) node[i] = (int*)Module1.Allocate(al, 1);
		for (int i = 0; i < 7; i++)
		{
			// A complete tree of seven: node i has children 2i+1 and 2i+2, and the leaves point to
			// the head as nil.
			node[i][0] = i < 3 ? (int)node[2 * i + 1] : (int)head;
			node[i][1] = i == 0 ? (int)head : (int)node[(i - 1) / 2];
			node[i][2] = i < 3 ? (int)node[2 * i + 2] : (int)head;
			node[i][5] = 0; // colour +20, nil flag +21
		}
		// The head holds leftmost, root and rightmost, and 0x101 sets both its colour byte and its
		// nil byte to 1.
		head[0] = (int)node[3]; head[1] = (int)node[0]; head[2] = (int)node[6]; head[5] = 0x101;
		var tree = (std.PlainMapTree*)n.Alloc(16);
		((int*)tree)[2] = (int)head; ((int*)tree)[3] = 7;
		Module1.EraseSubtree(tree, (std.PlainMapNod._Node*)node[0]);
		// EraseSubtree frees the seven nodes but leaves the head's links and flags, and the tree's
		// head pointer, as they were.
		Assert.Equal(new[] { (int)node[3], (int)node[0], (int)node[6], 0x101, (int)head }, new[] { head[0], head[1], head[2], head[5], ((int*)tree)[2] });
		Module1.delete(head);
	}

	[Fact]
	public void StringsLiveOnHeapOrInlineAndCompareAsUnsignedBytes()
	{
		using var n = new Native();
		std.StdString* s20 = Make(n, "abcdefghij0123456789"), s10 = Make(n, "abcdefghij");
		// Twenty characters exceed the 15 that fit inline, so that copy lives on the heap, while
		// ten stay at +4.
		Assert.NotEqual((nint)s20 + 4, (nint)Module1.GetStringChars(s20));
		Assert.Equal((nint)s10 + 4, (nint)Module1.GetStringBuffer(s10));
		Assert.Equal(new[] { 20u, 10u }, new[] { Module1.GetStringLength(s20), Module1.GetStringLength(s10) });
		Assert.Equal("abcdefghij0123456789", Native.Read(Module1.GetStringChars(s20)));
		Assert.Equal("abcdefghij", Native.Read(Module1.GetStringChars(s10)));
		Assert.True(Module1.StringNotEquals(s20, n.Str("abcdefghij")) && !Module1.StringNotEquals(s10, n.Str("abcdefghij")));
		var c20 = new ATL.CString { m_pszData = Module1.GetStringChars(s20) };
		var c10 = new ATL.CString { m_pszData = Module1.GetStringChars(s10) };
		// A shorter prefix compares less, and a string is not less than itself.
		Assert.True(Module1.StringLess(&c10, &c20) && !Module1.StringLess(&c20, &c10) && !Module1.StringLess(&c10, &c10));
		Module1.delete(*(int*)((byte*)s20 + 4));

		sbyte* hi = n.Str("x"), lo = n.Str("\x7F");
		hi[0] = unchecked((sbyte)0x80);
		// 0x80 ranks above 0x7F, so bytes compare unsigned, and a length of 0 gives 0.
		Assert.Equal(new[] { 1, -1, 0 }, new[] { Module1.CompareChars(hi, lo, 1), Module1.CompareChars(lo, hi, 1), Module1.CompareChars(hi, lo, 0) });

		var buf = (std.WFilebuf*)n.Alloc(88);
		var file = (_iobuf*)n.Alloc(32);
		file->_flag = 1;
		((int*)buf)[21] = (int)file; // FILE at +84, no converter at +68: ungetwc
		Assert.Equal('X', (char)Module1.PutBackFail(buf, 'X'));
		// ungetwc leaves the wide character at _ptr and _cnt at 2, the bytes of one wchar.
		Assert.Equal(new[] { 'X', (char)2 }, new[] { *(char*)file->_ptr, (char)file->_cnt });
		Module1.CrtFree(file->_base);
		((int*)buf)[17] = 1; // a converter: the put-back slot at +72 becomes the get area
		Assert.Equal('Y', (char)Module1.PutBackFail(buf, 'Y'));
		Assert.Equal(new[] { (int)buf + 72, 'Y' }, new[] { ((int*)buf)[2], *(char*)((byte*)buf + 72) });
	}

	static std.StdString* Make(Native n, string text)
	{
		int* src = (int*)n.Alloc(28);
		// The source holds the text pointer at +4, length at +20 and capacity 31 at +24. The
		// target's capacity of 15 marks it as using its inline buffer.
		src[1] = (int)n.Str(text); src[5] = text.Length; src[6] = 31;
		var s = (std.StdString*)n.Alloc(28);
		((int*)s)[6] = 15;
		return Module1.AssignString(s, (std.StdString*)src);
	}
}
