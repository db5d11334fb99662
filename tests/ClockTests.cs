/*
 * Checks the module's time functions under two zones set through TZ and _tzset. These cover the
 * UTC-to-local SYSTEMTIME converters, the current-time getters, and the tm-producing local-time
 * functions with their inverse MakeTime32. A hand-built TIME_ZONE_INFORMATION then drives the
 * daylight-saving checks and the second converters. SYSTEMTIME validation and a recorder's
 * day-change check come last. TZ is restored and _tzset rerun in finally so later code sees the
 * old zone.
 */
using System;
using Xunit;

public unsafe class ClockTests
{
	/// <summary>
	/// One delegate type per signature lets all variants of a function run through the same
	/// assertions.
	/// </summary>
	delegate void ToLocal(int t, _SYSTEMTIME* st);
	delegate int Now(int* t);
	delegate tm* Local(int* t);
	delegate int Adjust(int utc, _TIME_ZONE_INFORMATION* tz);

	[Fact]
	public void ZoneFromTzDaylightRulesSystemTimesAndDayCheck()
	{
		using var n = new Native();
		string oldTz = Environment.GetEnvironmentVariable("TZ");
		var utc = (_SYSTEMTIME*)n.Alloc(16);
		var loc = (_SYSTEMTIME*)n.Alloc(16);
		int july = (int)new DateTimeOffset(2024, 7, 15, 12, 34, 56, TimeSpan.Zero).ToUnixTimeSeconds();
		int jan = (int)new DateTimeOffset(2024, 1, 15, 12, 0, 0, TimeSpan.Zero).ToUnixTimeSeconds();
		// 2024-10-27 00:30 UTC is 02:30 summer time in Berlin, an hour that the clock repeats.
		int autumn = 1729989000;
		int spring = (int)new DateTimeOffset(2024, 3, 31, 1, 0, 0, TimeSpan.Zero).ToUnixTimeSeconds();
		ToLocal[] toLocal = { Module1.UtcToLocalSystemTime, Module1.UtcToLocalSystemTimeB, Module1.UtcToLocalSystemTimeC };
		Now[] now = { Module1.GetTime, Module1.GetTime32, Module1.GetTime32B, Module1.GetTime32C, Module1.GetTime32D, Module1.GetTime32F, Module1.GetTime32G };
		Local[] local = { Module1.GetLocalTime, Module1.ToLocalTime32, Module1.ToLocalTime32B, Module1.ToLocalTime32C, Module1.ToLocalTime32D, Module1.ToLocalTime32F, Module1.ToLocalTime32G };
		try
		{
			foreach (var (zone, hours, julyHour) in new[] { ("Asia/Tokyo", 9, 21), ("Europe/Berlin", 1, 14) })
			{
				Environment.SetEnvironmentVariable("TZ", zone);
				Module1._tzset();
				foreach (var f in toLocal)
				{
					// The SYSTEMTIME converters are expected to add only the zone's standard
					// offset, so Berlin in July gives 13:34:56, an hour behind the 14:34 the tm
					// functions give. The last digit is the day of week: Thursday is 4 and Monday
					// is 1.
					f(0, loc);
					Assert.Equal($"1970-01-01 {hours:00}:00:00 4", Text(loc));
					f(july, loc);
					Assert.Equal($"2024-07-15 {12 + hours}:34:56 1", Text(loc));
				}
				Set(utc, 2024, 7, 15, 12, 34, 56);
				Module1.UtcSystemTimeToLocal(utc, loc);
				Assert.Equal($"2024-07-15 {12 + hours}:34:56 1", Text(loc));
				foreach (var f in now)
				{
					int t = 0;
					int r = f(&t);
					Assert.Equal(r, t);
					Assert.InRange(DateTimeOffset.UtcNow.ToUnixTimeSeconds() - r, 0, 2);
				}
				foreach (var f in local)
				{
					int t = july;
					tm* p = f(&t);
					// tm_mon counts from 0 and tm_year from 1900, so July 2024 is 6 and 124.
					Assert.Equal((julyHour, 34, 15, 6, 124), (p->tm_hour, p->tm_min, p->tm_mday, p->tm_mon, p->tm_year));
					Assert.Equal(july, Module1.MakeTime32(p));
					t = autumn;
					// MakeTime32 must return the same second even in the repeated autumn hour,
					// which relies on the daylight flag the tm carries.
					Assert.Equal(autumn, Module1.MakeTime32(f(&t)));
				}
			}
		}
		finally
		{
			Environment.SetEnvironmentVariable("TZ", oldTz);
			Module1._tzset();
		}

		// In the TIME_ZONE_INFORMATION layout: Bias -60 at +0; StandardDate at +68 (October, fifth
		// or last Sunday, 03:00); DaylightDate at +152 (March, last Sunday, 02:00); DaylightBias
		// -60 at +168.
		byte* tz = n.Alloc(172);
		*(int*)tz = -60;
		Set((_SYSTEMTIME*)(tz + 68), 0, 10, 0, 5, 3, 0, 0);
		Set((_SYSTEMTIME*)(tz + 152), 0, 3, 0, 5, 2, 0, 0);
		*(int*)(tz + 168) = -60;
		var zi = (_TIME_ZONE_INFORMATION*)tz;
		Assert.Equal((1, 1, 1), (Module1.HasDaylightSaving(zi), Module1.HasDaylightSavingB(zi), Module1.HasDaylightSavingC(zi)));
		foreach (var f in new Adjust[] { Module1.ConvertUtcToLocalSeconds, Module1.ConvertUtcToLocalSecondsB, Module1.ConvertUtcToLocalSecondsC })
		{
			// Only the daylight shift is added: July gains 3600 s and January none. The switch
			// lands exactly at 01:00 UTC on 31 March, and one second earlier nothing is added.
			Assert.Equal(july + 3600, f(july, zi));
			Assert.Equal(jan, f(jan, zi));
			Assert.Equal((spring - 1, spring + 3600), (f(spring - 1, zi), f(spring, zi)));
		}
		*(int*)(tz + 168) = 0;
		// A daylight bias of 0, and then equal start and end dates, each count as no daylight
		// saving.
		Assert.Equal((0, 0, 0), (Module1.HasDaylightSaving(zi), Module1.HasDaylightSavingB(zi), Module1.HasDaylightSavingC(zi)));
		*(int*)(tz + 168) = -60;
		Set((_SYSTEMTIME*)(tz + 152), 0, 10, 0, 5, 3, 0, 0);
		Assert.Equal((0, 0, 0), (Module1.HasDaylightSaving(zi), Module1.HasDaylightSavingB(zi), Module1.HasDaylightSavingC(zi)));

		foreach (var (y, mo, d, h, ms, ok) in new[] { (1979, 6, 1, 0, 0, 0), (2024, 13, 1, 0, 0, 0), (2024, 5, 1, 24, 0, 0), (2024, 2, 29, 23, 59, 1) })
		{
			// Minute and second both take ms. Only the leap-day 23:59:59 is valid; year 1979,
			// month 13 and hour 24 are rejected.
			Set(utc, y, mo, d, h, ms, ms);
			Assert.Equal((ok, ok), (Module1.IsValidSystemTime(utc), Module1.IsValidSystemTimeB(utc)));
		}

		var rec = (CRecorder*)n.Alloc(1188448);
		// The stored day is three ushorts, day, month and year. The time 23:01:02 plays no part;
		// only a different day, month or year gives 1.
		Set((_SYSTEMTIME*)((byte*)rec + 827754), 15, 7, 2024);
		foreach (var (y, mo, d, same) in new[] { (2024, 7, 15, 0), (2024, 7, 16, 1), (2024, 8, 15, 1), (2023, 7, 15, 1) })
		{
			Set(utc, y, mo, d, 23, 1, 2);
			Assert.Equal(same, Module1.IsDayChanged(rec, utc));
		}
	}

	static void Set(_SYSTEMTIME* s, int y, int mo, int d, int h, int mi, int se) => Set(s, y, mo, 0, d, h, mi, se);

	// Consecutive ushort fields (SYSTEMTIME order: year, month, day of week, day, hour, minute, second).
	static void Set(_SYSTEMTIME* s, params int[] f)
	{
		for (int i = 0; i < f.Length; i++) ((ushort*)s)[i] = (ushort)f[i];
	}

	static string Text(_SYSTEMTIME* s)
	{
		ushort* f = (ushort*)s;
		return $"{f[0]:0000}-{f[1]:00}-{f[3]:00} {f[4]:00}:{f[5]:00}:{f[6]:00} {f[2]}";
	}
}
