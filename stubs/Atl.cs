// Stand-in for ATL: CString (bv/ca) and the ATL trace.
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

namespace ATL
{
	// A CString holds one pointer to its own heap copy of the characters (NUL-terminated, "" when empty).
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal unsafe struct bv
	{
		internal sbyte* m_pszData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal unsafe struct ca
	{
		internal sbyte* m_pszData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct CTrace
	{
		internal int m_reserved;
		internal uint m_dwModule;
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct CTraceCategory
	{
		internal uint m_dwCategory;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal unsafe struct CTraceFileAndLineInfo
	{
		internal sbyte* m_pszFileName;
		internal int m_nLineNo;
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

	internal static unsafe ATL.bv* inw(ATL.bv* b)
	{
		sbyte nul = 0;
		*(sbyte**)b = AtlDup(&nul);
		return b;
	}

	internal static unsafe ATL.bv* inw(ATL.bv* b, ATL.bv* src)
	{
		*(sbyte**)b = AtlDup(*(sbyte**)src);
		return b;
	}

	internal static unsafe void inx(ATL.bv* b)
	{
		free(*(sbyte**)b);
		*(int*)b = 0;
	}

	internal static unsafe ATL.bv* ipy(ATL.bv* b, ATL.bv* src)
	{
		if (b != src)
		{
			sbyte* old = *(sbyte**)b;
			*(sbyte**)b = AtlDup(*(sbyte**)src);
			free(old);
		}
		return b;
	}

	internal static unsafe sbyte* inv(ATL.ca* b)
	{
		return *(sbyte**)b;
	}

	// Ordinal, byte by byte like strcmp: negative, 0 or positive.
	internal static unsafe int ipj(ATL.bv* b, sbyte* s)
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

	internal static unsafe sbyte ipm(ATL.ca* b, uint i)
	{
		return (*(sbyte**)b)[i];
	}

	internal static unsafe void AtlTraceVA(uint dwModule, sbyte* pszFileName, int nLine, uint dwCategory, uint nLevel, sbyte* pszFmt, sbyte* args)
	{
		string msg = AtlFormat(pszFmt, args).TrimEnd('\r', '\n');
		Console.Error.WriteLine("{0}({1}): [category 0x{2:X}, level {3}] {4}", new string(pszFileName), nLine, dwCategory, nLevel, msg);
	}

	// printf formatting over a 32-bit argument block: 4 bytes an argument, 8 for 64-bit integers and doubles.
	internal static unsafe string AtlFormat(sbyte* p, sbyte* a)
	{
		StringBuilder sb = new StringBuilder();
		while (*p != 0)
		{
			sbyte* q = p;
			while (*q != 0 && *q != '%') q++;
			sb.Append(new string(p, 0, (int)(q - p)));
			if (*q == 0) break;
			p = q + 1;
			string flags = "";
			while (*p != 0 && "-+ #0".IndexOf((char)*p) >= 0) flags += (char)*p++;
			int width = 0, prec = -1;
			if (*p == '*') { width = *(int*)a; a += 4; p++; }
			while (*p >= '0' && *p <= '9') width = width * 10 + *p++ - '0';
			if (*p == '.')
			{
				p++;
				prec = 0;
				if (*p == '*') { prec = *(int*)a; a += 4; p++; }
				while (*p >= '0' && *p <= '9') prec = prec * 10 + *p++ - '0';
			}
			bool wide = false, big = false;
			for (; ; p++)
			{
				if (*p == 'l' && p[1] == 'l') { big = true; p++; }
				else if (*p == 'I' && p[1] == '6' && p[2] == '4') { big = true; p += 2; }
				else if (*p == 'I' && p[1] == '3' && p[2] == '2') p += 2;
				else if (*p == 'l' || *p == 'w') wide = true;
				else if (*p != 'h') break;
			}
			char c = (char)*p;
			if (c == 0) break;
			p++;
			string s, pre = "";
			switch (c)
			{
				case 'd':
				case 'i':
				case 'u':
				case 'x':
				case 'X':
				case 'o':
				case 'p':
					ulong v;
					if (big) { v = *(ulong*)a; a += 8; }
					else { v = (c == 'd' || c == 'i') ? (ulong)(long)*(int*)a : *(uint*)a; a += 4; }
					if ((c == 'd' || c == 'i') && (long)v < 0) { pre = "-"; v = (ulong)(-(long)v); }
					else if (c == 'd' || c == 'i') pre = flags.Contains("+") ? "+" : flags.Contains(" ") ? " " : "";
					if (c == 'p') { c = 'X'; prec = 8; }
					s = c == 'o' ? Convert.ToString((long)v, 8) : c == 'x' ? v.ToString("x") : c == 'X' ? v.ToString("X") : v.ToString();
					if (prec >= 0) s = prec == 0 && v == 0 ? "" : s.PadLeft(prec, '0');
					if (flags.Contains("#") && v != 0 && c != 'd' && c != 'i' && c != 'u') pre = c == 'o' ? "0" : c == 'x' ? "0x" : "0X";
					if (flags.Contains("0") && !flags.Contains("-") && prec < 0) s = s.PadLeft(width - pre.Length, '0');
					break;
				case 'c':
				case 'C':
					s = ((wide || c == 'C') ? (char)*(ushort*)a : (char)*(byte*)a).ToString();
					a += 4;
					break;
				case 's':
				case 'S':
					void* sp = *(void**)a;
					a += 4;
					s = sp == null ? "(null)" : (wide || c == 'S') ? new string((char*)sp) : new string((sbyte*)sp);
					if (prec >= 0 && prec < s.Length) s = s.Substring(0, prec);
					break;
				case 'f':
				case 'F':
				case 'e':
				case 'E':
				case 'g':
				case 'G':
					double d = *(double*)a;
					a += 8;
					if (d < 0 || (d == 0 && 1 / d < 0)) { pre = "-"; d = -d; }
					else pre = flags.Contains("+") ? "+" : flags.Contains(" ") ? " " : "";
					int pr = prec < 0 ? 6 : prec;
					s = (c == 'f' || c == 'F') ? d.ToString("F" + pr, CultureInfo.InvariantCulture)
						: (c == 'e' || c == 'E') ? d.ToString((c == 'e' ? "0." + new string('0', pr) + "e+000" : "0." + new string('0', pr) + "E+000"), CultureInfo.InvariantCulture)
						: d.ToString((c == 'g' ? "g" : "G") + Math.Max(pr, 1), CultureInfo.InvariantCulture);
					if (flags.Contains("0") && !flags.Contains("-")) s = s.PadLeft(width - pre.Length, '0');
					break;
				default:
					s = c.ToString();
					break;
			}
			s = pre + s;
			sb.Append(flags.Contains("-") ? s.PadRight(width) : s.PadLeft(width));
		}
		return sb.ToString();
	}
}
