// Stand-in for the MSVC C and C++ runtime (msvcr/msvcp imports) that the module calls.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct tm
{
	internal int tm_sec, tm_min, tm_hour, tm_mday, tm_mon, tm_year, tm_wday, tm_yday, tm_isdst;
}

// _flag bits: 1 read, 2 write, 4 unbuffered, 8 buffer owned by the runtime, 0x10 end of file, 0x80 read/write.
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal unsafe struct _iobuf
{
	internal sbyte* _ptr;
	internal int _cnt;
	internal sbyte* _base;
	internal int _flag, _file, _charbuf, _bufsiz;
}

internal partial class Module1
{
	internal static unsafe void* CrtAlloc(uint n)
	{
		return (void*)Marshal.AllocHGlobal((IntPtr)(long)Math.Max(n, 1u));
	}

	internal static unsafe void CrtFree(void* p)
	{
		if (p != null)
		{
			Marshal.FreeHGlobal((IntPtr)p);
		}
	}

	internal static unsafe void* @new(uint n) { return CrtAlloc(n); }

	internal static unsafe void delete(void* p) { CrtFree(p); }

	internal static unsafe void delete(int p) { CrtFree((void*)p); }

	internal static unsafe void* malloc(uint n) { return CrtAlloc(n); }

	internal static unsafe void free(void* p) { CrtFree(p); }

	internal static unsafe void free(uint p) { CrtFree((void*)p); }

	internal static unsafe int NewArray(uint n) { return (int)CrtAlloc(n); }

	internal static unsafe void DeleteArray(void* p) { CrtFree(p); }

	internal static unsafe void DeleteArray(uint p) { CrtFree((void*)p); }

	internal static unsafe void* memmove(void* dst, void* src, uint n)
	{
		byte* d = (byte*)dst;
		byte* s = (byte*)src;
		if (d < s)
		{
			for (uint i = 0; i < n; i++) d[i] = s[i];
		}
		else
		{
			for (uint i = n; i-- > 0;) d[i] = s[i];
		}
		return dst;
	}

	static TimeZoneInfo crtZone;
	static unsafe int* crtTimezone = (int*)CrtAlloc(4);
	[ThreadStatic] static IntPtr crtTm;
	static readonly DateTime crtEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

	// The zone read by the last _tzset (the first use reads it, as the CRT does).
	static TimeZoneInfo CrtZone()
	{
		if (crtZone == null) _tzset();
		return crtZone;
	}

	internal static unsafe void _tzset()
	{
		TimeZoneInfo.ClearCachedData();
		crtZone = TimeZoneInfo.Local;
		*crtTimezone = -(int)crtZone.BaseUtcOffset.TotalSeconds;
	}

	internal static unsafe int* __timezone()
	{
		CrtZone();
		return crtTimezone;
	}

	internal static unsafe int _time32(int* t)
	{
		int now = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		if (t != null) *t = now;
		return now;
	}

	internal static unsafe tm* _localtime32(int* t)
	{
		if (t == null || *t < 0) return null;
		if (crtTm == IntPtr.Zero) crtTm = (IntPtr)CrtAlloc(36);
		tm* r = (tm*)crtTm;
		CrtFillTm(r, *t);
		return r;
	}

	static unsafe void CrtFillTm(tm* r, long t)
	{
		TimeZoneInfo z = CrtZone();
		DateTime u = crtEpoch.AddSeconds(t);
		DateTime l = TimeZoneInfo.ConvertTimeFromUtc(u, z);
		r->tm_sec = l.Second;
		r->tm_min = l.Minute;
		r->tm_hour = l.Hour;
		r->tm_mday = l.Day;
		r->tm_mon = l.Month - 1;
		r->tm_year = l.Year - 1900;
		r->tm_wday = (int)l.DayOfWeek;
		r->tm_yday = l.DayOfYear - 1;
		r->tm_isdst = z.IsDaylightSavingTime(new DateTimeOffset(u)) ? 1 : 0;
	}

