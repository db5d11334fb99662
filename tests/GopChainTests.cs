/*
 * Tests the chain of 4260-byte GOP buffers. The chain is singly linked through the int at offset
 * 4256 and ends at the address rec + 16104 instead of null. Gop makes a zeroed buffer with its
 * payload size at 48 and its type at 2948. Head makes a head whose link points at the end marker,
 * and Nodes walks from the head to that marker. The chain calls all take the recorder because the
 * end marker is computed from it. The second test checks that TrimGopCache frees from the front
 * until the recorder's byte count at 24664 fits g_dwMaxChannelAlloc.
 */
using System;
using System.Collections.Generic;
using Xunit;

public unsafe class GopChainTests
{
	static _gop_buffer* Gop(int payload, ushort type = 0)
	{
		// The buffer comes from Module1.malloc so that FreeGopBuffer and FreeGopChain can release
		// it.
		var g = (byte*)Module1.malloc(4260u);
		for (int i = 0; i < 4260; i++) g[i] = 0;
		*(int*)(g + 48) = payload;
		*(ushort*)(g + 2948) = type;
		return (_gop_buffer*)g;
	}

	static _gop_buffer* Head(byte* h, byte* rec)
	{
		*(int*)(h + 4256) = (int)(rec + 16104);
		return (_gop_buffer*)h;
	}

	static IntPtr[] Nodes(byte* rec, _gop_buffer* h)
	{
		var l = new List<IntPtr>();
		// The head itself is not listed; an empty chain yields no nodes.
		for (int g = *(int*)((byte*)h + 4256); g != (int)(rec + 16104); g = *(int*)(g + 4256)) l.Add((IntPtr)g);
		return l.ToArray();
	}

	static IntPtr[] P(params IntPtr[] p) => p;

	[Fact]
	public void ChainsLinkCountSortAndFlagTheirBuffers()
	{
		using var n = new Native();
		byte* b = n.Alloc(1188448);
		var rec = (CRecorder*)b;
		var h = Head(n.Alloc(4260), b);
		_gop_buffer* g1 = Gop(100), g2 = Gop(200), g3 = Gop(300), g4 = Gop(400);
		// Pushing to the front reverses insertion order, giving g3, g2, g1.
		Module1.PushFrontGop(rec, h, g1); Module1.PushFrontGop(rec, h, g2); Module1.PushFrontGop(rec, h, g3);
		Assert.Equal(P((IntPtr)g3, (IntPtr)g2, (IntPtr)g1), Nodes(b, h));
		Assert.Equal((IntPtr)g3, (IntPtr)Module1.GetFirstGop(rec, h));
		Assert.Equal((IntPtr)g1, (IntPtr)Module1.GetLastGop(rec, h));
		Assert.Equal(3, Module1.GetGopCount(rec, h));
		Assert.Equal(3, Module1.GetGopNodeCount(rec, h));
		// The payload is 100 + 200 + 300 = 600, and the memory size adds 4260 per buffer: 600 +
		// 12780.
		Assert.Equal(600u, Module1.GetGopPayloadSize(rec, h));
		Assert.Equal(600u + 3 * 4260u, Module1.GetGopMemorySize(rec, h));
		_gop_buffer* first;
		// The reversed run g1, g2, g3 comes back through first and the head is left empty, so the
		// test relinks the head by hand. It also ends g4 at the marker before appending it.
		Module1.ReverseGopChain(rec, h, &first);
		Assert.Empty(Nodes(b, h));
		*(int*)((byte*)h + 4256) = (int)first;
		*(int*)((byte*)g4 + 4256) = (int)(b + 16104);
		Module1.AppendGop(rec, h, g4);
		// RemoveGop only unlinks, so g2 is freed separately. The chain is then g1, g3, g4.
		Module1.RemoveGop(rec, h, g2);
		Module1.FreeGopBuffer(g2);
		Assert.Equal(P((IntPtr)g1, (IntPtr)g3, (IntPtr)g4), Nodes(b, h));
		Module1.FreeGopChain(rec, h);
		// After the chain is freed, the first GOP reads as null rather than the end marker.
		Assert.True(Module1.GetFirstGop(rec, h) == null);

		var s = Head(n.Alloc(4260), b);
		var nm = Head(n.Alloc(4260), b);
		var ev = Head(n.Alloc(4260), b);
		_gop_buffer* a = Gop(1, 1), c = Gop(1, 2), d = Gop(1, 0);
		Module1.PushFrontGop(rec, s, d); Module1.PushFrontGop(rec, s, c); Module1.PushFrontGop(rec, s, a);
		// Type 1 goes to nm and types 2 and 0 go to ev, which comes out as d then c, the reverse
		// of their source order. The source ends empty.
		Module1.SplitGopsByType(rec, s, nm, ev);
		Assert.Empty(Nodes(b, s));
		Assert.Equal(P((IntPtr)a), Nodes(b, nm));
		Assert.Equal(P((IntPtr)d, (IntPtr)c), Nodes(b, ev));
		Module1.FreeGopChain(rec, nm); Module1.FreeGopChain(rec, ev);

		_gop_buffer* t1 = Gop(1), t2 = Gop(1);
		// Frame times are an int array at 2960 and the frame count is at 60. t1 has 10..50 with
		// count 5, and t2 has 60, 70 with count 2.
		for (int i = 0; i < 5; i++) ((int*)((byte*)t1 + 2960))[i] = 10 * (i + 1);
		((int*)((byte*)t2 + 2960))[0] = 60; ((int*)((byte*)t2 + 2960))[1] = 70;
		*(int*)((byte*)t1 + 60) = 5; *(int*)((byte*)t2 + 60) = 2;
		Module1.PushFrontGop(rec, s, t2); Module1.PushFrontGop(rec, s, t1);
		// At 35, t1 keeps 10, 20 and 30, so its count becomes 3 and slot 3 is zeroed. t2, whose
		// first frame is 60, leaves the chain.
		Module1.CutGopsAtTime(rec, s, 35);
		Assert.Equal(P((IntPtr)t1), Nodes(b, s));
		Assert.Equal(3, *(int*)((byte*)t1 + 60));
		Assert.Equal(0, ((int*)((byte*)t1 + 2960))[3]);
		Module1.FreeGopChain(rec, s);
		// a group with no frame below lTime, ahead of one that has, keeps its count
		_gop_buffer* u1 = Gop(1), u2 = Gop(1), u3 = Gop(1);
		((int*)((byte*)u1 + 2960))[2] = 30; ((int*)((byte*)u2 + 2960))[0] = 60; ((int*)((byte*)u3 + 2960))[0] = 5;
		*(int*)((byte*)u1 + 60) = 3; *(int*)((byte*)u2 + 60) = 1; *(int*)((byte*)u3 + 60) = 1;
		Module1.PushFrontGop(rec, s, u3); Module1.PushFrontGop(rec, s, u2); Module1.PushFrontGop(rec, s, u1);
		Module1.CutGopsAtTime(rec, s, 35);
		// u1 also keeps its count of 3, even though its first two slots read zero.
		Assert.Equal(new[] { 3, 1, 1 }, new[] { *(int*)((byte*)u1 + 60), *(int*)((byte*)u2 + 60), *(int*)((byte*)u3 + 60) });
		Module1.FreeGopChain(rec, s);

		// A 44-byte video header with 0x1100 in the ushort at 28 and 1 | 4 in the int at 36.
		var hdr = n.Alloc(44);
		*(ushort*)(hdr + 28) = 0x1100;
		*(int*)(hdr + 36) = 1 | 4;
		var f = Gop(0);
		Module1.SetGopFlags(f, (MEDIA_VIDEO_HEADER*)hdr, 0);
		// The flags are written to the int at 2944 of the buffer.
		Assert.Equal(1 | 0x8000 | 0x100 | 0x400, *(int*)((byte*)f + 2944));
		Module1.FreeGopBuffer(f);
	}

