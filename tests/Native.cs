/*
 * Every address handed out stays valid until Dispose, which frees all blocks in one pass. A test
 * can therefore keep passing these pointers to native code for its whole run.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

// Zeroed native blocks and C strings for the tests; freed with the test.
internal sealed unsafe class Native : IDisposable
{
	readonly System.Collections.Generic.List<IntPtr> blocks = new System.Collections.Generic.List<IntPtr>();

	public byte* Alloc(int size)
	{
		IntPtr p = Marshal.AllocHGlobal(size);
		// AllocHGlobal leaves memory uninitialised, and the tests rely on fields they never set
		// reading zero.
		for (int i = 0; i < size; i++) ((byte*)p)[i] = 0;
		blocks.Add(p);
		return (byte*)p;
	}

	public sbyte* Str(string s)
	{
		// Encoding.ASCII writes any non-ASCII character as '?'. The appended "\0" is the C
		// terminator.
		byte[] b = Encoding.ASCII.GetBytes(s + "\0");
		byte* p = Alloc(b.Length);
		Marshal.Copy(b, 0, (IntPtr)p, b.Length);
		return (sbyte*)p;
	}

	public static string Read(sbyte* p) => new string(p);

	public void Dispose()
	{
		foreach (IntPtr p in blocks) Marshal.FreeHGlobal(p);
	}
}
