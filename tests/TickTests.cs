/*
 * Checks tick arithmetic across the 32-bit wrap, the ordering of split times, 4-byte alignment,
 * and size globals computed in pairs.
 */
using System;
using Xunit;

public unsafe class TickTests
{
	[Fact]
	public void TickDifferencesWrapCompareAlignAndChainSizes()
	{
		Func<uint, uint, uint>[] diffs = { Module1.GetTickDifference, Module1.GetElapsedTicks, Module1.GetElapsed, Module1.GetTickDiff,
			Module1.GetTickDiffB, Module1.GetTickDiffC, Module1.GetTickDiffD, Module1.GetTickDiffF, Module1.GetTickDiffG };
		foreach (var d in diffs)
		{
			// From 0xFFFFFFF0 to 0x10 every variant gives 0xFFFFFFFF - 0xFFFFFFF0 + 0x10 = 0x1F.
			Assert.Equal(0x1Fu, d(0xFFFFFFF0u, 0x10u));
			Assert.Equal(0u, d(77u, 77u));
			Assert.Equal(30u, d(70u, 100u));
		}
		Assert.Equal(0, Module1.IsTickAfter(0xFFFFFFF0u, 0x10u));
		// 0x10 counts as after 0xFFFFFFF0 because the tick wrapped, and equal ticks are not after.
		Assert.Equal(1, Module1.IsTickAfter(0x10u, 0xFFFFFFF0u));
		Assert.Equal(0, Module1.IsTickAfter(5u, 5u));
		// Compares the first values, then the unsigned second values, so 2,0 is above
		// 1,0xFFFFFFFF.
		Assert.Equal(1, Module1.CompareRectime(2, 0, 1, 0xFFFFFFFFu));
		Assert.Equal(-1, Module1.CompareRectime(1, 0xFFFFFFFFu, 2, 0));
		Assert.Equal(-1, Module1.CompareRectime(3, 4, 3, 5));
		Assert.Equal(1, Module1.CompareRectime(3, 6, 3, 5));
		Assert.Equal(0, Module1.CompareRectime(3, 5, 3, 5));
		// Rounds 5 up to 8, while 8 and 0 stay as they are.
		Assert.Equal(8, Module1.LENGTH_ALIGN_4_BYTE(5));
		Assert.Equal(8, Module1.LENGTH_ALIGN_4_BYTE(8));
		Assert.Equal(0, Module1.LENGTH_ALIGN_4_BYTE(0));

		Pair(ref Module1.bcm, ref Module1.bcl, ref Module1.bci, ref Module1.bcj, ref Module1.bcg, Module1.ComputeAudioIndexOffset, Module1.ComputeAudioIndexOffsetHalf);
		Pair(ref Module1.chf, ref Module1.che, ref Module1.chb, ref Module1.chc, ref Module1.cgz, Module1.CalcInnerSize, Module1.CalcNetSize);
		Pair(ref Module1.ckn, ref Module1.ckm, ref Module1.ckj, ref Module1.ckk, ref Module1.ckh, Module1.CalcInnerSizeB, Module1.CalcNetSizeB);
		Pair(ref Module1.cmk, ref Module1.cmj, ref Module1.cmg, ref Module1.cmh, ref Module1.cme, Module1.CalcInnerSizeC, Module1.CalcNetSizeC);
		Pair(ref Module1.avc, ref Module1.avb, ref Module1.auy, ref Module1.auz, ref Module1.auw, Module1.CalcInnerSizeE, Module1.CalcNetSizeE);
		Pair(ref Module1.ayz, ref Module1.ayy, ref Module1.ayv, ref Module1.ayw, ref Module1.ayt, Module1.CalcInnerSizeF, Module1.CalcNetSizeF);
		Pair(ref Module1.bjl, ref Module1.bjk, ref Module1.bjh, ref Module1.bji, ref Module1.bjf, Module1.CalcInnerSizeG, Module1.CalcNetSizeG);
		// The last pair uses a lambda, because this first call also sets a base of 960 and a frame
		// interval of 760 that are read through getters.
		Pair(ref Module1.bgz, ref Module1.bgy, ref Module1.bgv, ref Module1.bgw, ref Module1.bgt, () =>
		{
			Module1.ComputeAudioIndexFrameInterval();
			Assert.Equal(960, Module1.GetAudioIndexBase());
			Assert.Equal(760, Module1.GetAudioIndexFrameInterval());
		}, Module1.ComputeAudioIndexIntervalHalf);
	}

	// total 1000, header 200, part 100: the first call gives 760 in mid, the second 660 in net.
	static void Pair(ref int total, ref int header, ref int part, ref int mid, ref int net, Action first, Action second)
	{
		// The globals are shared, so they are saved and restored.
		int[] old = { total, header, part, mid, net };
		try
		{
			// mid and net start at 0 so each call's own output can be seen.
			total = 1000; header = 200; part = 100; mid = 0; net = 0;
			first();
			Assert.Equal(760, mid);
			Assert.Equal(0, net);
			second();
			Assert.Equal(660, net);
		}
		finally { total = old[0]; header = old[1]; part = old[2]; mid = old[3]; net = old[4]; }
	}
}
