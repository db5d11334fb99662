/*
 * Each stop routine must end a thread looping on its flag, clear the flag, close the handle, which
 * makes a wait on it fail with 0xFFFFFFFF, and zero the handle field. A second call must do
 * nothing.
 */
using System;
using System.Diagnostics;
using System.Threading;
using Xunit;

public unsafe class ThreadStopTests
{
	static int hold, held;

	/// <summary>
	/// Loop exits only once the flag it is pointed at is cleared.
	/// </summary>
	static uint Loop(void* flag) { while (Volatile.Read(ref *(int*)flag) != 0) Thread.Sleep(1); return 0; }
	static uint Search(void* p) { while (Volatile.Read(ref Module1.g_bForensicSearchThread) != 0) Thread.Sleep(1); return 0; }
	/// <summary>
	/// Stubborn ignores the search flags and ends only when hold is cleared, then clears held.
	/// </summary>
	static uint Stubborn(void* p) { while (Volatile.Read(ref hold) != 0) Thread.Sleep(1); Volatile.Write(ref held, 0); return 0; }
	static uint Done(void* p) => 0;

	// The thread runs until stop clears its flag; its handle is then closed and the field zeroed.
	static void Stops(Action stop, int* flag, int* handle, delegate*<void*, uint> proc, void* param)
	{
		*flag = 1;
		int h = *handle = (int)Module1.CreateThread(proc, param);
		// 258 is WAIT_TIMEOUT: the thread is still running before stop.
		Assert.Equal(258u, Module1.WaitForSingleObject(h, 20u));
		var sw = Stopwatch.StartNew();
		stop();
		Assert.True(sw.ElapsedMilliseconds < 900);
		Assert.Equal(0, *flag | *handle);
		Assert.Equal(0xFFFFFFFFu, Module1.WaitForSingleObject(h, 0u));
		stop();
		Assert.Equal(0, *handle);
	}

	[Fact]
	public void EachStopEndsItsThreadOrGivesUpAfterTheWaitAndClosesTheHandle()
	{
		using var n = new Native();
		byte* r = n.Alloc(1188448), p = n.Alloc(30532), m = n.Alloc(556);
		var rec = (CRecorder*)r;
		var pb = (CPlayback*)p;
		Stops(() => Module1.StopCacheCheckThread(rec), (int*)(r + 828356), (int*)(r + 828368), &Module1.CacheCheckProc, r);
		Stops(() => Module1.fhv(rec), (int*)(r + 24692), (int*)(r + 24704), &Loop, r + 24692);
		// fpu must also close the handle at 828268 and zero it, checked below.
		int ev = *(int*)(r + 828268) = (int)Module1.CreateThread(&Done, null);
		Stops(() => Module1.fpu(rec), (int*)(r + 828260), (int*)(r + 828264), &Loop, r + 828260);
		Assert.Equal(0, *(int*)(r + 828268));
		Assert.Equal(0xFFFFFFFFu, Module1.WaitForSingleObject(ev, 0u));
		// Pinning the static field lets its address pass to the native holder. It is reset to null
		// after use.
		fixed (std.FileListManagerPtr* g = &Module1.g_apFileListManager)
		{
			Module1.ConstructManagerHolder(g, (CNmdNmtFileListManager*)m);
			Stops(() => Module1.StopFileListThread((CNmdNmtFileListManager*)m), (int*)(m + 552), (int*)(m + 548), &Module1.FileListThreadRun, null);
			Module1.ConstructManagerHolder(g, null);
		}
		foreach (int at in new[] { 216, 180 })
		{
			byte* a = (byte*)Module1.@new(368u);
			for (int i = 0; i < 368; i++) a[i] = 0;
			*(int*)(p + at) = (int)a;
		}
		// StopAnalyzerThread must also release and zero both 368-byte objects at 216 and 180.
		Stops(() => Module1.StopAnalyzerThread(pb), (int*)(p + 30228), (int*)(p + 30240), &Loop, p + 30228);
		Assert.Equal(0, *(int*)(p + 216) | *(int*)(p + 180));
		Stops(() => Module1.StopFrameThread(pb), (int*)(p + 30228), (int*)(p + 30244), &Loop, p + 30228);

		hold = held = Module1.g_bForensicSearchThread = Module1.g_bForensicSearchThreadEg = 1;
		void* h1 = Module1.g_hForensicSearchThread = Module1.CreateThread(&Search, null);
		void* h2 = Module1.g_hForensicSearchThreadEg = Module1.CreateThread(&Stubborn, null);
		var sw = Stopwatch.StartNew();
		// The stubborn thread never exits here, so the close waits about one second, then gives up
		// and still closes and clears both handles and flags.
		Module1.CloseForensicSearchThread();
		Assert.InRange(sw.ElapsedMilliseconds, 950, 1900);
		Assert.True(Module1.g_hForensicSearchThread == null && Module1.g_hForensicSearchThreadEg == null);
		Assert.Equal(0, Module1.g_bForensicSearchThread | Module1.g_bForensicSearchThreadEg);
		Assert.Equal(0xFFFFFFFFu, Module1.WaitForSingleObject(h1, 0u) & Module1.WaitForSingleObject(h2, 0u));
		// held is still 1, so the stubborn thread was never ended, only abandoned.
		Assert.Equal(1, Volatile.Read(ref held));
		hold = 0;
		while (Volatile.Read(ref held) != 0) Thread.Sleep(1);
		sw.Restart();
		// With null handles the second close must return at once.
		Module1.CloseForensicSearchThread();
		Assert.True(sw.ElapsedMilliseconds < 100);
	}
}
