/*
 * Checks that CAutoLock serialises two threads: each adds 1 to a shared counter 10000 times,
 * yielding between the read and the write, so only an exact 20000 shows no update was lost.
 * Locking twice and unlocking twice on one thread, followed by a third thread reaching 30000,
 * shows the section is reentrant and released by balanced unlocks. The section and counter are
 * static because the thread entry is a bare function pointer.
 */
using System.Threading;
using Xunit;

public unsafe class LockTests
{
	static CritSec* cs;
	static int* counter;

	static uint Add(void* p)
	{
		for (int i = 0; i < 10000; i++)
		{
			CAutoLock l;
			Module1.AutoLockConstruct(&l, cs);
			int v = *counter;
			Thread.Yield();
			*counter = v + 1;
			Module1.AutoLockDestruct(&l);
		}
		return 0;
	}

	[Fact]
	public void AutoLockSerialisesTwoThreadsAndTheSectionIsReentrant()
	{
		using var n = new Native();
		cs = (CritSec*)n.Alloc(24);
		counter = (int*)n.Alloc(4);
		void* a = Module1.CreateThread(&Add, null), b = Module1.CreateThread(&Add, null);
		// The OR is zero only if both waits return 0, meaning both threads ended within 60 s.
		Assert.Equal(0u, Module1.WaitForSingleObject(a, 60000u) | Module1.WaitForSingleObject(b, 60000u));
		Module1.CloseHandle(a);
		Module1.CloseHandle(b);
		Assert.Equal(20000, *counter);

		Module1.CritSecLock(cs);
		Module1.CritSecLock(cs);
		Module1.CritSecUnlock(cs);
		Module1.CritSecUnlock(cs);
		// If the two unlocks had not fully released the section, this thread would block and its
		// wait would time out.
		void* c = Module1.CreateThread(&Add, null);
		Assert.Equal(0u, Module1.WaitForSingleObject(c, 60000u));
		Module1.CloseHandle(c);
		Assert.Equal(30000, *counter);
	}
}