	// Local tm to seconds; out-of-range fields carry over, and the tm is rewritten normalised.
	internal static unsafe int _mktime32(tm* p)
	{
		TimeZoneInfo z = CrtZone();
		long t;
		try
		{
			DateTime l = new DateTime(1900 + p->tm_year, 1, 1).AddMonths(p->tm_mon)
				.AddDays(p->tm_mday - 1).AddHours(p->tm_hour).AddMinutes(p->tm_min).AddSeconds(p->tm_sec);
			TimeSpan off = z.GetUtcOffset(l);
			if (p->tm_isdst >= 0 && z.IsAmbiguousTime(l))
			{
				// A local time that the clock repeats: a positive tm_isdst takes the daylight
				// (greater) offset, 0 the standard one.
				TimeSpan[] o = z.GetAmbiguousTimeOffsets(l);
				off = (p->tm_isdst > 0) == (o[0] > o[1]) ? o[0] : o[1];
			}
			t = (long)(l - off - crtEpoch).TotalSeconds;
		}
		catch (ArgumentOutOfRangeException)
		{
			return -1;
		}
		if (t < 0 || t > int.MaxValue) return -1;
		CrtFillTm(p, t);
		return (int)t;
	}

	internal static unsafe int _chmod(sbyte* path, int mode)
	{
		try
		{
			string f = WinPath(path);
			FileAttributes a = File.GetAttributes(f);
			File.SetAttributes(f, (mode & 128) != 0 ? a & ~FileAttributes.ReadOnly : a | FileAttributes.ReadOnly);
			return 0;
		}
		catch (Exception)
		{
			return -1;
		}
	}

	// Refuses a read-only file, as on Windows.
	internal static unsafe int _unlink(sbyte* path)
	{
		try
		{
			string f = WinPath(path);
			if (!File.Exists(f) || (File.GetAttributes(f) & FileAttributes.ReadOnly) != 0) return -1;
			File.Delete(f);
			return 0;
		}
		catch (Exception)
		{
			return -1;
		}
	}

	static readonly ConcurrentDictionary<uint, object> crtFileLocks = new ConcurrentDictionary<uint, object>();

	internal static void _lock_file(uint file)
	{
		Monitor.Enter(crtFileLocks.GetOrAdd(file, k => new object()));
	}

	internal static void _unlock_file(uint file)
	{
		Monitor.Exit(crtFileLocks[file]);
	}

	// Mode 0 full, 4 none (the only ones callers use); a null buffer gets one of size bytes from the runtime.
	internal static unsafe int setvbuf(uint file, sbyte* buf, int mode, uint size)
	{
		_iobuf* f = (_iobuf*)file;
		if (mode == 0 && (size < 2 || size > int.MaxValue)) return -1;
		if ((f->_flag & 8) != 0) CrtFree(f->_base);
		f->_flag &= ~12;
		if (mode == 4)
		{
			f->_flag |= 4;
			f->_base = (sbyte*)&f->_charbuf;
			f->_bufsiz = 2;
		}
		else
		{
			if (buf == null)
			{
				buf = (sbyte*)CrtAlloc(size);
				f->_flag |= 8;
			}
			f->_base = buf;
			f->_bufsiz = (int)(size & ~1u);
		}
		f->_ptr = f->_base;
		f->_cnt = 0;
		return 0;
	}

	// Puts c in front of the unread characters of the buffer; the stream must be open for reading.
	internal static unsafe ushort ungetwc(ushort c, _iobuf* f)
	{
		if ((f->_flag & 0x81) == 0) return 0xFFFF;
		if (f->_base == null)
		{
			f->_base = f->_ptr = (sbyte*)CrtAlloc(4096);
			f->_bufsiz = 4096;
			f->_cnt = 0;
			f->_flag |= 8;
		}
		if (f->_ptr == f->_base)
		{
			if (f->_cnt != 0) return 0xFFFF;
			f->_ptr += 2;
		}
		f->_ptr -= 2;
		*(ushort*)f->_ptr = c;
		f->_cnt += 2;
		f->_flag = (f->_flag & ~0x10) | 1;
		return c;
	}

	static readonly List<IntPtr> crtAtExit = new List<IntPtr>();
	static bool crtAtExitHooked;

