/*
 * Tests the file helpers in a temporary folder: creating a sized empty file, copying with and
 * without overwrite, deleting a read-only file, reading extensions and lengths, reading INI
 * values, and closing handles held in a CMetaIO, in a bare handle slot and in a CDecoder. A closed
 * handle shows up as SetFilePointer returning -1 on it. The folder is removed in the finally block
 * even when an assert fails.
 */
using System;
using System.IO;
using Xunit;

public unsafe class FileTests
{
	[Fact]
	public void FilesAreMadeCopiedDeletedAndClosedAndSettingsRead()
	{
		string dir = Path.Combine(Path.GetTempPath(), "t2files" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		try
		{
			using var n = new Native();
			sbyte* big = n.Str(Path.Combine(dir, "big.dat"));
			// The size is in MiB: 2 gives 2 × 1048576 = 2097152 bytes. A missing parent folder
			// makes the call return 0.
			Assert.Equal(1, Module1.CreateEmptyFile(big, 2u));
			Assert.Equal(2097152L, new FileInfo(Path.Combine(dir, "big.dat")).Length);
			Assert.Equal(0, Module1.CreateEmptyFile(n.Str(Path.Combine(dir, "no", "x.dat")), 1u));

			string other = Path.Combine(dir, "other.dat");
			File.WriteAllText(other, "keep");
			// A non-zero last argument refuses to overwrite: the call returns 0 and the 4-byte
			// "keep" stays. Zero overwrites with the 2 MiB file.
			Assert.Equal(0, Module1.CopyFile(big, n.Str(other), 1));
			Assert.Equal(4L, new FileInfo(other).Length);
			Assert.Equal(1, Module1.CopyFile(big, n.Str(other), 0));
			Assert.Equal(2097152L, new FileInfo(other).Length);

			// The file is made read-only first, so deleting succeeds only because the helper can
			// remove such a file. A second delete of the gone file returns 0.
			File.SetAttributes(other, FileAttributes.ReadOnly);
			Assert.Equal(1, Module1.DeleteRecordFile(null, n.Str(other)));
			Assert.False(File.Exists(other));
			Assert.Equal(0, Module1.DeleteRecordFile(null, n.Str(other)));

			// The text after the dot comes back, and a name with no dot gives null. CharsLength
			// counts the characters without the terminator.
			Assert.Equal("mp4", Native.Read(Module1.GetFileExt(n.Str("a.mp4"))));
			Assert.True(Module1.GetFileExt(n.Str("ab")) == null);
			Assert.Equal(new[] { 5u, 0u }, new[] { Module1.CharsLength(n.Str("a.mp4")), Module1.CharsLength(n.Str("")) });

			string ini = Path.Combine(dir, "s.ini");
			// The spaces around "=" are dropped, giving the 6-character value D:\rec. Size sits
			// under [Other], so a lookup in [Rec] misses.
			File.WriteAllText(ini, "[Rec]\r\nPath = D:\\rec\r\n[Other]\r\nSize=9\r\n");
			sbyte* buf = (sbyte*)n.Alloc(64);
			sbyte* iniPath = n.Str(ini);
			Assert.Equal(6u, Module1.GetPrivateProfileString(n.Str("Rec"), n.Str("Path"), n.Str("x"), buf, 64u, iniPath));
			Assert.Equal("D:\\rec", Native.Read(buf));
			// A missing key copies the default and returns its length.
			Assert.Equal(3u, Module1.GetPrivateProfileString(n.Str("Rec"), n.Str("Size"), n.Str("def"), buf, 64u, iniPath));
			Assert.Equal("def", Native.Read(buf));
			// A 4-byte buffer holds 3 characters plus the terminator, so the value is cut to D:\
			// and 3 is returned.
			Assert.Equal(3u, Module1.GetPrivateProfileString(n.Str("Rec"), n.Str("Path"), n.Str("x"), buf, 4u, iniPath));
			Assert.Equal("D:\\", Native.Read(buf));

			int h1 = (int)Module1.CreateFileA(big, 0x80000000u, 3u, 0, 3u, 0u, 0);
			int h2 = (int)Module1.CreateFileA(big, 0x80000000u, 3u, 0, 3u, 0u, 0);
			int h3 = (int)Module1.CreateFileA(big, 0x80000000u, 3u, 0, 3u, 0u, 0);
			int h4 = (int)Module1.CreateFileA(big, 0x80000000u, 3u, 0, 3u, 0u, 0);
			// Used as a CMetaIO with the first handle in int 1 and the second in int 2.
			int* meta = (int*)n.Alloc(20);
			meta[1] = h1; meta[2] = h2;
			Module1.CloseFirstFileHandle((CMetaIO*)meta);
			Module1.CloseSecondFileHandle((CMetaIO*)meta);
			Assert.Equal(new[] { 0, 0 }, new[] { meta[1], meta[2] });
			meta[1] = h3;
			// The second closer touches only int 2, so h3 in int 1 survives. The first closer is
			// then called twice, and the second call finds the slot already zero.
			Module1.CloseSecondFileHandle((CMetaIO*)meta);
			Assert.Equal(h3, meta[1]);
			Module1.CloseFirstFileHandle((CMetaIO*)meta);
			Module1.CloseFirstFileHandle((CMetaIO*)meta);
			// All three handles now fail SetFilePointer, so all were closed.
			Assert.Equal(new[] { -1, -1, -1 }, new[] { Module1.SetFilePointer(h1, 0, 0, 0u), Module1.SetFilePointer(h2, 0, 0, 0u), Module1.SetFilePointer(h3, 0, 0, 0u) });

			int closed = h4;
			// Unlike the CMetaIO closers, this one leaves -1 in the slot rather than zero.
			Module1.CloseFileHandle(null, (void**)&h4);
			Assert.Equal(-1, h4);
			Assert.Equal(-1, Module1.SetFilePointer(closed, 0, 0, 0u));
			int dec = (int)Module1.CreateFileA(big, 0x80000000u, 3u, 0, 3u, 0u, 0);
			int keep = dec;
			// The handle in the CDecoder's first int is closed and the slot zeroed, as the two
			// asserts show.
			Module1.FreeDecoderLibrary((CDecoder*)&dec);
			Assert.Equal(0, dec);
			Assert.Equal(-1, Module1.SetFilePointer(keep, 0, 0, 0u));
		}
		finally
		{
			Directory.Delete(dir, true);
		}
	}
}
