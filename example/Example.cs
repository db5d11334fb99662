using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

// Calls a few of the library's jobs as the rest of the program would, on input it makes.
internal static unsafe class Example
{
	static sbyte* CStr(string s)
	{
		byte[] b = Encoding.ASCII.GetBytes(s + "\0");
		IntPtr p = Marshal.AllocHGlobal(b.Length);
		Marshal.Copy(b, 0, p, b.Length);
		return (sbyte*)p;
	}

	static void Main()
	{
		string dir = Path.Combine(Path.GetTempPath(), "example-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		string path = Path.Combine(dir, "rec0001.mp4");

		int ok = Module1.CreateEmptyFile(CStr(path), 2);
		Console.WriteLine("CreateEmptyFile({0}, 2 MB) = {1}, size {2} bytes", Path.GetFileName(path), ok, new FileInfo(path).Length);
		Console.WriteLine("GetFileExt = {0}", new string(Module1.GetFileExt(CStr(path))));

		var ring = (CRingBuffer*)Marshal.AllocHGlobal(16);
		Module1.ddt(ring);
		((int*)ring)[2] = 100;
		((int*)ring)[0] = 10;
		((int*)ring)[1] = 30;
		Console.WriteLine("ring of 100, positions 10 and 30: free {0}, used {1}", Module1.ddp(ring), Module1.ddq(ring));
		Module1.ddu(ring);
		Console.WriteLine("after ddu: free {0}, used {1}", Module1.ddp(ring), Module1.ddq(ring));

		foreach (uint t in new uint[] { 1, 2, 2048, 4096 })
			Console.WriteLine("ConvRecordToRecEvent({0}) = {1}", t, Module1.ConvRecordToRecEvent(t));
		Console.WriteLine("drive 'd' has index {0}, index 3 is '{1}'", Module1.GetDriveIndex((sbyte)'d'), (char)Module1.DriveIdxToChar(3));

		Directory.Delete(dir, true);
	}
}
