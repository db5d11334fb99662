/*
 * Runs a few of the module's functions on input it builds itself in a fresh temporary directory,
 * and prints each result. Strings and structures are made by hand on the unmanaged heap: CStr
 * gives NUL-terminated ASCII copies, Zeroed gives cleared blocks, and fields are then written at
 * fixed byte or int offsets. The metadata part depends on order. The two file handles and an empty
 * item list go into the save object first, then items are pushed, then SaveMetadata writes them,
 * and only then do the read-back and the seek by time use the same object.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

// Calls a few of the library's functions as the rest of the program would, on input it makes.
internal static unsafe class Example
{
	static sbyte* CStr(string s)
	{
		// Characters outside ASCII become '?', and the appended NUL makes the bytes a C string.
		byte[] b = Encoding.ASCII.GetBytes(s + "\0");
		IntPtr p = Marshal.AllocHGlobal(b.Length);
		Marshal.Copy(b, 0, p, b.Length);
		return (sbyte*)p;
	}

	static void* Zeroed(int size)
	{
		byte* p = (byte*)Marshal.AllocHGlobal(size);
		for (int i = 0; i < size; i++) p[i] = 0;
		return p;
	}

	// The head node of an empty std::list, linked to itself.
	static int EmptyListHead()
	{
		int* head = (int*)Zeroed(12);
		// Addresses are stored as int here and throughout Main, so these layouts hold only in a
		// 32-bit process.
		head[0] = head[1] = (int)head;
		return (int)head;
	}

	static void Main()
	{
		string dir = Path.Combine(Path.GetTempPath(), "example-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		string path = Path.Combine(dir, "rec0001.mp4");

		int ok = Module1.CreateEmptyFile(CStr(path), 2);
		Console.WriteLine("CreateEmptyFile({0}, 2 MB) = {1}, size {2} bytes", Path.GetFileName(path), ok, new FileInfo(path).Length);
		Console.WriteLine("GetFileExt = {0}", new string(Module1.GetFileExt(CStr(path))));

		// The constructor runs first, so the three ints written next replace whatever it set at
		// +0, +4 and +8.
		var ring = (CRingBuffer*)Marshal.AllocHGlobal(16);
		Module1.ConstructRingBuffer(ring);
		((int*)ring)[2] = 100;
		((int*)ring)[0] = 10;
		((int*)ring)[1] = 30;
		Console.WriteLine("ring of 100, positions 10 and 30: free {0}, used {1}", Module1.GetRingFreeSize(ring), Module1.GetRingUsedSize(ring));
		Module1.ResetRingBuffer(ring);
		Console.WriteLine("after ResetRingBuffer: free {0}, used {1}", Module1.GetRingFreeSize(ring), Module1.GetRingUsedSize(ring));

		foreach (uint t in new uint[] { 1, 2, 2048, 4096 })
			Console.WriteLine("ConvRecordToRecEvent({0}) = {1}", t, Module1.ConvRecordToRecEvent(t));
		Console.WriteLine("drive 'd' has index {0}, index 3 is '{1}'", Module1.GetDriveIndex((sbyte)'d'), (char)Module1.DriveIdxToChar(3));

		// A camera's metadata: three items saved to a file, the count read back, and a seek by time.
		string mnt = Path.Combine(dir, "cam01.mnt");
		// Two handles on one file go in at +4 and +8. The first is created for writing
		// (CREATE_ALWAYS) and the second is opened for reading (OPEN_EXISTING). The second open
		// works only because the first call has already made the file, and share mode 3 lets both
		// stay open.
		var save = (byte*)Zeroed(260);
		((int*)save)[1] = (int)Module1.CreateFileA(CStr(mnt), 0x40000000u, 3u, 0, 2u, 0u, 0);
		((int*)save)[2] = (int)Module1.CreateFileA(CStr(mnt), 0x80000000u, 3u, 0, 3u, 0u, 0);
		((int*)save)[10] = EmptyListHead();
		((int*)save)[64] = 60;
		var factory = (CMetadataFactory*)Zeroed(8);
		// Each item gets the values t and t + 30 at +17 and +21, so the three items carry 100/130,
		// 160/190 and 220/250.
		byte* header = (byte*)Zeroed(25);
		foreach (int t in new[] { 100, 160, 220 })
		{
			*(int*)(header + 17) = t;
			*(int*)(header + 21) = t + 30;
			Module1.MetaItemListPushBack((std.MetaItemList*)(save + 36), Module1.CreateMetaItem(factory, header, Meta.METADATA_ITEM_TYPE.META_TYPE_MAIN, 0, 25));
		}
		Console.WriteLine("SaveMetadata = {0}, items in the tail: {1}", Module1.SaveMetadata((CMetadataSave*)save), Module1.ReadMetadataTailCount(CStr(mnt)));
		// The result list's head node pointer sits at +4 and is set before the call, so
		// ReadMetaItemsAt receives an empty list.
		var found = (std.MetaItemList*)Zeroed(12);
		((int*)found)[1] = EmptyListHead();
		int ok2 = Module1.ReadMetaItemsAt((CMetadataSave*)save, 150, found);
		// The head's first link is the first node; that node's +8 holds the item pointer, and the
		// int at +32 of that item is what gets printed.
		int first = *(int*)((int*)found)[1];
		Console.WriteLine("ReadMetaItemsAt(150) = {0}: {1} item(s), the first starts at {2}", ok2, Module1.GetMetaItemListSize(found), ((int*)*(int*)(first + 8))[8]);
		// Both handles are closed before the directory is deleted, since a file that is still open
		// cannot be removed on Windows.
		Module1.CloseHandle(((int*)save)[1]);
		Module1.CloseHandle(((int*)save)[2]);

		Directory.Delete(dir, true);
	}
}
