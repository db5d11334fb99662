/*
 * Checks that free and used ring sizes come from both positions with wrap-around, and that fiv
 * clears a recorder's positions.
 */
using Xunit;

public unsafe class RingBufferTests
{
	[Fact]
	public void FreeAndUsedSpaceFollowBothPositionsAndRecorderEmptiesItsRings()
	{
		using var n = new Native();
		var ring = (CRingBuffer*)n.Alloc(16);
		Module1.ConstructRingBuffer(ring);
		Assert.Equal(1, ((int*)ring)[2]);
		Assert.NotEqual(0, ((int*)ring)[3]);
		((int*)ring)[2] = 100;
		// Used is the int at 1 minus the int at 0, wrapped by the size at 2. For example, 30 and
		// 10 give 100 - 20 = 80 used, 20 free, and equal positions give an empty ring.
		foreach (var (a, c, free) in new[] { (10, 30, 80), (30, 10, 20), (40, 40, 100) })
		{
			((int*)ring)[0] = a;
			((int*)ring)[1] = c;
			Assert.Equal(free, Module1.GetRingFreeSize(ring));
			Assert.Equal(100 - free, Module1.GetRingUsedSize(ring));
		}
		Module1.ResetRingBuffer(ring);
		Assert.Equal(0, Module1.GetRingUsedSize(ring));

		var rec = (CRecorder*)Module1.@new(1188448u);
		int* r = (int*)rec;
		r[684 / 4] = 5; r[688 / 4] = 9; r[668 / 4] = 3; r[672 / 4] = 7;
		// fiv with 1 zeroes the four ints and sets the two at 3312 and 3316 as checked.
		Module1.fiv(rec, 1);
		Assert.Equal(new[] { 0, 0, 0, 0 }, new[] { r[684 / 4], r[688 / 4], r[668 / 4], r[672 / 4] });
		Assert.Equal(1, r[3316 / 4]);
		Assert.NotEqual(0, r[3312 / 4]);
		Module1.delete(rec);
	}
}
