/*
 * Tests metadata items. Creating one raises the factory's count at int 1, and a null header with
 * length 0 is still counted. UpdateMetaItemTime takes the start and end from the item's header: a
 * MAIN item reads them at offsets 17 and 21 and a SEC item at 0 and 4. It stores the end in int 9
 * and returns the start. ReleaseMetaItem frees attached buffers and frames and zeroes ints 2, 6
 * and 13, and the free helpers null the caller's pointer.
 */
using Meta;
using Xunit;

public unsafe class MetaItemTests
{
	[Fact]
	public void ItemsTakeTheirTimesFromTheHeaderAndReleaseOnce()
	{
		using var n = new Native();
		var f = (CMetadataFactory*)n.Alloc(8);
		byte* main = n.Alloc(32);
		*(int*)(main + 17) = 1000;
		*(int*)(main + 21) = 1060;
		int* sec = (int*)n.Alloc(16);
		sec[0] = 200; sec[1] = 260;

		CMetaItem* a = Module1.CreateMetaItem(f, main, METADATA_ITEM_TYPE.META_TYPE_MAIN, 0, 32);
		CMetaItem* s = Module1.CreateMetaItem(f, (byte*)sec, METADATA_ITEM_TYPE.META_TYPE_SEC, 0, 16);
		CMetaItem* e = Module1.CreateMetaItem(f, null, METADATA_ITEM_TYPE.META_TYPE_MAIN, 0, 0);
		Assert.Equal(3, ((int*)f)[1]);
		*(int*)(main + 17) = 1;
		// Passing META_TYPE_INVALID makes the item use its own type.
		Assert.Equal(1000u, Module1.UpdateMetaItemTime(a, METADATA_ITEM_TYPE.META_TYPE_INVALID));
		Assert.Equal(1060, ((int*)a)[9]);
		Assert.Equal(200u, Module1.UpdateMetaItemTime(s, METADATA_ITEM_TYPE.META_TYPE_INVALID));
		Assert.Equal(260, ((int*)s)[9]);
		// A null item returns 0, and so does an item made with no header.
		Assert.Equal(0u, Module1.UpdateMetaItemTime(null, METADATA_ITEM_TYPE.META_TYPE_MAIN));
		Assert.Equal(0u, Module1.UpdateMetaItemTime(e, METADATA_ITEM_TYPE.META_TYPE_INVALID));

		((int*)a)[13] = (int)Module1.AllocateMetadataBuffer(f, 8);
		// A frame holding its own buffer is attached at int 6. Together with the buffer at int 13,
		// it gives release two things to free.
		var frame = Module1.InitFrameMain((tagMetaDataFrameMain*)Module1.@new(12u));
		((int*)frame)[2] = (int)Module1.AllocateMetadataBuffer(f, 8);
		((int*)a)[6] = (int)frame;
		foreach (nint p in new[] { (nint)a, (nint)s, (nint)e })
		{
			var it = (CMetaItem*)p;
			// Every item, including those given no buffers, ends with ints 2, 6 and 13 zero. The
			// call is then repeated on the already cleared item before it is deleted.
			Module1.ReleaseMetaItem(it);
			Assert.Equal(new[] { 0, 0, 0 }, new[] { ((int*)it)[2], ((int*)it)[6], ((int*)it)[13] });
			Module1.ReleaseMetaItem(it);
			Module1.delete(it);
		}

		byte* buf = Module1.AllocateMetadataBuffer(f, 16);
		Module1.FreeMetadataBuffer(f, &buf);
		Assert.True(buf == null);
		var fm = Module1.InitFrameMain((tagMetaDataFrameMain*)Module1.@new(12u));
		((int*)fm)[2] = (int)Module1.AllocateMetadataBuffer(f, 8);
		Module1.FreeFrameMain(f, &fm);
		Assert.True(fm == null);
	}
}
