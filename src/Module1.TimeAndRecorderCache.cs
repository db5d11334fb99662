internal partial class Module1
{
	internal static int SystemTimeMonthDays(int nYear, int nMonth)
	{
		if(nMonth == 2)
		{
			return (nYear%4 == 0 && (nYear%100 != 0 || nYear%400 == 0)) ? 29 : 28;
		}
		if(nMonth == 4 || nMonth == 6 || nMonth == 9 || nMonth == 11)
		{
			return 30;
		}
		return 31;
	}

	/// <summary>
	/// Seconds since 1970 to a _SYSTEMTIME, taken as it is (no zone). wDayOfWeek is filled
	/// (1970-01-01 was a Thursday, 4) and wMilliseconds is 0.
	/// </summary>
	internal static unsafe void SecondsToSystemTime(int t,_SYSTEMTIME* pST)
	{
		int days = t/86400;
		int secs = t%86400;
		if(secs < 0)
		{
			secs += 86400;
			days--;
		}
		*(ushort*)((nint)pST+4) = (ushort)((days%7+11)%7);
		int year = 1970;
		while(days < 0)
		{
			year--;
			days += 337+SystemTimeMonthDays(year,2);
		}
		while(days >= 337+SystemTimeMonthDays(year,2))
		{
			days -= 337+SystemTimeMonthDays(year,2);
			year++;
		}
		int month = 1;
		while(days >= SystemTimeMonthDays(year,month))
		{
			days -= SystemTimeMonthDays(year,month);
			month++;
		}
		*(ushort*)pST = (ushort)year;
		*(ushort*)((nint)pST+2) = (ushort)month;
		*(ushort*)((nint)pST+6) = (ushort)(days+1);
		*(ushort*)((nint)pST+8) = (ushort)(secs/3600);
		*(ushort*)((nint)pST+10) = (ushort)(secs/60%60);
		*(ushort*)((nint)pST+12) = (ushort)(secs%60);
		*(ushort*)((nint)pST+14) = 0;
	}

	internal static unsafe void SecondsToSystemTimeB(int t,_SYSTEMTIME* pST)
	{
		SecondsToSystemTime(t,pST);
	}

	internal static unsafe void SecondsToSystemTimeC(int t,_SYSTEMTIME* pST)
	{
		SecondsToSystemTime(t,pST);
	}

	/// <summary>
	/// _SYSTEMTIME to seconds since 1970, no zone applied; wDayOfWeek and wMilliseconds are not read.
	/// </summary>
	internal static unsafe int SystemTimeToSeconds(_SYSTEMTIME* pST)
	{
		int year = *(ushort*)pST;
		int month = *(ushort*)((nint)pST+2);
		int days = *(ushort*)((nint)pST+6)-1;
		int y;
		for(y = 1970; y < year; y++)
		{
			days += 337+SystemTimeMonthDays(y,2);
		}
		for(y = year; y < 1970; y++)
		{
			days -= 337+SystemTimeMonthDays(y,2);
		}
		for(int m = 1; m < month; m++)
		{
			days += SystemTimeMonthDays(year,m);
		}
		return days*86400+*(ushort*)((nint)pST+8)*3600+*(ushort*)((nint)pST+10)*60+*(ushort*)((nint)pST+12);
	}

	internal static unsafe void UtcSecondsToLocalSystemTime(int t,_SYSTEMTIME* pstLocal)
	{
		UtcToLocalSystemTimeC(t,pstLocal);
	}

	/// <summary>
	/// The local time (seconds since 1970) at which a _TIME_ZONE_INFORMATION date rule falls in
	/// nYear. With wYear 0 the rule is the wDay-th wDayOfWeek of wMonth (wDay 5 = the last one) at
	/// wHour:wMinute:wSecond; otherwise it is that absolute date.
	/// </summary>
	internal static unsafe int DaylightRuleTime(_SYSTEMTIME* pRule,int nYear)
	{
		if(*(ushort*)pRule != 0)
		{
			return SystemTimeToSeconds(pRule);
		}
		_SYSTEMTIME st;
		int month = *(ushort*)((nint)pRule+2);
		*(ushort*)(&st) = (ushort)nYear;
		*(ushort*)((nint)(&st)+2) = (ushort)month;
		*(ushort*)((nint)(&st)+6) = 1;
		*(ushort*)((nint)(&st)+8) = *(ushort*)((nint)pRule+8);
		*(ushort*)((nint)(&st)+10) = *(ushort*)((nint)pRule+10);
		*(ushort*)((nint)(&st)+12) = *(ushort*)((nint)pRule+12);
		int first = SystemTimeToSeconds(&st);
		int firstDayOfWeek = (first/86400%7+11)%7;
		int day = 1+(*(ushort*)((nint)pRule+4)-firstDayOfWeek+7)%7+(*(ushort*)((nint)pRule+6)-1)*7;
		while(day > SystemTimeMonthDays(nYear,month))
		{
			day -= 7;
		}
		return first+(day-1)*86400;
	}

	/// <summary>
	/// 1 when utc lies in the zone's daylight period of its year, else 0. A wMonth of 0 in either
	/// rule means the zone has no daylight period. DaylightDate (+152) is given in local standard
	/// time and StandardDate (+68) in local daylight time, so each is moved to UTC with Bias (+0)
	/// plus StandardBias (+84) or DaylightBias (+168). South of the equator the period spans the
	/// new year, so start comes after end.
	/// </summary>
	internal static unsafe int IsDaylightTime(int utc,_TIME_ZONE_INFORMATION* tz)
	{
		if(*(ushort*)((nint)tz+70) == 0 || *(ushort*)((nint)tz+154) == 0)
		{
			return 0;
		}
		int bias = *(int*)tz;
		_SYSTEMTIME st;
		SecondsToSystemTime(utc-bias*60,&st);
		int year = *(ushort*)(&st);
		int start = DaylightRuleTime((_SYSTEMTIME*)((nint)tz+152),year)+(bias+*(int*)((nint)tz+84))*60;
		int end = DaylightRuleTime((_SYSTEMTIME*)((nint)tz+68),year)+(bias+*(int*)((nint)tz+168))*60;
		if(start < end)
		{
			return (utc >= start && utc < end) ? 1 : 0;
		}
		return (utc >= start || utc < end) ? 1 : 0;
	}

	internal static unsafe int IsDaylightTimeB(int utc,_TIME_ZONE_INFORMATION* tz)
	{
		return IsDaylightTime(utc,tz);
	}

	internal static unsafe int IsDaylightTimeC(int utc,_TIME_ZONE_INFORMATION* tz)
	{
		return IsDaylightTime(utc,tz);
	}

	internal static uint GetTickElapsed(uint nPre,uint nCur)
	{
		return GetTickDiff(nPre,nCur);
	}

	/// <summary>
	/// The cache-check thread (CacheCheckProc) runs this until StopCacheCheckThread clears +828356.
	/// Each round trims the cache (TrimGopCache), runs the no-GOP watchdog (CheckNoGop) and the
	/// camera-data removal step (ProcessCameraDataRemoval), which sleeps 10 or 50 ms, so the loop does
	/// not spin.
	/// </summary>
	internal static unsafe void RunCacheCheck(CRecorder* b)
	{
		int bNoGop = 0;
		uint dwNoGopTick = 0;
		while(*(int*)((nint)b+828356) != 0)
		{
			TrimGopCache(b);
			CheckNoGop(b,&bNoGop,&dwNoGopTick);
			// Once the pending flag is gone the watchdog is disarmed, so the next no-GOP spell
			// starts its own 1 s timer.
			if(*(int*)((nint)b+24764) == 0)
			{
				bNoGop = 0;
			}
			ProcessCameraDataRemoval(b);
		}
	}

	/// <summary>
	/// Frees GOPs from the front of the cache chain (+3324) until dwSize bytes are freed, counting
	/// each node as GetGopMemorySize does (payload + 4260) and lowering the counter at +24664 by the
	/// same, but never below nMinCount nodes; TrimGopCache drops further nodes itself when that is not
	/// enough.
	/// </summary>
	internal static unsafe void FreeCacheGops(CRecorder* b,int nMinCount,uint dwSize)
	{
		_gop_buffer* head = (_gop_buffer*)((nint)b+3324);
		uint freed = 0;
		while(freed < dwSize && GetGopCount(b,head) > nMinCount)
		{
			_gop_buffer* gop = GetFirstGop(b,head);
			uint cost = (uint)(*(int*)((nint)gop+48))+4260U;
			*(int*)((nint)b+24664) = *(int*)((nint)b+24664)-(int)cost;
			RemoveFirstGop(b,head);
			FreeGopBuffer(gop);
			freed += cost;
		}
	}

	/// <summary>
	/// Frame-rate reduction of one GOP: frame type 1 keeps key frames only; otherwise, when nFPS is
	/// below the GOP's rate at +52, nFPS of every (+52) frames are kept, evenly spread. Key frames
	/// (flag byte 1) are always kept. A dropped frame has its flag byte and time slot cleared, as
	/// CutGopsAtTime does.
	/// </summary>
	internal static unsafe void ReduceGopFrames(CRecorder* b,_gop_buffer* pGOP,int nFrameType,int nFPS)
	{
		int count = *(int*)((nint)pGOP+60);
		int srcFPS = *(int*)((nint)pGOP+52);
		for(int i = 0; i < count; i++)
		{
			if(*(sbyte*)((nint)pGOP+2624+i) == 1)
			{
				continue;
			}
			if(nFrameType == 1 || (nFPS > 0 && nFPS < srcFPS && i*nFPS%srcFPS >= nFPS))
			{
				*(sbyte*)((nint)pGOP+2624+i) = 0;
				*(int*)((nint)pGOP+2960+i*4) = 0;
			}
		}
	}

	/// <summary>
	/// Pre-record marking: every GOP of the cache chain (+3324) that starts within i64PreRec (100 ns
	/// units, as SetPrePostRecTimes stores them) before pstGOP, up to pstGOP itself, gets dwEvent in
	/// its group flags at +2944.
	/// </summary>
	internal static unsafe void MarkPreRecordGops(CRecorder* b,_SYSTEMTIME* pstGOP,uint dwEvent,long i64PreRec)
	{
		long tEvent = (long)SystemTimeToSeconds(pstGOP)*10000000L+*(ushort*)((nint)pstGOP+14)*10000L;
		_gop_buffer* gop = GetFirstGop(b,(_gop_buffer*)((nint)b+3324));
		while(gop != null && (nint)gop != (nint)b+16104)
		{
			long tGop = (long)SystemTimeToSeconds((_SYSTEMTIME*)gop)*10000000L+*(ushort*)((nint)gop+14)*10000L;
			if(tGop >= tEvent-i64PreRec && tGop <= tEvent)
			{
				*(int*)((nint)gop+2944) = (int)((uint)(*(int*)((nint)gop+2944))|dwEvent);
			}
			gop = (_gop_buffer*)(*(int*)((nint)gop+4256));
		}
	}

	/// <summary>
	/// The no-GOP watchdog's action: sets the recording state at +24744 (what GetRecordState and
	/// CheckNoGop read) and the record type at +24756 (what ReduceWriteGopFrames reads); CheckNoGop
	/// passes 0, 0 to end the recording state.
	/// </summary>
	internal static unsafe void SetRecordState(CRecorder* b,int bRecord,uint dwRecType)
	{
		*(int*)((nint)b+24744) = bRecord;
		*(int*)((nint)b+24756) = (int)dwRecType;
	}

	/// <summary>
	/// Queues a removal for ProcessCameraDataRemoval to carry out: only a recorder whose OID (+28)
	/// matches takes it. The time goes to +828332, the tick at +828336 is cleared so the first try is
	/// not delayed, and the request flag at +828340 is set. ProcessCameraDataRemoval always removes
	/// towards the past (-1).
	/// </summary>
	internal static unsafe void ReserveCameraDataRemoval(CRecorder* b,sbyte* btOID,int tDateTime,int nDirection)
	{
		if(compare(btOID,(sbyte*)((nint)b+28)) == 0)
		{
			*(int*)((nint)b+828332) = tDateTime;
			*(int*)((nint)b+828336) = 0;
			*(int*)((nint)b+828340) = 1;
		}
	}

	/// <summary>
	/// Drops the camera's cached GOPs (chain +3324) whose frames all lie before tDateTime (nDirection
	/// negative) or all at or after it (otherwise), lowering +24664 as TrimGopCache does. Frame times
	/// are compared unsigned, as in CutGopsAtTime. Returns 0 when btOID is not this recorder's or a
	/// GOP spans the time (it is kept, so ProcessCameraDataRemoval tries again later), else 1.
	/// </summary>
	internal static unsafe int RemoveCameraData(CRecorder* b,sbyte* btOID,int tDateTime,int nDirection)
	{
		if(compare(btOID,(sbyte*)((nint)b+28)) != 0)
		{
			return 0;
		}
		int result = 1;
		_gop_buffer* head = (_gop_buffer*)((nint)b+3324);
		_gop_buffer* gop = GetFirstGop(b,head);
		while(gop != null && (nint)gop != (nint)b+16104)
		{
			_gop_buffer* next = (_gop_buffer*)(*(int*)((nint)gop+4256));
			int count = *(int*)((nint)gop+60);
			int before = 0;
			for(int i = 0; i < count; i++)
			{
				if((uint)(*(int*)((nint)gop+2960+i*4)) < (uint)tDateTime)
				{
					before++;
				}
			}
			int side = (nDirection < 0) ? before : count-before;
			if(side == count)
			{
				RemoveGop(b,head,gop);
				*(int*)((nint)b+24664) = *(int*)((nint)b+24664)-4260-*(int*)((nint)gop+48);
				FreeGopBuffer(gop);
			}
			else if(side != 0)
			{
				result = 0;
			}
			gop = next;
		}
		return result;
	}

	/// <summary>
	/// Binary search of the timeline's records 0..nHigh (the array at +0, 24-byte records sorted by
	/// time, start at +0 and end at +4, both inclusive) for the one holding tCurTime: its index, or
	/// -1.
	/// </summary>
	internal static unsafe int FindTimeRecord(RecordTimeLine* b,int tCurTime,int nHigh)
	{
		int records = *(int*)b;
		int low = 0;
		while(low <= nHigh)
		{
			int mid = (low+nHigh)/2;
			int rec = records+mid*24;
			if(tCurTime < *(int*)rec)
			{
				nHigh = mid-1;
			}
			else if(tCurTime > *(int*)(rec+4))
			{
				low = mid+1;
			}
			else
			{
				return mid;
			}
		}
		return -1;
	}

	internal static unsafe void FreeBuffer(uint pBuffer)
	{
		free(pBuffer);
	}

	/// <summary>
	/// Builds the analyzer (368 bytes) on a recording file's path: the fields up to the buffer
	/// pointer at +104 start at 0, and the path is copied to the 260-byte field at +108.
	/// </summary>
	internal static unsafe CAnalyzer* ConstructAnalyzer(CAnalyzer* b,sbyte* pFilePath)
	{
		for(int i = 0; i < 108; i += 4)
		{
			*(int*)((nint)b+i) = 0;
		}
		int n = 0;
		while(n < 259 && pFilePath[n] != 0)
		{
			*(sbyte*)((nint)b+108+n) = pFilePath[n];
			n++;
		}
		*(sbyte*)((nint)b+108+n) = 0;
		return b;
	}

	internal static unsafe void DestroyAnalyzer(CAnalyzer* b)
	{
		FreeAnalyzerBuffer(b);
	}

	/// <summary>
	/// CPlaybackStepInfo is the 20 bytes from +30356 up to CPlayback's field at +30376.
	/// </summary>
	internal static unsafe void ResetStepInfo(CPlaybackStepInfo* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b+4) = 0;
		*(int*)((nint)b+8) = 0;
		*(int*)((nint)b+12) = 0;
		*(int*)((nint)b+16) = 0;
	}

	/// <summary>
	/// Stores the time ranges: the counts at +220 and +224, then up to 1024 starts at +236 and
	/// ends at +4332.
	/// </summary>
	internal static unsafe void SetPlaybackTimes(CPlayback* b,uint* tStart,uint* tEnd,uint nTimeCnt,uint nMultiCnt)
	{
		if(nTimeCnt > 1024U)
		{
			nTimeCnt = 1024U;
		}
		*(int*)((nint)b+220) = (int)nTimeCnt;
		*(int*)((nint)b+224) = (int)nMultiCnt;
		for(uint i = 0; i < nTimeCnt; i++)
		{
			*(uint*)((nint)b+236+(int)i*4) = tStart[i];
			*(uint*)((nint)b+4332+(int)i*4) = tEnd[i];
		}
	}

	/// <summary>
	/// Positions the playback on range nTimeIdx (index at +228, multi index at +232): the current
	/// time at +30264 becomes that range's start.
	/// </summary>
	internal static unsafe void SetPlaybackTimeIndex(CPlayback* b,uint nTimeIdx,uint nMultiIdx)
	{
		*(int*)((nint)b+228) = (int)nTimeIdx;
		*(int*)((nint)b+232) = (int)nMultiIdx;
		if(nTimeIdx < (uint)(*(int*)((nint)b+220)))
		{
			*(int*)((nint)b+30264) = *(int*)((nint)b+236+(int)nTimeIdx*4);
		}
	}

	/// <summary>
	/// Once the thread is stopped, what it produced is cleared: the frame info at +30340 (four
	/// ints), the step info and the field at +30376, as SetPlaybackMID resets them.
	/// </summary>
	internal static unsafe void ClearFrameState(CPlayback* b)
	{
		*(int*)((nint)b+30340) = 0;
		*(int*)((nint)b+30344) = 0;
		*(int*)((nint)b+30348) = 0;
		*(int*)((nint)b+30352) = 0;
		ResetStepInfo((CPlaybackStepInfo*)((nint)b+30356));
		*(int*)((nint)b+30376) = 0;
	}
}
