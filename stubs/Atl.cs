// Stand-in for ATL: CString with its CSimpleString base, and the ATL trace.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ATL
{
	// A CString holds one pointer to its own heap copy of the characters (NUL-terminated, "" when empty).
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal unsafe struct CString
	{
		internal sbyte* m_pszData;
	}

	// The same single pointer as CString, its base.
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct CSimpleString
	{
	}

	// +4 the module.
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct CTrace
	{
	}

	// +0 the category.
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct CTraceCategory
	{
	}

	// +0 the file name, +4 the line.
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct CTraceFileAndLineInfo
	{
	}
}

internal partial class Module1
{
	static unsafe sbyte* AtlDup(sbyte* s)
	{
		uint n = 0;
		while (s[n] != 0) n++;
		sbyte* d = (sbyte*)malloc(n + 1);
		memmove(d, s, n + 1);
		return d;
	}

	internal static unsafe ATL.CString* CStringConstruct(ATL.CString* b)
	{
		sbyte nul = 0;
		*(sbyte**)b = AtlDup(&nul);
		return b;
	}

	internal static unsafe ATL.CString* CStringConstruct(ATL.CString* b, ATL.CString* src)
	{
		*(sbyte**)b = AtlDup(*(sbyte**)src);
		return b;
	}

	internal static unsafe void CStringDestruct(ATL.CString* b)
	{
		free(*(sbyte**)b);
		*(int*)b = 0;
	}

	internal static unsafe ATL.CString* CStringAssign(ATL.CString* b, ATL.CString* src)
	{
		if (b != src)
		{
			sbyte* old = *(sbyte**)b;
			*(sbyte**)b = AtlDup(*(sbyte**)src);
			free(old);
		}
		return b;
	}

	internal static unsafe sbyte* CStringGetString(ATL.CSimpleString* b)
	{
		return *(sbyte**)b;
	}

	// Ordinal, byte by byte like strcmp: negative, 0 or positive.
	internal static unsafe int CStringCompare(ATL.CString* b, sbyte* s)
	{
		byte* p = *(byte**)b;
		byte* q = (byte*)s;
		while (*p != 0 && *p == *q)
		{
			p++;
			q++;
		}
		return *p - *q;
	}

	internal static unsafe sbyte CStringGetAt(ATL.CSimpleString* b, uint i)
	{
		return (*(sbyte**)b)[i];
	}

	internal static unsafe void AtlTraceVA(uint dwModule, sbyte* pszFileName, int nLine, uint dwCategory, uint nLevel, sbyte* pszFmt, sbyte* args)
	{
		string msg = AtlFormat(pszFmt, args).TrimEnd('\r', '\n');
		Console.Error.WriteLine("{0}({1}): [category 0x{2:X}, level {3}] {4}", new string(pszFileName), nLine, dwCategory, nLevel, msg);
	}

	// printf formatting over a 32-bit argument block, 4 bytes an argument (8 with ll or I64):
	// flags - and 0, a width, and %d %i %u %x %X %c %s; any other character after % is copied.
	internal static unsafe string AtlFormat(sbyte* p, sbyte* a)
	{
		StringBuilder sb = new StringBuilder();
		for (; *p != 0; p++)
		{
			if (*p != '%')
			{
				sb.Append((char)(byte)*p);
				continue;
			}
			bool left = false, zero = false, big = false;
			for (p++; *p == '-' || *p == '0'; p++)
			{
				left |= *p == '-';
				zero |= *p == '0';
			}
			int width = 0;
			for (; *p >= '0' && *p <= '9'; p++) width = width * 10 + *p - '0';
			for (; *p == 'l' || *p == 'h' || (*p == 'I' && p[1] == '6' && p[2] == '4'); p++)
			{
				if (*p == 'I') { big = true; p += 2; }
				else if (*p == 'l' && p[1] == 'l') { big = true; p++; }
			}
			char c = (char)*p;
			if (c == 0) break;
			string s;
			switch (c)
			{
				case 'd':
				case 'i':
					s = big ? (*(long*)a).ToString() : (*(int*)a).ToString();
					break;
				case 'u':
					s = big ? (*(ulong*)a).ToString() : (*(uint*)a).ToString();
					break;
				case 'x':
				case 'X':
					s = big ? (*(ulong*)a).ToString(c.ToString()) : (*(uint*)a).ToString(c.ToString());
					break;
				case 'c':
					s = ((char)*(byte*)a).ToString();
					break;
				case 's':
					s = *(sbyte**)a == null ? "(null)" : new string(*(sbyte**)a);
					break;
				default:
					sb.Append(c);
					continue;
			}
			a += big ? 8 : 4;
			if (left) s = s.PadRight(width);
			else if (zero && c != 's' && c != 'c') s = s[0] == '-' ? "-" + s.Substring(1).PadLeft(width - 1, '0') : s.PadLeft(width, '0');
			else s = s.PadLeft(width);
			sb.Append(s);
		}
		return sb.ToString();
	}
}
