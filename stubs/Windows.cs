// Stand-in for the Windows API (kernel32) that the module imports.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _SYSTEMTIME
{
}

[StructLayout(LayoutKind.Sequential, Size = 172)]
internal struct _TIME_ZONE_INFORMATION
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct _RTL_CRITICAL_SECTION
{
}

internal partial class Module1
{
	// One table for file, thread, event and library handles; 0 and -1 are never handed out.
	private static readonly Dictionary<int, object> winHandles = new Dictionary<int, object>();
	private static int winNextHandle;
	// Lock objects of the critical sections, keyed by the section's address.
	private static readonly Dictionary<int, object> winCritSecs = new Dictionary<int, object>();
	private static IntPtr winExceptionFilter;

	private static int WinAddHandle(object o)
	{
		lock (winHandles)
		{
			winNextHandle += 4;
			winHandles[winNextHandle] = o;
			return winNextHandle;
		}
	}

	private static object WinGetHandle(int h)
	{
		lock (winHandles)
		{
			winHandles.TryGetValue(h, out object o);
			return o;
		}
	}

	// Windows paths use backslashes.
	private static unsafe string WinPath(sbyte* p)
	{
		return new string(p).Replace('\\', Path.DirectorySeparatorChar);
	}

	/// <summary>
	/// Access is write-only whenever the GENERIC_WRITE bit is set, even with GENERIC_READ too,
	/// unlike CreateFileA, which then grants both. The security, flag and template arguments are
	/// ignored.
	/// </summary>
	internal static unsafe void* CreateFileA(sbyte* lpFileName, uint dwDesiredAccess, uint dwShareMode, int lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, int hTemplateFile)
	{
		// Callers ask for GENERIC_READ or GENERIC_WRITE, and CREATE_ALWAYS (2) or OPEN_EXISTING (3).
		FileAccess access = (dwDesiredAccess & 0x40000000u) != 0 ? FileAccess.Write : FileAccess.Read;
		// Every disposition other than CREATE_ALWAYS opens an existing file here, unlike Windows,
		// where CREATE_NEW, OPEN_ALWAYS and TRUNCATE_EXISTING act otherwise.
		FileMode mode = dwCreationDisposition == 2u ? FileMode.Create : FileMode.Open;
		try
		{
			// FILE_SHARE_READ/WRITE/DELETE have the FileShare bit values.
			FileStream fs = new FileStream(WinPath(lpFileName), mode, access, (FileShare)(dwShareMode & 7u), 1);
			return (void*)WinAddHandle(fs);
		}
		catch (Exception)
		{
			return (void*)(-1);
		}
	}

	internal static unsafe int SetFilePointer(void* hFile, int lDistanceToMove, int lpDistanceToMoveHigh, uint dwMoveMethod)
	{
		return SetFilePointer((int)hFile, lDistanceToMove, lpDistanceToMoveHigh, dwMoveMethod);
	}

	// Returns the new position, or 0xFFFFFFFF (-1) on failure; callers pass no high part (lpDistanceToMoveHigh 0).
	internal static unsafe int SetFilePointer(int hFile, int lDistanceToMove, int lpDistanceToMoveHigh, uint dwMoveMethod)
	{
		FileStream fs = WinGetHandle(hFile) as FileStream;
		if (fs == null)
		{
			return -1;
		}
		try
		{
			return (int)fs.Seek(lDistanceToMove, (SeekOrigin)dwMoveMethod);
		}
		catch (Exception)
		{
			return -1;
		}
	}

	internal static unsafe int SetEndOfFile(void* hFile)
	{
		FileStream fs = WinGetHandle((int)hFile) as FileStream;
		if (fs == null)
		{
			return 0;
		}
		try
		{
			fs.SetLength(fs.Position);
			return 1;
		}
		catch (Exception)
		{
			return 0;
		}
	}

	internal static unsafe int FlushFileBuffers(void* hFile)
	{
		FileStream fs = WinGetHandle((int)hFile) as FileStream;
		if (fs == null)
		{
			return 0;
		}
		// A failing flush throws here, where Windows returns 0.
		fs.Flush(true);
		return 1;
	}

