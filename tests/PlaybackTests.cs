/*
 * Tests CPlayback helpers on a zeroed 30532-byte block viewed as ints through q. It covers display
 * ids, skip levels, playback times and limits, frame info, the MID, analyzer creation and
 * replacement, and stopping the two worker threads. Heap reads C heap use through mallinfo, so the
 * test can check that replacing an analyzer frees the old one. Spin is the thread body for both
 * thread slots; it loops while the int at 30228 is non-zero and counts its exit, so the stop
 * functions must clear that flag.
 */
using System.Runtime.InteropServices;
using Xunit;

public unsafe class PlaybackTests
{
	[StructLayout(LayoutKind.Sequential)] struct MallInfo { public int arena, ordblks, smblks, hblks, hblkhd, usmblks, fsmblks, uordblks, fordblks, keepcost; }
	[DllImport("libc")] static extern MallInfo mallinfo();
	// bytes the C heap holds (the Crt stand-in allocates with malloc under Mono)
	static long Heap() { var m = mallinfo(); return (long)m.uordblks + m.hblkhd; }

	static int stopped;
	static uint Spin(void* pb)
	{
		while (*(int*)((byte*)pb + 30228) != 0) System.Threading.Thread.Sleep(1);
		System.Threading.Interlocked.Increment(ref stopped);
		return 0;
	}

	[Fact]
	public void DisplayIdSpeedsTimesFrameInfoAnalyzersAndThreadStop()
	{
		using var n = new Native();
		var pb = (CPlayback*)n.Alloc(30532);
		int* q = (int*)pb;
		*((sbyte*)pb + 52) = 126;
		// Starting from 126, the next id is 127 and then 1, skipping 0.
		Assert.Equal(new sbyte[] { 127, 1 }, new[] { Module1.NextDisplayId(pb), Module1.NextDisplayId(pb) });
		// The expected skip levels are 1 for 2, 2 for -4 and 3 for 8. ChangeSpeedDir gives 1 for
		// (2, -1) and 0 for (2, 4).
		Assert.Equal(new[] { 1, 2, 3, 1, 0 }, new[] { Module1.GetSkipLevel(2), Module1.GetSkipLevel(-4), Module1.GetSkipLevel(8), Module1.ChangeSpeedDir(2, -1), Module1.ChangeSpeedDir(2, 4) });

		uint* start = stackalloc uint[] { 1000, 3000 };
		uint* end = stackalloc uint[] { 1999, 3999 };
		// Two ranges with flag 1. Starts land at ints 59 on and ends at ints 1083 on, the count at
		// 55 and the flag at 56. Int 57 reads 0, and the first start is copied to offset 30264.
		Module1.InitPlaybackTimes(pb, start, end, 2, 1);
		Assert.Equal(new[] { 2, 1, 1000, 3000, 1999, 3999, 0, 1000 }, new[] { q[55], q[56], q[59], q[60], q[1083], q[1084], q[57], q[30264 / 4] });
		q[30308 / 4] = 2000;
		// The limit at offset 30308 is inclusive: 2000 passes and 2001 fails.
		Assert.Equal(new[] { 1, 0 }, new[] { Module1.IsPlaybackWithinLimit(pb, 2000), Module1.IsPlaybackWithinLimit(pb, 2001) });

		var info = Module1.GetPlaybackFrameInfo(pb);
		byte* video = n.Alloc(32);
		*(int*)(video + 12) = 11; *(int*)(video + 16) = 22; *(ushort*)(video + 6) = 33; *(ushort*)(video + 28) = 3;
		// With 3 in the ushort at 28 nothing is stored, so item 0 stays 0.
		Module1.SetFrameInfo(info, video);
		Assert.Equal(0u, Module1.GetFrameInfoItem0(info));
		*(ushort*)(video + 28) = 0x0A;
		Module1.SetFrameInfo(info, video);
		// With 0x0A the items take the ints at 12 and 16 and the ushort at 6, and item 3 becomes
		// 2.
		Assert.Equal(new uint[] { 11, 22, 33, 2 }, new[] { Module1.GetFrameInfoItem0(info), Module1.GetFrameInfoItem1(info), Module1.GetFrameInfoItem2(info), Module1.GetFrameInfoItem3(info) });
		q[30376 / 4] = 5; q[30356 / 4] = 6;
		// Setting the MID also clears the ints at 30376 and 30356.
		Module1.SetPlaybackMID(pb, 9);
		Assert.Equal(new[] { 9, 0, 0 }, new[] { (int)Module1.GetPlaybackMID(pb), q[30376 / 4], q[30356 / 4] });

		byte* files = n.Alloc(2 * 168);
		files[0] = (byte)'a'; files[168] = (byte)'b';
		// File entries are 168 bytes, with begin and end pointers in ints 16 and 17. Index 2 picks
		// the second entry, whose name "b" is copied to the analyzer at offset 108.
		q[16] = (int)files; q[17] = (int)(files + 336);
		Module1.CreateAnalyzer(pb, 2);
		Assert.Equal("b", Native.Read((sbyte*)q[54] + 108));
		long h = Heap();
		for (int i = 0; i < 1000; i++) Module1.CreateAnalyzer(pb, 2);
		// 1000 replacements grow the heap by less than half of 1000 × 368 bytes, so each old
		// analyzer is freed.
		Assert.True(Heap() - h < 1000 * 368 / 2);
		*(int*)(q[54] + 104) = (int)Module1.malloc(1 << 20);
		h = Heap();
		Module1.CreateAnalyzer(pb, 1);
		// The 1 MiB block attached at offset 104 of the old analyzer is freed on replacement,
		// dropping the heap by more than 512 KiB.
		Assert.True(Heap() - h < -(1 << 19));
		Assert.Equal("a", Native.Read((sbyte*)q[54] + 108));
		q[45] = (int)Module1.ConstructAnalyzer((CAnalyzer*)Module1.@new(368), n.Str("c"));
		q[30228 / 4] = 1;
		q[30240 / 4] = (int)Module1.CreateThread(&Spin, pb);
		q[30244 / 4] = (int)Module1.CreateThread(&Spin, pb);
		// The stop must clear the flag at 30228 so a Spin thread can exit.
		Module1.StopAnalyzerThread(pb);
		Assert.NotEqual(0, stopped);
		Module1.StopFrameThread(pb);
		// Both threads have exited, both analyzers and both thread slots are cleared, and the
		// frame info is reset.
		Assert.Equal(new[] { 2, 0, 0, 0, 0, 0 }, new[] { stopped, q[45], q[54], q[30240 / 4], q[30244 / 4], (int)Module1.GetFrameInfoItem0(info) });

		q[47] = 64; q[48] = 64 + 168;
		Module1.SetPlaybackRecorder(pb, (CRecorder*)n.Alloc(4));
		// The file list's end is set back to its begin, and so is the end in int 48.
		Assert.Equal(new[] { q[16], 64 }, new[] { q[17], q[48] });
	}
}
