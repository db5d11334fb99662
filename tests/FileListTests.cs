/*
 * Tests the file-list helpers: parent-folder trimming, same-day comparison and name ordering of
 * entries, the count in a metadata file's tail, deep copying of CRecFileData nodes, and the
 * lifetime of the global file list manager. New gives a zeroed manager, Run starts
 * FileListThreadRun for it, and Served queues a request and waits for the worker to drain the
 * queue. Replacing or resetting the global holder must stop the old manager's thread before the
 * test moves on.
 */
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

public unsafe class FileListTests
{
	[Fact]
	public void GetOneLevelUpFolderCutsThePathAtItsParentFolder()
	{
		using var n = new Native();
		// With or without a trailing backslash the result is the same parent, so a final separator
		// does not count as an empty last folder.
		foreach (var (path, parent) in new[] { ("C:\\Rec\\A", "C:\\Rec"), ("C:\\Rec\\A\\", "C:\\Rec") })
		{
			sbyte* up = (sbyte*)n.Alloc(64);
			Module1.GetOneLevelUpFolder(null, n.Str(path), up);
			Assert.Equal(parent, Native.Read(up));
		}
	}

	static CNmdNmtFileListManager* New()
	{
		// 556 bytes, the same size StaticConstruct is given for a manager in ExitHookTests. It is
		// zero-filled because the test writes only the fields it needs.
		byte* m = (byte*)Module1.@new(556u);
		for (int i = 0; i < 556; i++) m[i] = 0;
		return (CNmdNmtFileListManager*)m;
	}

	// FileListThreadRun serves the global manager, m.
	static void Run(CNmdNmtFileListManager* m)
	{
		*(int*)((byte*)m + 552) = 1;
		*(int*)((byte*)m + 548) = (int)Module1.CreateThread(&Module1.FileListThreadRun, null);
	}

	static void Served(Native n, CNmdNmtFileListManager* m)
	{
		// The request is destroyed straight after the push, so the wait below tracks only the
		// queued entry.
		var req = (ReqFileListAccess*)n.Alloc(12);
		Module1.ConstructReqFileListAccess(req);
		*(int*)req = 3;
		var queue = (std.ReqFileListAccessQueue*)((byte*)m + 528);
		Module1.PushBack(queue, req);
		Module1.DestroyReqFileListAccess(req);
		// Polls every 5 ms for up to 5 s. The assert after the loop fails if the worker never
		// emptied the queue.
		var sw = Stopwatch.StartNew();
		while (Module1.GetSize(queue) != 0u && sw.ElapsedMilliseconds < 5000) Thread.Sleep(5);
		Assert.Equal(0u, Module1.GetSize(queue));
	}