	internal static unsafe int _atexit_m(delegate*<void> f)
	{
		lock (crtAtExit)
		{
			if (!crtAtExitHooked)
			{
				crtAtExitHooked = true;
				AppDomain.CurrentDomain.ProcessExit += (s, e) => RunAtExit();
			}
			crtAtExit.Add((IntPtr)(void*)f);
		}
		return 0;
	}

	// Pops and runs every registered function, last registered first; each runs once.
	internal static unsafe void RunAtExit()
	{
		for (;;)
		{
			IntPtr f;
			lock (crtAtExit)
			{
				if (crtAtExit.Count == 0) return;
				f = crtAtExit[crtAtExit.Count - 1];
				crtAtExit.RemoveAt(crtAtExit.Count - 1);
			}
			((delegate*<void>)(void*)f)();
		}
	}

	// An exception_ptr is one pointer to a counted block whose int at +0 is the reference count.
	internal static unsafe void __ExceptionPtrCopy(std._Exception_ptr* b, std._Exception_ptr* r)
	{
		*(int*)b = *(int*)r;
		if (*(int*)b != 0) Interlocked.Increment(ref *(int*)*(int*)b);
	}

	// std::exception: +4 the message, +8 nonzero when the message is a copy the exception owns.
	internal static unsafe void DestroyException(std.exception* b)
	{
		if (*(byte*)((nint)b + 8) != 0) CrtFree((void*)*(int*)((nint)b + 4));
		*(int*)((nint)b + 4) = 0;
		*(byte*)((nint)b + 8) = 0;
	}

	// A locale is one pointer to its counted implementation block (reference count at +0).
	internal static unsafe void LocaleIncref(int impl)
	{
		if (impl != 0) Interlocked.Increment(ref *(int*)impl);
	}

	// The wchar_t codecvt facet of the classic locale, the only one this runtime has:
	// {+0 vtable, +4 references, +8 always_noconv byte}; it converts, so the byte is 0.
	static unsafe std.WCharCodecvt* crtCodecvt;

	internal static unsafe std.WCharCodecvt* UseCodecvtFacet(std.locale* loc)
	{
		if (crtCodecvt == null)
		{
			byte* f = (byte*)CrtAlloc(12);
			for (int i = 0; i < 12; i++) f[i] = 0;
			crtCodecvt = (std.WCharCodecvt*)f;
		}
		return crtCodecvt;
	}

	internal static unsafe bool CodecvtAlwaysNoconv(std.codecvt_base* f)
	{
		return *(byte*)((nint)f + 8) != 0;
	}

	// Container: +0 proxy {+0 container, +4 first iterator}; iterator {+0 proxy, +4 next iterator}.
	internal static unsafe void ConstructContainerBase(std._Container_base12* b)
	{
		*(int*)b = 0;
	}

	internal static unsafe void DestroyContainerBase(std._Container_base12* b)
	{
		OrphanAllIterators(b);
	}

	internal static unsafe void OrphanAllIterators(std._Container_base12* b)
	{
		int proxy = *(int*)b;
		if (proxy == 0) return;
		for (int it = *(int*)(proxy + 4); it != 0; it = *(int*)(it + 4))
		{
			*(int*)it = 0;
		}
		*(int*)(proxy + 4) = 0;
	}

	internal static unsafe void SwapAllIterators(std._Container_base12* b, std._Container_base12* r)
	{
		int p = *(int*)b;
		*(int*)b = *(int*)r;
		*(int*)r = p;
		if (*(int*)b != 0) *(int*)*(int*)b = (int)b;
		if (*(int*)r != 0) *(int*)*(int*)r = (int)r;
	}

	// basic_streambuf: +4 get-area first, +8 get-area next, +12 get-area end, +16/+20/+24 the same for the put area.
	internal static unsafe char* StreambufEback(std.WStreambuf* b)
	{
		return *(char**)((nint)b + 4);
	}

	internal static unsafe char* StreambufGptr(std.WStreambuf* b)
	{
		return *(char**)((nint)b + 8);
	}

	internal static unsafe char* StreambufGndec(std.WStreambuf* b)
	{
		return --*(char**)((nint)b + 8);
	}

	internal static unsafe void StreambufInit(std.WStreambuf* b)
	{
		for (int i = 4; i < 28; i += 4) *(int*)((nint)b + i) = 0;
	}
}
