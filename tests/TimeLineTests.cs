/*
 * A record is found only when the time lies inside one of the first count records, not merely
 * between the line's bounds.
 */
using Xunit;

public unsafe class TimeLineTests
{
	[Fact]
	public void HasRecordFindsTimesInsideRecordsOnly()
	{
		using var n = new Native();
		var line = (RecordTimeLine*)n.Alloc(28);
		int* l = (int*)line;
		int* r = (int*)n.Alloc(2 * 24);
		r[0] = 100; r[1] = 199; r[6] = 300; r[7] = 399;
		// Each record is 24 bytes, with its start and end in the first two ints. The line holds
		// the record pointer, the count, and the overall bounds.
		l[0] = (int)r; l[1] = 2; l[2] = 100; l[3] = 399;
		foreach (var (t, inside, recorded) in new[] { (100, 1, 1), (150, 1, 1), (199, 1, 1), (250, 1, 0), (300, 1, 1), (399, 1, 1), (99, 0, 0), (400, 0, 0) })
		{
			Assert.Equal(inside, Module1.TimeLineContains(line, t));
			Assert.Equal(recorded, Module1.TimeLineHasRecord(line, t));
		}
		// Count 1 limits the search to the first record, and count 0 finds nothing.
		l[1] = 1;
		Assert.Equal(new[] { 1, 0 }, new[] { Module1.TimeLineHasRecord(line, 150), Module1.TimeLineHasRecord(line, 350) });
		l[1] = 0;
		Assert.Equal(0, Module1.TimeLineHasRecord(line, 150));
	}
}
