/*
 * Covers the EVG conversion and containers. A metadata frame's id, count and three five-field
 * rectangles are copied into an EVG frame from +8, and the int after them keeps its -1. The report
 * vector grows 1, 2, 3, 4, 6 and tells whether a pointer lies inside its elements. It copies its
 * own element correctly while growing and zeroes its pointers on tidy. The frame queue returns
 * pushed pointers in order through iterators built from its start offset.
 */
using System.Collections.Generic;
using Xunit;

public unsafe class EvgTests
{
	[Fact]
	public void FrameRectsConvertReportsGrowAndTidyAndQueueKeepsOrder()
	{
		using var n = new Native();
		int* rects = (int*)n.Alloc(60);
		for (int i = 0; i < 15; i++)
			if (i % 5 == 0) rects[i] = 7 + i; else ((float*)rects)[i] = i + 0.5f;
		int* meta = (int*)n.Alloc(12);
		meta[0] = 42; meta[1] = 3; meta[2] = (int)rects;
		int* evg = (int*)n.Alloc(72);
		evg[17] = -1;
		Module1.ConvMetadataFrameToEvgFrame((tagMetaDataFrameMain*)meta, (EVG_FRAME_T*)evg);
		Assert.Equal(new[] { 42, 3 }, new[] { evg[0], evg[1] });
		for (int i = 0; i < 15; i++) Assert.Equal(rects[i], evg[2 + i]);
		Assert.Equal(-1, evg[17]);

		var v = (std.EvgReportVector*)n.Alloc(20);
		int* src = (int*)n.Alloc(128);
		for (int i = 0; i < 32; i++) src[i] = 100 + i;
		var caps = new List<uint>();
		for (int i = 0; i < 4; i++)
		{
			Module1.ReportVectorPushBack(v, (EVG_REPORT_T*)(src + 8 * i));
			caps.Add(Module1.ReportVectorCapacity(v));
		}
		int* first = *(int**)((byte*)v + 4);
		Assert.True(Module1.ReportVectorInside(v, (EVG_REPORT_T*)(first + 8)));
		// first + 32 is one past the fourth report, the current end, so it counts as outside.
		Assert.False(Module1.ReportVectorInside(v, (EVG_REPORT_T*)(first + 32)));
		Module1.ReportVectorPushBack(v, (EVG_REPORT_T*)first);
		caps.Add(Module1.ReportVectorCapacity(v));
		Assert.Equal(new uint[] { 1, 2, 3, 4, 6 }, caps);
		Assert.Equal(5u, Module1.ReportVectorSize(v));
		first = *(int**)((byte*)v + 4);
		// The fifth report repeats the first, even though that element was read from the block the
		// growth replaced.
		for (int i = 0; i < 40; i++) Assert.Equal(src[i < 32 ? i : i - 32], first[i]);
		var a = (std.EvgReportVectorIterator*)n.Alloc(12);
		var e = (std.EvgReportVectorIterator*)n.Alloc(12);
		Module1.ReportIteratorConstruct(a, (EVG_REPORT_T*)first, (std._Container_base12*)v);
		Module1.ReportIteratorConstruct(e, (EVG_REPORT_T*)(first + 40), (std._Container_base12*)v);
		Assert.True(Module1.ReportIteratorLess((std.EvgReportVectorConstIterator*)a, (std.EvgReportVectorConstIterator*)e) && Module1.ReportIteratorNotEqual((std.EvgReportVectorConstIterator*)a, (std.EvgReportVectorConstIterator*)e));
		Module1.ReportVectorTidy(v);
		Assert.Equal(new[] { 0, 0, 0 }, new[] { ((int*)v)[1], ((int*)v)[2], ((int*)v)[3] });

		var q = (std.MetaFrameQueue*)n.Alloc(20);
		var frames = (tagMetaDataFrameMain*)n.Alloc(12 * 3);
		Assert.True(Module1.MetaFrameQueueEmpty((std.MetaFrameDeque*)q));
		for (int i = 0; i < 3; i++)
		{
			tagMetaDataFrameMain* f = frames + i;
			Module1.MetaFrameQueuePushBack(q, &f);
		}
		Assert.Equal(3u, Module1.MetaFrameQueueSize(q));
		Assert.False(Module1.MetaFrameQueueEmpty((std.MetaFrameDeque*)q));
		var it = (std.MetaFrameDequeIterator*)n.Alloc(12);
		// +12 holds the queue's start offset and +4 its block map; the map and its first block are
		// freed by hand at the end.
		uint off = ((uint*)q)[3];
		for (uint i = 0; i < 3; i++)
		{
			Module1.MetaFrameIteratorConstruct(it, off + i, (std._Container_base12*)q);
			Assert.Equal((nint)(frames + i), (nint)(*Module1.MetaFrameIteratorDeref(it)));
		}
		int* map = ((int**)q)[1];
		Module1.delete(map[0]);
		Module1.delete(map);
	}
}
