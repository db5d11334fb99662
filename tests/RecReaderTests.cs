/*
 * Tests CRecReader, using one 576-byte block as both the V3 and the current format. The handle
 * sits in int 1, where 0 and -1 both count as closed, and the path is copied to offset 316. The
 * error counters for codes 1, 2 and 3 are ints 75 to 77. The 24 per-hour offsets at ints 3 to 26
 * are shared by both formats. Seeking is checked by reading the file position back with
 * SetFilePointer, moving 0 from the current position.
 */
using System;
using System.IO;
using Xunit;

public unsafe class RecReaderTests
{
	[Fact]
	public void BothReaderFormatsSeekSumCheckHoursAndCountErrors()
	{
		string dir = Path.Combine(Path.GetTempPath(), "t2rec" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		try
		{
			using var n = new Native();
			string path = Path.Combine(dir, "r.rec");
			File.WriteAllBytes(path, new byte[4096]);
			var rd = (CRecReader*)n.Alloc(576);
			Assert.Equal(0, Module1.IsRecReaderOpen(rd));
			Module1.SetRecReaderFile(rd, (void*)-1);
			Assert.Equal(0, Module1.IsRecReaderOpen(rd));
			sbyte* p = n.Str(path);
			Module1.SetRecReaderFile(rd, Module1.CreateFileA(p, 0x80000000u, 1u, 0, 3u, 0u, 0));
			Assert.Equal(1, Module1.IsRecReaderOpen(rd));
			Module1.SetRecReaderPath(rd, p);
			Assert.Equal(path, Native.Read((sbyte*)rd + 316));
			// Only code 3 returns 1. Counting it again makes its counter 2, while codes 1 and 2
			// stay at 1.
			Assert.Equal(new[] { 0, 0, 1, 0 }, new[] { Module1.CountRecReaderError(rd, 1u), Module1.CountRecReaderError(rd, 2u), Module1.CountRecReaderError(rd, 3u), Module1.CountRecReaderError(rd, 4u) });
			Module1.CountRecReaderError(rd, 3u);
			Assert.Equal(new[] { 1, 1, 2 }, new[] { ((int*)rd)[75], ((int*)rd)[76], ((int*)rd)[77] });

			int h = ((int*)rd)[1];
			// Hour i's offset is 100 × (i + 1), so hour 5 is 600 and hour 23 is 2400.
			for (int i = 0; i < 24; i++) ((int*)rd)[3 + i] = 100 * (i + 1);
			var v3 = (CRecReaderV3*)rd;
			var cur = (CRecReaderCurrent*)rd;
			var gop = (_dgop_data*)n.Alloc(296);
			int* g = (int*)gop;
			// The frame count is g[72] = 3 and the sizes are g[31..33], so the total is 10 + 20 +
			// 30 = 60. The 99 in g[34] is outside the count.
			g[72] = 3; g[31] = 10; g[32] = 20; g[33] = 30; g[34] = 99;
			var hour = (_dinfo_hour*)n.Alloc(240);
			for (int i = 0; i < 60; i++) ((int*)hour)[i] = 314572800;

			Assert.Equal(1, Module1.SeekHour(v3, 5u));
			Assert.Equal(600, Module1.SetFilePointer(h, 0, 0, 1u));
			// Hour 24 is refused and the position stays at 600.
			Assert.Equal(0, Module1.SeekHour(v3, 24u));
			Assert.Equal(600, Module1.SetFilePointer(h, 0, 0, 1u));
			// V3 refuses data offsets below 288, taking 288 and 1000. The current format's cut-off
			// is 296.
			Assert.Equal(new[] { 0, 1, 0, 1 }, new[] { Module1.SeekData(v3, 100u), Module1.SeekData(v3, 1000u), Module1.SeekData(v3, 287u), Module1.SeekData(v3, 288u) });
			Assert.Equal(60u, Module1.GetFrameSizeTotal(v3, gop));
			Assert.Equal(0u, Module1.CheckHourSizes(v3, hour));

			Assert.Equal(1, Module1.SeekHour(cur, 23u));
			Assert.Equal(2400, Module1.SetFilePointer(h, 0, 0, 1u));
			Assert.Equal(0, Module1.SeekHour(cur, 24u));
			Assert.Equal(2400, Module1.SetFilePointer(h, 0, 0, 1u));
			Assert.Equal(new[] { 0, 1, 0, 1 }, new[] { Module1.SeekData(cur, 100u), Module1.SeekData(cur, 1000u), Module1.SeekData(cur, 295u), Module1.SeekData(cur, 296u) });
			Assert.Equal(60u, Module1.GetFrameSizeTotal(cur, gop));
			Assert.Equal(0u, Module1.CheckHourSizes(cur, hour));

			((int*)hour)[59] = 314572801;
			// Raising the last of the 60 hour sizes by one makes both formats return 3.
			Assert.Equal(new[] { 3u, 3u }, new[] { Module1.CheckHourSizes(v3, hour), Module1.CheckHourSizes(cur, hour) });
			g[72] = 31; g[73] = 7;
			for (int i = 0; i < 30; i++) g[31 + i] = 1;
			// With a count of 31 the total is 37: the 30 ones in g[31..60] plus the 7 in g[73].
			Assert.Equal(new[] { 37u, 37u }, new[] { Module1.GetFrameSizeTotal(v3, gop), Module1.GetFrameSizeTotal(cur, gop) });
			Assert.Equal(1, Module1.CloseHandle(h));
		}
		finally
		{
			Directory.Delete(dir, true);
		}
	}
}
