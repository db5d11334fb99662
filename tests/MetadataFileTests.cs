/*
 * Tests SaveMetadata and ReadMetaItemsAt, which writes items to a file and reads back those that
 * start within a span (int 64, here 60) of the asked time. Saved builds a CMetadataSave with a
 * write handle in int 1, a read handle in int 2, and an item list at offset 36 whose head node
 * links to itself. It then saves items built from the given times. List and Take build and drain a
 * separate result list. Reads made with the read handle zeroed can only be answered from items
 * earlier reads left in the CMetaItemCenter at offset 176, which Close releases.
 */
using System;
using System.IO;
using Meta;
using Xunit;

public unsafe class MetadataFileTests
{
	static int* List(Native n)
	{
		int* l = (int*)n.Alloc(12);
		int* head = (int*)n.Alloc(12);
		// An empty list's head node points to itself both ways.
		head[0] = head[1] = (int)head;
		l[1] = (int)head;
		return l;
	}

	// Start times of the items handed to the list; the list is emptied.
	static int[] Take(int* l)
	{
		var r = new int[Module1.GetMetaItemListSize((std.MetaItemList*)l)];
		// Each node's first int is its next pointer and node + 8 holds the item, whose int 8 is
		// its start time.
		int node = *(int*)l[1];
		for (int i = 0; i < r.Length; i++, node = *(int*)node)
			r[i] = ((int*)*(int*)(node + 8))[8];
		Module1.ClearMetaItemList((std.MetaItemList*)l);
		return r;
	}

	// A CMetadataSave with open handles on path, items at the given start times (ending 30 later)
	// saved; a time given twice in a row is that frame's SEC item after its MAIN item.
	static byte* Saved(Native n, string path, params int[] times)
	{
		byte* b = n.Alloc(260);
		sbyte* p = n.Str(path);
		((int*)b)[1] = (int)Module1.CreateFileA(p, 0x40000000u, 3u, 0, 2u, 0u, 0);
		((int*)b)[2] = (int)Module1.CreateFileA(p, 0x80000000u, 3u, 0, 3u, 0u, 0);
		var l = (std.MetaItemList*)(b + 36);
		int* head = (int*)n.Alloc(12);
		head[0] = head[1] = (int)head;
		((int*)b)[10] = (int)head;
		((int*)b)[64] = 60;
		var f = (CMetadataFactory*)n.Alloc(8);
		byte* hdr = n.Alloc(25);
		for (int i = 0; i < times.Length; i++)
		{
			((int*)hdr)[0] = *(int*)(hdr + 17) = times[i];
			((int*)hdr)[1] = *(int*)(hdr + 21) = times[i] + 30;
			// A time equal to the one before it makes a SEC item following that MAIN item.
			var type = i > 0 && times[i - 1] == times[i] ? METADATA_ITEM_TYPE.META_TYPE_SEC : METADATA_ITEM_TYPE.META_TYPE_MAIN;
			Module1.MetaItemListPushBack(l, Module1.CreateMetaItem(f, hdr, type, 0, 25));
		}
		// A successful save returns 1 and leaves the pending list empty.
		Assert.Equal(1, Module1.SaveMetadata((CMetadataSave*)b));
		Assert.Equal(0u, Module1.GetMetaItemListSize(l));
		return b;
	}

	static void Close(byte* b)
	{
		Module1.ReleaseCachedItems((CMetaItemCenter*)(b + 176));
		Module1.DeleteArray((uint)((int*)b)[46]);
		Module1.CloseHandle(((int*)b)[1]);
		Module1.CloseHandle(((int*)b)[2]);
	}

