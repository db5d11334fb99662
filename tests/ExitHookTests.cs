/*
 * Tests that each registered exit handler releases its global exactly once, in reverse order of
 * registration, and that the exception filter can be put back. Each handler is preceded in the
 * exit list by a Probe, which records a bitmask of the globals that are already null when it runs.
 * The globals are replaced with fresh objects for the run and the saved ones are reinstated
 * afterwards. The filter check saves the live filter, plants a known previous filter, restores it,
 * then reinstalls the live one.
 */
using System;
using System.Collections.Generic;
using Xunit;

public unsafe class ExitHookTests
{
	/// <summary>
	/// Masks in the order Probe calls run. The field is static because Probe is passed as a bare
	/// function pointer and cannot capture a list.
	/// </summary>
	static readonly List<int> gone = new List<int>();

	// Bit i: the global of the i-th registered handler has been released.
	static void Probe()
	{
		int mask = 0;
		// GetManager takes the address of the static holder, so the field is pinned while its
		// manager is read.
		fixed (std.FileListManagerPtr* g = &Module1.g_apFileListManager)
		{
			bool[] nulls = { Module1.g_lstFileInfo == null, Module1.g_vecEvgReport == null, Module1.g_lstPlayBackMedia == null,
				Module1.g_pMetadataFactory == null, Module1.g_mapNmeFileList == null, Module1.GetManager(g) == null, Module1.g_mapStrList == null };
			// Bit i follows handler registration order: bit 0 is the file info list, bit 5 the
			// manager, bit 6 the string list map.
			for (int i = 0; i < 7; i++) mask |= nulls[i] ? 1 << i : 0;
		}
		gone.Add(mask);
	}

	[Fact]
	public void ExitListRunsEachDestructorOnceLastFirstAndTheFilterIsRestored()
	{
		var lst = Module1.g_lstFileInfo; var vec = Module1.g_vecEvgReport; var media = Module1.g_lstPlayBackMedia;
		var factory = Module1.g_pMetadataFactory; var nme = Module1.g_mapNmeFileList; var str = Module1.g_mapStrList;
		// Each global gets a freshly built object so the handlers destroy these and not the
		// process's own. The originals, kept on the two lines above, go back in after the asserts.
		Module1.g_lstFileInfo = (std.FileInfoList*)Module1.ListConstruct((uint)(8 + sizeof(_fileinfo_ex_t)));
		Module1.g_vecEvgReport = (std.EvgReportVector*)Module1.StaticConstruct(20u);
		Module1.g_lstPlayBackMedia = (std._Container_base12*)Module1.ListConstruct(12u);
		Module1.g_pMetadataFactory = Module1.InitMetadataFactory((CMetadataFactory*)Module1.StaticConstruct(8u));
		Module1.g_mapNmeFileList = (std.NmeFileListMap*)Module1.TreeConstruct(32u, 0);
		Module1.g_mapStrList = (std.StrListMap*)Module1.TreeConstruct(48u, 40);
		fixed (std.FileListManagerPtr* g = &Module1.g_apFileListManager)
			Module1.ConstructManagerHolder(g, (CNmdNmtFileListManager*)Module1.StaticConstruct(556u));

		gone.Clear();
		// Probe is queued just before each register call, so the last-first run follows every
		// handler with the probe queued ahead of it. Handler 6 runs first and its probe records
		// 64; handler 5 then makes it 96; and so on up to 127 after handler 0.
		foreach (Action register in new Action[] { Module1.RegisterFileInfoListExitHandler, Module1.RegisterEvgReportsExitHandler, Module1.RegisterPlayBackMediaListExitHandler,
			Module1.RegisterMetadataFactoryExitHandler, Module1.RegisterNmeFileListMapExitHandler, Module1.RegisterFileListManagerExitHandler, Module1.RegisterStrListMapExitHandler })
		{
			Module1._atexit_m(&Probe);
			register();
		}
		Module1.RunAtExit();
		// A second run must add nothing, so seven masks in total show the list is emptied once it
		// has run.
		Module1.RunAtExit();
		Assert.Equal(new[] { 64, 96, 112, 120, 124, 126, 127 }, gone);

		Module1.g_lstFileInfo = lst; Module1.g_vecEvgReport = vec; Module1.g_lstPlayBackMedia = media;
		Module1.g_pMetadataFactory = factory; Module1.g_mapNmeFileList = nme; Module1.g_mapStrList = str;

		// Installing zero returns the live filter, so it can be reinstated later.
		IntPtr previous = Module1.PreviousExceptionFilter, current = Module1.SetUnhandledExceptionFilter(IntPtr.Zero);
		Module1.PreviousExceptionFilter = (IntPtr)0x1234;
		// RestoreExceptionFilter must install PreviousExceptionFilter. The value it put in place
		// comes back from the next Set call, which also puts the live filter back.
		Assert.Equal(1, Module1.RestoreExceptionFilter());
		Assert.Equal((IntPtr)0x1234, Module1.SetUnhandledExceptionFilter(current));
		Module1.PreviousExceptionFilter = previous;
	}
}