	// ReadFile and WriteFile: the byte count stays 0 unless the transfer succeeds.
	private static unsafe int WinTransfer(int hFile, uint* count, Func<FileStream, int> transfer)
	{
		*count = 0u;
		FileStream fs = WinGetHandle(hFile) as FileStream;
		if (fs == null)
		{
			return 0;
		}
		try
		{
			*count = (uint)transfer(fs);
			return 1;
		}
		catch (Exception)
		{
			return 0;
		}
	}

	internal static unsafe int ReadFile(int hFile, void* lpBuffer, uint nNumberOfBytesToRead, uint* lpNumberOfBytesRead, void* lpOverlapped)
	{
		IntPtr dst = (IntPtr)lpBuffer;
		return WinTransfer(hFile, lpNumberOfBytesRead, fs =>
		{
			byte[] buf = new byte[nNumberOfBytesToRead];
			int total = 0;
			int n;
			while (total < buf.Length && (n = fs.Read(buf, total, buf.Length - total)) > 0)
			{
				total += n;
			}
			Marshal.Copy(buf, 0, dst, total);
			return total;
		});
	}

	internal static unsafe int WriteFile(int hFile, void* lpBuffer, uint nNumberOfBytesToWrite, uint* lpNumberOfBytesWritten, void* lpOverlapped)
	{
		IntPtr src = (IntPtr)lpBuffer;
		return WinTransfer(hFile, lpNumberOfBytesWritten, fs =>
		{
			byte[] buf = new byte[nNumberOfBytesToWrite];
			Marshal.Copy(src, buf, 0, buf.Length);
			fs.Write(buf, 0, buf.Length);
			fs.Flush();
			return buf.Length;
		});
	}

	internal static int CloseHandle(int hObject)
	{
		object o;
		lock (winHandles)
		{
			if (!winHandles.TryGetValue(hObject, out o))
			{
				return 0;
			}
			winHandles.Remove(hObject);
		}
		// A thread keeps running after its handle is closed.
		(o as IDisposable)?.Dispose();
		return 1;
	}

	internal static int CloseHandle(uint hObject)
	{
		return CloseHandle((int)hObject);
	}

	internal static unsafe int CloseHandle(void* hObject)
	{
		return CloseHandle((int)hObject);
	}

	internal static int CloseHandle(IntPtr hObject)
	{
		return CloseHandle((int)hObject);
	}

	internal static unsafe int CopyFileA(sbyte* lpExistingFileName, sbyte* lpNewFileName, int bFailIfExists)
	{
		try
		{
			File.Copy(WinPath(lpExistingFileName), WinPath(lpNewFileName), bFailIfExists == 0);
			return 1;
		}
		catch (Exception)
		{
			return 0;
		}
	}