	[Fact]
	public void TrimGopCacheFreesFromFrontUntilItFitsTheChannelLimit()
	{
		using var n = new Native();
		byte* b = n.Alloc(1188448);
		var rec = (CRecorder*)b;
		// The cache head is inside the recorder at offset 3324.
		var cache = Head(b + 3324, b);
		*(int*)(b + 828260) = 1;
		uint saved = Module1.g_dwMaxChannelAlloc;
		try
		{
			var g = new IntPtr[4];
			// Filling from i = 3 down to 0 leaves the order g0..g3, with payloads 1000..4000. The
			// total is 10000 + 4 × 4260 = 27040, and the line after stores it in the recorder's
			// count.
			for (int i = 3; i >= 0; i--) Module1.PushFrontGop(rec, cache, (_gop_buffer*)(g[i] = (IntPtr)Gop(1000 * (i + 1))));
			*(int*)(b + 24664) = (int)Module1.GetGopMemorySize(rec, cache);
			Module1.g_dwMaxChannelAlloc = 100000;
			// 27040 is under 100000, so nothing is freed.
			Module1.TrimGopCache(rec);
			Assert.Equal(4, Module1.GetGopCount(rec, cache));
			Module1.g_dwMaxChannelAlloc = 17000;
			// Freeing g0 leaves 21780, still over 17000. Freeing g1 leaves 15520, which fits, so
			// g2 and g3 remain.
			Module1.TrimGopCache(rec);
			Assert.Equal(P(g[2], g[3]), Nodes(b, cache));
			Assert.Equal(4260 + 3000 + 4260 + 4000, *(int*)(b + 24664));
			Module1.g_dwMaxChannelAlloc = 4000;
			// Freeing g2 leaves 8260, still over 4000, so g3 goes too and the count reaches 0.
			Module1.TrimGopCache(rec);
			Assert.Empty(Nodes(b, cache));
			Assert.Equal(0, *(int*)(b + 24664));
		}
		finally
		{
			// The global limit is put back, and whatever the cache still holds is freed even if an
			// assert failed.
			Module1.g_dwMaxChannelAlloc = saved;
			Module1.FreeGopChain(rec, cache);
		}
	}
}