	[Fact]
	public void ManagerSortsCopiesCountsServesAndIsReplacedOnce()
	{
		using var n = new Native();
		// An entry is 24 bytes, with the name bytes at the start and the day int at offset 20.
		LIST_NME_FILE_INFO* Info(string name, int day)
		{
			byte* p = n.Alloc(24);
			for (int i = 0; i < name.Length; i++) p[i] = (byte)name[i];
			*(int*)(p + 20) = day;
			return (LIST_NME_FILE_INFO*)p;
		}
		// Returns 1 only when the days match and the first name does not sort before the second. b
		// against a on the same day gives 1, and equal names give 1. a against b gives 0, and
		// different days give 0.
		foreach (var (a, da, b, db, same) in new[] { ("b", 1, "a", 1, 1), ("a", 1, "a", 1, 1), ("a", 1, "b", 1, 0), ("b", 1, "a", 2, 0) })
			Assert.Equal(same, Module1.IsSameDayAndNotBefore(null, Info(a, da), Info(b, db)));
		// Strict less-than on names: true for a before b, false for the reverse and for equal
		// names.
		Assert.True(Module1.compare_nmefileinfo(Info("a", 0), Info("b", 0)));
		Assert.False(Module1.compare_nmefileinfo(Info("b", 0), Info("a", 0)));
		Assert.False(Module1.compare_nmefileinfo(Info("a", 0), Info("a", 0)));

		string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		Directory.CreateDirectory(dir);
		string file = Path.Combine(dir, "a.nmt");
		File.WriteAllBytes(file, new byte[] { 0, 0, 0, 0, 0, 0, 0, 0, 7, 0, 0, 0 });
		// The 12-byte file has 7 in its last four bytes, and that is the count returned. A missing
		// file gives 0.
		Assert.Equal(7, Module1.ReadMetadataTailCount(null, n.Str(file)));
		Assert.Equal(0, Module1.ReadMetadataTailCount(null, n.Str(file + "x")));
		Directory.Delete(dir, true);

		// Two 40-byte list nodes. The CRecFileData starts 8 bytes in, with five CString slots of 4
		// bytes each followed by the int fields.
		byte* src = n.Alloc(40), dst = n.Alloc(40);
		var data = (CRecFileData*)(src + 8);
		for (int i = 0; i < 5; i++)
		{
			sbyte* s = n.Str("s" + i);
			Module1.CStringConstruct((ATL.CString*)(src + 8 + 4 * i), (ATL.CString*)&s);
		}
		Module1.SetLastRecord(data, 11); Module1.SetStreamLength(data, 22); Module1.SetStreamLengthHighPart(data, 33);
		Module1.Construct(null, (CRecFileData*)(dst + 8), data);
		var copy = (CRecFileData*)(dst + 8);
		for (int i = 0; i < 5; i++)
		{
			Assert.Equal("s" + i, Native.Read(((sbyte**)copy)[i]));
			// Each copied string reads the same as its source but at a different address, so
			// Construct duplicates the strings rather than sharing them.
			Assert.True(((sbyte**)copy)[i] != ((sbyte**)data)[i]);
		}
		Assert.Equal(new[] { 11, 22, 33 }, new[] { Module1.GetLastRecord(copy), Module1.GetStreamLength(copy), Module1.GetStreamLengthHighPart(copy) });
		// After both nodes are destroyed, all five string slots in each read zero.
		Module1.DestroyNode((std.RecFileDataListNod._Node*)src);
		Module1.DestroyNode((std.RecFileDataListNod._Node*)dst);
		for (int i = 0; i < 5; i++)
			Assert.Equal(0, ((int*)data)[i] | ((int*)copy)[i]);

		fixed (std.FileListManagerPtr* g = &Module1.g_apFileListManager)
		{
			var m1 = New();
			Module1.ConstructManagerHolder(g, m1);
			Run(m1);
			Served(n, m1);
			// The old worker's thread handle is saved before the move so it can be tested
			// afterwards.
			int h = *(int*)((byte*)m1 + 548);
			var m2 = New();
			std.FileListManagerPtr other;
			Module1.ConstructManagerHolder(&other, m2);
			var sw = Stopwatch.StartNew();
			// Moving a new holder into the global must stop m1's worker within 5 s. The saved
			// handle then fails a zero wait with 0xFFFFFFFF, so it has been closed.
			Module1.MoveFileListManager(g, &other);
			Assert.True(sw.ElapsedMilliseconds < 5000);
			Assert.Equal(0xFFFFFFFFu, Module1.WaitForSingleObject(h, 0u));
			// The global now owns m2, and the source holder is left holding zero.
			Assert.True(Module1.GetManager(g) == m2 && *(int*)&other == 0);
			Run(m2);
			// Moving the holder into itself must keep m2 in place and still served.
			Module1.MoveFileListManager(g, g);
			Assert.True(Module1.GetManager(g) == m2);
			Served(n, m2);
			sw.Restart();
			// Resetting to null stops m2's worker within 5 s and leaves the holder empty.
			Module1.ResetManager(g, null);
			Assert.True(sw.ElapsedMilliseconds < 5000 && Module1.GetManager(g) == null);
		}
	}
}