	// Case-insensitive section and key; the value is trimmed and copied with at most nSize - 1 characters plus the terminator.
	internal static unsafe uint GetPrivateProfileStringA(sbyte* lpAppName, sbyte* lpKeyName, sbyte* lpDefault, sbyte* lpReturnedString, uint nSize, sbyte* lpFileName)
	{
		// A null section or key is read as an empty name here, unlike Windows, which then copies
		// out all section or key names.
		string section = "[" + new string(lpAppName) + "]";
		string key = new string(lpKeyName);
		string value = new string(lpDefault);
		string path = WinPath(lpFileName);
		if (File.Exists(path))
		{
			bool inSection = false;
			foreach (string raw in File.ReadAllLines(path, Encoding.GetEncoding(28591)))
			{
				string line = raw.Trim();
				int eq = line.IndexOf('=');
				if (line.StartsWith("["))
				{
					inSection = string.Equals(line, section, StringComparison.OrdinalIgnoreCase);
				}
				else if (inSection && eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
				{
					value = line.Substring(eq + 1).Trim();
					break;
				}
			}
		}
		int count = (int)Math.Min((uint)value.Length, nSize - 1u);
		for (int i = 0; i < count; i++)
		{
			lpReturnedString[i] = (sbyte)value[i];
		}
		lpReturnedString[count] = 0;
		return (uint)count;
	}

	// Starts lpStartAddress(lpParameter) on a new thread and returns the thread's handle.
	internal static unsafe void* CreateThread(delegate*<void*, uint> lpStartAddress, void* lpParameter)
	{
		IntPtr proc = (IntPtr)lpStartAddress;
		IntPtr param = (IntPtr)lpParameter;
		Thread t = new Thread(() => ((delegate*<void*, uint>)proc)((void*)param));
		t.IsBackground = true;
		int h = WinAddHandle(t);
		t.Start();
		return (void*)h;
	}

	// 0 (WAIT_OBJECT_0) when the thread has ended or the event is set, 258 (WAIT_TIMEOUT) after dwMilliseconds, 0xFFFFFFFF for a bad handle.
	internal static uint WaitForSingleObject(int hHandle, uint dwMilliseconds)
	{
		object o = WinGetHandle(hHandle);
		int ms = dwMilliseconds == 0xFFFFFFFFu ? Timeout.Infinite : (int)Math.Min(dwMilliseconds, int.MaxValue);
		Thread t = o as Thread;
		if (t != null)
		{
			return t.Join(ms) ? 0u : 258u;
		}
		WaitHandle w = o as WaitHandle;
		if (w != null)
		{
			return w.WaitOne(ms) ? 0u : 258u;
		}
		return 0xFFFFFFFFu;
	}

	internal static uint WaitForSingleObject(uint hHandle, uint dwMilliseconds)
	{
		return WaitForSingleObject((int)hHandle, dwMilliseconds);
	}

	internal static unsafe uint WaitForSingleObject(void* hHandle, uint dwMilliseconds)
	{
		return WaitForSingleObject((int)hHandle, dwMilliseconds);
	}

	internal static uint WaitForSingleObject(IntPtr hHandle, uint dwMilliseconds)
	{
		return WaitForSingleObject((int)hHandle, dwMilliseconds);
	}

	internal static int SetEvent(uint hEvent)
	{
		EventWaitHandle e = WinGetHandle((int)hEvent) as EventWaitHandle;
		return e != null && e.Set() ? 1 : 0;
	}

	internal static void Sleep(uint dwMilliseconds)
	{
		Thread.Sleep(dwMilliseconds == 0xFFFFFFFFu ? Timeout.Infinite : (int)Math.Min(dwMilliseconds, int.MaxValue));
	}

	internal static uint GetTickCount()
	{
		return (uint)Environment.TickCount;
	}

	// Re-entrant for the owning thread, exclusive across threads (Monitor has the same rules).
	internal static unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection)
	{
		// The section's own bytes are never read or written and no initialisation is needed,
		// unlike Windows, which keeps the lock state inside the structure.
		object o;
		lock (winCritSecs)
		{
			if (!winCritSecs.TryGetValue((int)lpCriticalSection, out o))
			{
				o = new object();
				winCritSecs[(int)lpCriticalSection] = o;
			}
		}
		Monitor.Enter(o);
	}

	internal static unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection)
	{
		object o;
		lock (winCritSecs)
		{
			o = winCritSecs[(int)lpCriticalSection];
		}
		Monitor.Exit(o);
	}

	internal static unsafe int InterlockedIncrement(int* Addend)
	{
		return Interlocked.Increment(ref *Addend);
	}

	internal static unsafe int InterlockedDecrement(int* Addend)
	{
		return Interlocked.Decrement(ref *Addend);
	}

	internal static int FreeLibrary(uint hLibModule)
	{
		return CloseHandle(hLibModule);
	}

	// The filter is kept as a code address; the previous one is returned.
	internal static IntPtr SetUnhandledExceptionFilter(IntPtr lpTopLevelExceptionFilter)
	{
		// The filter is stored but never called, unlike Windows, which calls it on an unhandled
		// exception.
		return Interlocked.Exchange(ref winExceptionFilter, lpTopLevelExceptionFilter);
	}
}
