/*
 * Drives the recorder's native routines on a zeroed block from Native, in units of 10000000 per
 * second for record times. Recorder must run before Gop: it sets the pointer at 3324 + 4256 that
 * the cache chain starts from. Gop builds and pushes gop blocks onto that chain and raises the
 * counter at 24664 by each block's size. One test checks time limits, events and queued
 * camera-data removal by age. The other runs and stops the cache-check thread.
 */
using System;
using System.Diagnostics;
using System.Threading;
using Xunit;

public unsafe class RecorderTests
{
	/// <summary>
	/// Builds a zeroed 4260-byte block with the payload at 48, the frame count at 60, a flag byte
	/// per frame from 2624 and an int time per frame from 2960. For example, Gop(cache, rec, 100,
	/// 50, 150) stores count 2 and times 50 and 150, and adds 4360 to the counter.
	/// </summary>
	static _gop_buffer* Gop(byte* cache, CRecorder* rec, int payload, params int[] times)
	{
		var g = (byte*)Module1.malloc(4260u);
		// malloc does not zero, and the routines under test read the unset fields.
		for (int i = 0; i < 4260; i++) g[i] = 0;
		*(int*)(g + 48) = payload;
		*(int*)(g + 60) = times.Length;
		for (int i = 0; i < times.Length; i++) { g[2624 + i] = 1; *(int*)(g + 2960 + i * 4) = times[i]; }
		Module1.PushFrontGop(rec, (_gop_buffer*)cache, (_gop_buffer*)g);
		*(int*)((byte*)rec + 24664) += payload + 4260;
		return (_gop_buffer*)g;
	}

	static byte* Recorder(Native n)
	{
		byte* b = n.Alloc(1188448);
		*(int*)(b + 3324 + 4256) = (int)(b + 16104);
		return b;
	}

	[Fact]
	public void PrePostTimesEventCheckTickAndQueuedCameraDataRemoval()
	{
		using var n = new Native();
		byte* b = Recorder(n);
		var rec = (CRecorder*)b;
		long saved = Module1.g_i64MaxPreRec;
		try
		{
			Module1.g_i64MaxPreRec = 3600 * 10000000L;
			Module1.SetPrePostRecTimes(rec, 10, 20, 30, 5, 40, 50, 60, 70, 80, 90);
			// Mask 1 | 2 picks 30 as the largest pre time and 20 as the largest post time from the
			// ten values.
			Assert.Equal(30 * 10000000L, Module1.GetMaxPreRecTime(rec, 1 | 2));
			Assert.Equal(20 * 10000000L, Module1.GetMaxPostRecTime(rec, 1 | 2));
			Assert.Equal(0L, Module1.GetMaxPreRecTime(rec, 0));
			Assert.Equal(0L, Module1.GetMaxPostRecTime(rec, 0));
			// A lower global cap clamps the pre time from 30 to 15 seconds.
			Module1.g_i64MaxPreRec = 15 * 10000000L;
			Assert.Equal(15 * 10000000L, Module1.GetMaxPreRecTime(rec, 1 | 2));
		}
		finally
		{
			// The cap is process-wide, so it is restored even if an assertion fails.
			Module1.g_i64MaxPreRec = saved;
		}
		Assert.Equal(0, Module1.HasRecEvent(rec, 0, 16));
		Assert.Equal(1, Module1.HasRecEvent(rec, 1, 0));
		Module1.fit(rec);
		Assert.NotEqual(0, *(int*)(b + 3320));

		byte* cache = b + 3324;
		*(int*)(b + 28) = 0x41424344;
		var span = (byte*)Gop(cache, rec, 100, 50, 150);
		Gop(cache, rec, 200, 10, 20);
		// This queues the removal. Processing it drops one of the two gops.
		Module1.RemoveCameraDataByThread(rec, n.Str("DCBA"), 100, -1);
		Module1.ProcessCameraDataRemoval(rec);
		Assert.Equal(1, Module1.GetGopCount(rec, (_gop_buffer*)cache));
		// The queued removal is used up, so processing again keeps the new gop.
		Gop(cache, rec, 300, 30, 40);
		Module1.ProcessCameraDataRemoval(rec);
		Assert.Equal(2, Module1.GetGopCount(rec, (_gop_buffer*)cache));
		*(int*)(b + 828336) = Environment.TickCount - 61000;
		Module1.ProcessCameraDataRemoval(rec);
		Assert.Equal(1, Module1.GetGopCount(rec, (_gop_buffer*)cache));
		Assert.Equal(100 + 4260, *(int*)(b + 24664));
		*(int*)(span + 2960) = 100;
		*(int*)(b + 828336) = Environment.TickCount - 61000;
		Module1.ProcessCameraDataRemoval(rec);
		// With its first frame time at 100, the last gop stays, and the int at 828340 is left
		// zero.
		Assert.Equal(0, *(int*)(b + 828340));
		Assert.Equal(1, Module1.GetGopCount(rec, (_gop_buffer*)cache));
		Module1.FreeGopChain(rec, (_gop_buffer*)cache);
	}

	[Fact]
	public void CacheCheckThreadTrimsWatchesAndStopsWithinTheWait()
	{
		using var n = new Native();
		byte* b = Recorder(n);
		var rec = (CRecorder*)b;
		uint saved = Module1.g_dwMaxChannelAlloc;
		try
		{
			Module1.g_dwMaxChannelAlloc = 6000;
			// Three 1000-byte gops add 15780 to the counter, above the 6000 limit.
			for (int i = 0; i < 3; i++) Gop(b + 3324, rec, 1000);
			*(int*)(b + 828260) = 1;
			*(int*)(b + 24744) = 1;
			*(int*)(b + 24764) = 1;
			*(int*)(b + 828356) = 1;
			*(int*)(b + 828368) = (int)Module1.CreateThread(&Module1.CacheCheckProc, rec);
			var w = Stopwatch.StartNew();
			while ((*(int*)(b + 24764) != 0 || Module1.GetGopCount(rec, (_gop_buffer*)(b + 3324)) != 1) && w.ElapsedMilliseconds < 4000) Thread.Sleep(10);
			Assert.Equal(0, *(int*)(b + 24744));
			Assert.Equal(0, *(int*)(b + 24764));
			Assert.Equal(5260, *(int*)(b + 24664));
			w.Restart();
			Module1.StopCacheCheckThread(rec);
			// The stop must return within 2000 ms and zero the handle.
			Assert.True(w.ElapsedMilliseconds < 2000);
			Assert.Equal(0, *(int*)(b + 828368));
		}
		finally
		{
			// Runs again on success, so a second stop with a zero handle must be harmless.
			Module1.StopCacheCheckThread(rec);
			Module1.g_dwMaxChannelAlloc = saved;
			Module1.FreeGopChain(rec, (_gop_buffer*)(b + 3324));
		}
	}
}