	static void InTemp(Action<string> test)
	{
		string dir = Path.Combine(Path.GetTempPath(), "t3meta" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		try { test(dir); }
		finally { Directory.Delete(dir, true); }
	}

	[Fact]
	public void SavedItemsAreCountedAndReadBackByTime() => InTemp(dir =>
	{
		using var n = new Native();
		string path = Path.Combine(dir, "a.mnt");
		byte* b = Saved(n, path, 100, 160, 160, 220, 280);
		var save = (CMetadataSave*)b;
		// The offset grows by 33 per saved item: 5 items give 165.
		Assert.Equal(5u * 33u, Module1.GetMetadataOffset(save));
		Assert.Equal(5, Module1.ReadMetadataTailCount(n.Str(path)));
		File.WriteAllText(Path.Combine(dir, "b.mnt"), new string('x', 40));
		// A 40-byte file that was not written by the saver gives a count of 0, as does a missing
		// file.
		Assert.Equal(0, Module1.ReadMetadataTailCount(n.Str(Path.Combine(dir, "b.mnt"))));
		Assert.Equal(0, Module1.ReadMetadataTailCount(n.Str(Path.Combine(dir, "none.mnt"))));

		int* l = List(n);
		// Times 150 to 209 take in both 160 items but not 220.
		Assert.Equal(1, Module1.ReadMetaItemsAt(save, 150u, (std.MetaItemList*)l));
		Assert.Equal(new[] { 160, 160 }, Take(l));
		int h = ((int*)b)[2];
		((int*)b)[2] = 0;
		// With no read handle, the 160 pair cached by the previous read is returned.
		Assert.Equal(1, Module1.ReadMetaItemsAt(save, 155u, (std.MetaItemList*)l));
		Assert.Equal(new[] { 160, 160 }, Take(l));
		((int*)b)[2] = h;
		Assert.Equal(1, Module1.ReadMetaItemsAt(save, 270u, (std.MetaItemList*)l));
		Assert.Equal(new[] { 280 }, Take(l));
		Assert.Equal(1, Module1.ReadMetaItemsAt(save, 160u, (std.MetaItemList*)l));
		Assert.Equal(new[] { 160, 160 }, Take(l));
		Close(b);

		// A zeroed CMetadataSave still returns 1, with no items.
		Assert.Equal(1, Module1.ReadMetaItemsAt((CMetadataSave*)n.Alloc(260), 150u, (std.MetaItemList*)l));
		Assert.Empty(Take(l));
	});

	[Fact]
	public void WindowCoversStartUpToStartPlusSpan() => InTemp(dir =>
	{
		using var n = new Native();
		byte* b = Saved(n, Path.Combine(dir, "a.mnt"), 100, 150, 209, 210, 280);
		var save = (CMetadataSave*)b;
		int* l = List(n);
		// 50 is before the first saved start, 100, and returns 0 with no items, even though 100
		// lies within 60 of it.
		Assert.Equal(0, Module1.ReadMetaItemsAt(save, 50u, (std.MetaItemList*)l));
		Assert.Empty(Take(l));
		Assert.Equal(1, Module1.ReadMetaItemsAt(save, 150u, (std.MetaItemList*)l));
		// From 150 the window includes 209 but not 210.
		Assert.Equal(new[] { 150, 209 }, Take(l));
		int h = ((int*)b)[2];
		((int*)b)[2] = 0;
		Assert.Equal(1, Module1.ReadMetaItemsAt(save, 150u, (std.MetaItemList*)l));
		Assert.Equal(new[] { 150, 209 }, Take(l));
		// Without the handle, 209 yields only 209: 210 was never read into the cache, though the
		// file holds it.
		Assert.Equal(1, Module1.ReadMetaItemsAt(save, 209u, (std.MetaItemList*)l));
		Assert.Equal(new[] { 209 }, Take(l));
		((int*)b)[2] = h;
		Assert.Equal(1, Module1.ReadMetaItemsAt(save, 210u, (std.MetaItemList*)l));
		Assert.Equal(new[] { 210 }, Take(l));
		Assert.Equal(1, Module1.ReadMetaItemsAt(save, 209u, (std.MetaItemList*)l));
		// With the handle back, 209 yields 209 and 210 from the file.
		Assert.Equal(new[] { 209, 210 }, Take(l));
		Close(b);
	});
}
