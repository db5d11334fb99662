/*
 * Keeps singly linked chains of GOP buffers for a recorder, plus some playback, recorder and
 * container helpers that share the same raw-offset style. Each chain node holds its next pointer
 * at offset 4256. A chain ends when a link equals the address b+16104 inside the recorder;
 * FreeGopChain also stops on a zero link. The chain is reached through a head buffer whose own
 * link at 4256 points to the first node. Callers pair the calls: GetFirstGop or GetLastGop fetches
 * a node, then RemoveFirstGop or RemoveLastGop unlinks it without freeing it, as TrimGopCache
 * does. The later helpers size, grow, iterate and search vectors, lists and a wide-character file
 * buffer by reading their begin, end and count words directly.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Clears the run flag at 30228 before waiting on the thread, with a 4 s cap, then calls
    /// ClearFrameState. The handle is zeroed so a second call does nothing.
    /// </summary>
    internal static unsafe void StopFrameThread(CPlayback* b)
    {
        *(Int32*)((Byte*)b + 30228) = 0;
        // The wait is capped at 4000 ms. CloseHandle and the zeroing run whether the wait returned
        // because the thread ended or because it timed out.
        UInt32 hThread = (UInt32)(*(Int32*)((Byte*)b + 30244));
        if (hThread != 0U)
        {
            WaitForSingleObject(hThread, 4000U);
            CloseHandle(*(Int32*)((Byte*)b + 30244));
            *(Int32*)((Byte*)b + 30244) = 0;
        }
        // This runs on every call, even when no thread handle was stored.
        ClearFrameState(b);
    }

    /// <summary>
    /// Any value is stored as given, so IsPlaybackFirst returns any nonzero flag unchanged. Each
    /// call also resets the Int32 at 30528 to zero, so changing the flag always clears that value
    /// too.
    /// </summary>
    internal static unsafe void SetPlaybackFirst(CPlayback* b, Int32 bFirst)
    {
        *(Int32*)((Byte*)b + 30200) = bFirst;
        *(Int32*)((Byte*)b + 30528) = 0;
    }

    internal static unsafe Int32 IsPlaybackFirst(CPlayback* b)
    {
        return *(Int32*)((Byte*)b + 30200);
    }

    /// <summary>
    /// Treats each pair as one 64-bit value split into unsigned high and low halves. The high
    /// halves decide, and the low halves only break a tie. Returns 1, -1 or 0. For example, (1, 0)
    /// against (0, 0xFFFFFFFF) gives 1, because the high half 1 is greater than 0 even though its
    /// low half is smaller.
    /// </summary>
    internal static Int32 CompareRectime(UInt32 nHighSrc,
                                         UInt32 nLowSrc,
                                         UInt32 nHigh,
                                         UInt32 nLow)
    {
        Int32 result;
        if (nHighSrc > nHigh)
        {
            result = 1;
        }
        else if (nHighSrc < nHigh)
        {
            result = -1;
        }
        else if (nLowSrc > nLow)
        {
            result = 1;
        }
        else
        {
            result = nLowSrc < nLow ? -1 : 0;
        }
        return result;
    }

    internal static unsafe SByte NextDisplayId(CPlayback* b)
    {
        *(Int32*)((Byte*)b + 48) = 1;
        SByte displayId = *(SByte*)((Byte*)b + 52);
        // A stored id that is negative or at least 127 is first reset to 0, so the returned id
        // always lies in 1..127 and is never 0. With 126 stored, the call returns 127. The next
        // call sees 127, resets it to 0 and returns 1.
        if (displayId < 0 || displayId >= 127)
        {
            *(SByte*)((Byte*)b + 52) = 0;
        }
        SByte nextId = (SByte)(*(SByte*)((Byte*)b + 52) + 1);
        *(SByte*)((Byte*)b + 52) = nextId;

        return nextId;
    }

    internal static unsafe SByte GetDisplayId(CPlayback* b)
    {
        // Reads the last id handed out, without advancing it and without touching the Int32 at 48.
        return *(SByte*)((Byte*)b + 52);
    }

    internal static Int32 IOReadBandWidthCheck()
    {
        // Returns 1 only when the two global read-bandwidth counters together are strictly below
        // 400. For example, 250 + 150 gives 400 and returns 0.
        Int32 result = g_dwMBReadIOBandwidth + g_dwPBReadIOBandwidth < 400U ? 1 : 0;

        return result;
    }

    /// <summary>
    /// foi stores value at offset 1188444, and foj below returns that same word.
    /// </summary>
    internal static unsafe void foi(CRecorder* b, Int32 value)
    {
        *(Int32*)((Byte*)b + 1188444) = value;
    }

    internal static unsafe Int32 foj(CRecorder* b)
    {
        return *(Int32*)((Byte*)b + 1188444);
    }

    /// <summary>
    /// The handle at offset 0 is released with DeleteArray when the type byte is 40 and with free
    /// otherwise. It is zeroed afterwards so it cannot be released twice.
    /// </summary>
    internal static unsafe void FreePlayBackMediaBuffer(CPlayBackMedia* b)
    {
        UInt32 h;

        // The byte at offset 4 decides which release routine matches how the buffer at offset 0
        // was obtained. Both branches skip a zero handle.
        if (*(SByte*)((Byte*)b + 4) == 40)
        {
            h = (UInt32)(*(Int32*)((Byte*)b));
            if (h != 0U)
            {
                DeleteArray(h);
                *(Int32*)((Byte*)b) = 0;
            }
        }
        else
        {
            h = (UInt32)(*(Int32*)((Byte*)b));
            if (h != 0U)
            {
                free(h);
                *(Int32*)((Byte*)b) = 0;
            }
        }
    }

    internal static unsafe void FreeGopChain(CRecorder* b, _gop_buffer* pGopBufferDst)
    {
        // A head whose link is zero has nothing to free and is left untouched.
        if (*(Int32*)((Byte*)pGopBufferDst + 4256) != 0)
        {
            _gop_buffer* gop;
            UInt32 next;
            CRecorder* listEnd = (CRecorder*)((Byte*)b + 16104);

            do
            {
                // Each pass detaches the current first node by copying its link into the head
                // before freeing it, so the head never points at freed memory. The head buffer
                // itself is not freed. When the sentinel is reached, the head's link is left
                // pointing at it, which is the empty list.
                next = (UInt32)(*(Int32*)((Byte*)pGopBufferDst + 4256));
                if ((Int32)next == (Int32)listEnd)
                {
                    break;
                }
                gop = (_gop_buffer*)next;
                *(Int32*)((Byte*)pGopBufferDst + 4256) = *(Int32*)((Byte*)gop + 4256);
                FreeGopBuffer(gop);
            }
            while (*(Int32*)((Byte*)pGopBufferDst + 4256) != 0);
        }
    }

    /// <summary>
    /// Unlinks the front node without freeing it. The caller must get that node from GetFirstGop
    /// first, or it is lost.
    /// </summary>
    internal static unsafe void RemoveFirstGop(CRecorder* b, _gop_buffer* pGopBufferDst)
    {
        // On an empty list, where the link is the sentinel b+16104, nothing changes.
        _gop_buffer* first = (_gop_buffer*)(UInt32)(*(Int32*)((Byte*)pGopBufferDst + 4256));

        if ((Int32)first != (Int32)((Byte*)b + 16104))
        {
            *(Int32*)((Byte*)pGopBufferDst + 4256) = *(Int32*)((Byte*)first + 4256);
        }
    }

    internal static unsafe _gop_buffer* GetFirstGop(CRecorder* b, _gop_buffer* pGopBufferDst)
    {
        // Returns null for an empty list and leaves the chain as it is. To take the node out, call
        // RemoveFirstGop afterwards.
        UInt32 first = (UInt32)(*(Int32*)((Byte*)pGopBufferDst + 4256));

        return first != (UInt32)((Byte*)b + 16104)
                    ? (_gop_buffer*)(UInt32)first
                    : (_gop_buffer*)0;
    }

    /// <summary>
    /// GetGopCount and GetGopNodeCount both count the nodes between the head and the list end. An
    /// empty list gives 0.
    /// </summary>
    internal static unsafe Int32 GetGopCount(CRecorder* b, _gop_buffer* pGopBufferDst)
    {
        Int32 count = 0;
        _gop_buffer* gop = (_gop_buffer*)(UInt32)(*(Int32*)((Byte*)pGopBufferDst + 4256));
        CRecorder* listEnd = (CRecorder*)((Byte*)b + 16104);
        if ((Int32)gop != (Int32)listEnd)
        {
            do
            {
                // Counting stops on the sentinel address only. A chain with three nodes,
                // head→A→B→C→sentinel, gives 3.
                ++count;
                gop = (_gop_buffer*)(UInt32)(*(Int32*)((Byte*)gop + 4256));
            }
            while ((Int32)gop != (Int32)listEnd);
        }

        return count;
    }

    /// <summary>
    /// Adds the Int32 at offset 48 of each node as an unsigned value, so the sum wraps modulo 2^32.
    /// Two nodes with 500 and 700 give 1200, and an empty list gives 0.
    /// </summary>
    internal static unsafe UInt32 GetGopPayloadSize(CRecorder* b, _gop_buffer* pGopBufferDst)
    {
        _gop_buffer* gop;
        UInt32 total = 0U;
        gop = (_gop_buffer*)(UInt32)(*(Int32*)((Byte*)pGopBufferDst + 4256));
        CRecorder* listEnd = (CRecorder*)((Byte*)b + 16104);
        if ((Int32)gop != (Int32)listEnd)
        {
            do
            {
                total += (UInt32)(*(Int32*)((Byte*)gop + 48));
                gop = (_gop_buffer*)(UInt32)(*(Int32*)((Byte*)gop + 4256));
            }
            while ((Int32)gop != (Int32)listEnd);
        }

        return total;
    }

    internal static unsafe Int32 GetGopNodeCount(CRecorder* b, _gop_buffer* pGopBufferDst)
    {
        _gop_buffer* gop;
        Int32 count = 0;

        gop = (_gop_buffer*)(UInt32)(*(Int32*)((Byte*)pGopBufferDst + 4256));
        CRecorder* listEnd = (CRecorder*)((Byte*)b + 16104);
        if ((Int32)gop != (Int32)listEnd)
        {
            do
            {
                ++count;
                gop = (_gop_buffer*)(UInt32)(*(Int32*)((Byte*)gop + 4256));
            }
            while ((Int32)gop != (Int32)listEnd);
        }

        return count;
    }

    /// <summary>
    /// Sums an estimate of memory held by the list: each node costs its payload at offset 48 plus
    /// 4260 bytes. For payloads of 1000 and 2000 that gives 1000+4260+2000+4260 = 11520.
    /// GetGopPayloadSize gives only the payload sum.
    /// </summary>
    internal static unsafe UInt32 GetGopMemorySize(CRecorder* b, _gop_buffer* pGopBufferDst)
    {
        _gop_buffer* gop;
        UInt32 total = 0U;
        gop = (_gop_buffer*)(UInt32)(*(Int32*)((Byte*)pGopBufferDst + 4256));
        CRecorder* listEnd = (CRecorder*)((Byte*)b + 16104);
        if ((Int32)gop != (Int32)listEnd)
        {
            do
            {
                // The order of the operands does not change the result. Each node adds its payload
                // plus the fixed 4260, in unsigned arithmetic.
                total = (UInt32)(*(Int32*)((Byte*)gop + 48)) + total + 4260U;
                gop = (_gop_buffer*)(UInt32)(*(Int32*)((Byte*)gop + 4256));
            }
            while ((Int32)gop != (Int32)listEnd);
        }

        return total;
    }

    /// <summary>
    /// Inserts pGopBufferSrc as the new first node. It takes over the head's old link, so on an
    /// empty list its link becomes the sentinel. A null source is ignored.
    /// </summary>
    internal static unsafe void PushFrontGop(CRecorder* b,
                                             _gop_buffer* pGopBufferDst,
                                             _gop_buffer* pGopBufferSrc)
    {
        if (pGopBufferSrc != null)
        {
            *(Int32*)((Byte*)pGopBufferSrc + 4256) = *(Int32*)((Byte*)pGopBufferDst + 4256);
            *(Int32*)((Byte*)pGopBufferDst + 4256) = (Int32)pGopBufferSrc;
        }
    }

    /// <summary>
    /// Walks with a trailing prev pointer and cuts the last node off by setting prev's link to the
    /// sentinel. For head→A→B, the loop ends with prev=A and gop=B, and A then links to the
    /// sentinel. With a single node, prev stays the head and the list becomes empty. The node that
    /// was cut off is not freed, so fetch it with GetLastGop first.
    /// </summary>
    internal static unsafe void RemoveLastGop(CRecorder* b, _gop_buffer* pGopBufferDst)
    {
        UInt32 next;
        _gop_buffer* gop;

        CRecorder* listEnd = (CRecorder*)((Byte*)b + 16104);
        _gop_buffer* prev;
        UInt32 first = (UInt32)(*(Int32*)((Byte*)pGopBufferDst + 4256));

        if ((Int32)first != (Int32)listEnd)
        {
            gop = (_gop_buffer*)first;
            prev = pGopBufferDst;
            next = (UInt32)(*(Int32*)((Byte*)gop + 4256));
            if ((Int32)next != (Int32)listEnd)
            {
                do
                {
                    prev = gop;
                    gop = (_gop_buffer*)next;
                    next = (UInt32)(*(Int32*)((Byte*)gop + 4256));
                }
                while (next != (UInt32)listEnd);
            }
            *(Int32*)((Byte*)prev + 4256) = (Int32)listEnd;
        }
    }

    /// <summary>
    /// The pGopBufferDst parameter is reused as the cursor, and the last node before the sentinel
    /// is returned. An empty list gives null.
    /// </summary>
    internal static unsafe _gop_buffer* GetLastGop(CRecorder* b, _gop_buffer* pGopBufferDst)
    {
        UInt32 next;
        CRecorder* listEnd = (CRecorder*)((Byte*)b + 16104);

        next = (UInt32)(*(Int32*)((Byte*)pGopBufferDst + 4256));
        if (next != (UInt32)listEnd)
        {
            do
            {
                pGopBufferDst = (_gop_buffer*)next;
                next = (UInt32)(*(Int32*)((Byte*)pGopBufferDst + 4256));
            }
            while (next != (UInt32)listEnd);

            return pGopBufferDst;
        }
        return (_gop_buffer*)0;
    }

    /// <summary>
    /// Reverses the chain in place and hands the new first node back through ppGopBufferSrc. The
    /// chain must hold at least one node, because its first link is followed without a sentinel
    /// check.
    /// </summary>
    internal static unsafe void ReverseGopChain(CRecorder* b,
                                                _gop_buffer* pGopBufferDst,
                                                _gop_buffer** ppGopBufferSrc)
    {
        _gop_buffer* gop;
        CRecorder* listEnd;
        _gop_buffer* reversed;
        _gop_buffer* first = *(_gop_buffer**)((Byte*)pGopBufferDst + 4256);
        reversed = first;
        *(Int32*)((Byte*)pGopBufferDst + 4256) = *(Int32*)((Byte*)first + 4256);
        listEnd = (CRecorder*)((Byte*)b + 16104);
        *(Int32*)((Byte*)first + 4256) = (Int32)listEnd;
        if (*(Int32*)((Byte*)pGopBufferDst + 4256) != (Int32)listEnd)
        {
            do
            {
                // Each remaining node is popped from the head and pushed onto the front of the
                // reversed run. For A→B→C the result is C→B→A→sentinel, and *ppGopBufferSrc is C.
                // On exit the head's link is the sentinel, so the head no longer owns the nodes.
                gop = *(_gop_buffer**)((Byte*)pGopBufferDst + 4256);
                *(Int32*)((Byte*)pGopBufferDst + 4256) = *(Int32*)((Byte*)gop + 4256);
                *(Int32*)((Byte*)gop + 4256) = (Int32)reversed;
                reversed = gop;
            }
            while ((UInt32)(*(Int32*)((Byte*)pGopBufferDst + 4256)) != (UInt32)listEnd);
        }
        *(Int32*)ppGopBufferSrc = (Int32)reversed;
    }

    internal static unsafe void AppendGop(CRecorder* b,
                                          _gop_buffer* pGopBufferDst,
                                          _gop_buffer* pGopBufferSrc)
    {
        // Walks link by link to the last link of the chain. On an empty list that is the head's
        // own link. The source's own link is not changed, so it must already lead to the sentinel
        // for the chain to stay terminated.
        _gop_buffer* link = (_gop_buffer*)((Byte*)pGopBufferDst + 4256);
        CRecorder* listEnd = (CRecorder*)((Byte*)b + 16104);
        if (*(Int32*)link != (Int32)listEnd)
        {
            do
            {
                pGopBufferDst = *(_gop_buffer**)link;
                link = (_gop_buffer*)((Byte*)pGopBufferDst + 4256);
            }
            while ((UInt32)(*(Int32*)link) != (UInt32)listEnd);
        }
        *(Int32*)((Byte*)pGopBufferDst + 4256) = (Int32)pGopBufferSrc;
    }

    internal static unsafe void RemoveGop(CRecorder* b,
                                          _gop_buffer* pGopBufferDst,
                                          _gop_buffer* pGopBufferSrc)
    {
        // Looks for the node whose link equals pGopBufferSrc and splices the source out by giving
        // that predecessor the source's link. Only the first match is unlinked. The node is not
        // freed, and if the source is not in the chain, nothing changes.
        _gop_buffer* link = (_gop_buffer*)((Byte*)pGopBufferDst + 4256);
        UInt32 next;
        CRecorder* listEnd = (CRecorder*)((Byte*)b + 16104);
        if (*(Int32*)link != (Int32)listEnd)
        {
            do
            {
                next = (UInt32)(*(Int32*)link);
                if ((Int32)next == (Int32)pGopBufferSrc)
                {
                    *(Int32*)((Byte*)pGopBufferDst + 4256) = *(Int32*)((Byte*)pGopBufferSrc + 4256);
                    break;
                }
                pGopBufferDst = (_gop_buffer*)next;
                link = (_gop_buffer*)((Byte*)pGopBufferDst + 4256);
            }
            while ((UInt32)(*(Int32*)link) != (UInt32)listEnd);
        }
    }

    /// <summary>
    /// Trims the buffered list at offset 3324 while the flag at 828260 stays nonzero. It stops once
    /// the list at 7580 is empty or the total from GetGopMemorySize fits within
    /// g_dwMaxChannelAlloc.
    /// </summary>
    internal static unsafe void TrimGopCache(CRecorder* b)
    {
        // fpu clears this flag, so the trimming loop ends once that shutdown path runs.
        if (*(Int32*)((Byte*)b + 828260) != 0)
        {
            _gop_buffer* gop;
            UInt32 totalSize;
            CRecorder* listHead;
            CRecorder* listEnd = (CRecorder*)((Byte*)b + 16104);
            // The word at b+7580 is the link field, at 3324 + 4256, of the head stored at b+3324.
            // Comparing it with the sentinel therefore tests whether the measured list is empty.
            listHead = (CRecorder*)((Byte*)b + 7580);
            do
            {
                totalSize = GetGopMemorySize(b, (_gop_buffer*)((Byte*)b + 3324));
                // For example, with a limit of 10000 and a measured total of 11520, the loop
                // continues and FreeCacheGops is called with 1520.
                if (*(Int32*)listHead == (Int32)listEnd || totalSize <= g_dwMaxChannelAlloc)
                {
                    break;
                }
                // The first call to FreeCacheGops passes only the excess bytes. After it runs, the
                // size is measured again, and a node is dropped only if the list is still over the
                // limit.
                FreeCacheGops(b, 2, totalSize - g_dwMaxChannelAlloc);
                if (GetGopMemorySize(b, (_gop_buffer*)((Byte*)b + 3324)) <= g_dwMaxChannelAlloc)
                {
                    break;
                }
                // The front node is unlinked before it is freed. The counter at 24664 is lowered by
                // the same per-node cost that GetGopMemorySize counts, 4260 bytes plus the payload
                // size.
                gop = GetFirstGop(b, (_gop_buffer*)((Byte*)b + 3324));
                *(Int32*)((Byte*)b + 24664) = *(Int32*)((Byte*)b + 24664) + (-4260 - *(Int32*)((Byte*)gop + 48));
                RemoveFirstGop(b, (_gop_buffer*)((Byte*)b + 3324));
                // The node is freed only after RemoveFirstGop has unlinked it, so the list never
                // points at freed memory.
                FreeGopBuffer(gop);
            }
            while (*(Int32*)((Byte*)b + 828260) != 0);
        }
    }

    /// <summary>
    /// Runs one step of a background loop. When the flag at 828340 is set and no file handle is open
    /// at 24784 (0 or all ones), it tries RemoveCameraData at most once every 60 s.
    /// </summary>
    internal static unsafe void ProcessCameraDataRemoval(CRecorder* b)
    {
        if (*(Int32*)((Byte*)b + 828340) != 0)
        {
            // Any handle other than 0 or 0xFFFFFFFF counts as an open file and skips the removal
            // attempt.
            UInt32 hFile = (UInt32)(*(Int32*)((Byte*)b + 24784));
            if (hFile == 0U || hFile == uint.MaxValue)
            {
                UInt32 now = GetTickCount();
                UInt32 lastTick = (UInt32)(*(Int32*)((Byte*)b + 828336));
                // A stored tick of zero means no attempt has been made yet, so the first attempt
                // is not delayed. GetTickElapsed is used for the elapsed time against GetTickCount.
                if (lastTick == 0U || GetTickElapsed(lastTick, now) > 60000U)
                {
                    // A nonzero result clears the flag at 828340, so no further attempts are made.
                    // A zero result records the current tick instead, so the next try waits
                    // another 60 s. The string at b+28 and the Int32 at 828332 are passed along
                    // with -1.
                    if (RemoveCameraData(b,
                                         (SByte*)((Byte*)b + 28),
                                         *(Int32*)((Byte*)b + 828332),
                                         -1) != 0)
                    {
                        *(Int32*)((Byte*)b + 828340) = 0;
                    }
                    else
                    {
                        *(Int32*)((Byte*)b + 828336) = (Int32)GetTickCount();
                    }
                }
                // After a check the step sleeps 10 ms. When the step is idle or a file is open, it
                // sleeps 50 ms.
                Sleep(10U);
            }
            else
            {
                Sleep(50U);
            }
        }
        else
        {
            Sleep(50U);
        }
    }

    /// <summary>
    /// Uses bNoGop and dwNoGopTick as state held by the caller across calls. The first call starts
    /// the timer, and SetRecordState is called only after more than 1000 ms pass with the flag at
    /// 24764 still set.
    /// </summary>
    internal static unsafe void CheckNoGop(CRecorder* b, Int32* bNoGop, UInt32* dwNoGopTick)
    {
        // This method never resets *bNoGop or *dwNoGopTick. Once they are set, a later pending
        // flag is timed from the tick stored the first time, unless the caller resets them.
        if (*(Int32*)((Byte*)b + 24764) != 0)
        {
            // When the flag at 24744 is zero, the pending flag at 24764 is cleared at once without
            // calling SetRecordState.
            if (*(Int32*)((Byte*)b + 24744) == 0)
            {
                *(Int32*)((Byte*)b + 24764) = 0;
            }
            else if (*bNoGop != 0)
            {
                UInt32 now = GetTickCount();
                // The timeout fires only when more than 1000 ms have passed. At exactly 1000 ms
                // the flag stays set until a later call.
                if (GetTickElapsed((UInt32)(*(Int32*)dwNoGopTick), now) > 1000U)
                {
                    SetRecordState(b, 0, 0);
                    *(Int32*)((Byte*)b + 24764) = 0;
                }
            }
            else
            {
                *bNoGop = 1;
                *(Int32*)dwNoGopTick = (Int32)GetTickCount();
            }
        }
    }

    /// <summary>
    /// Walks the list at b+3324, starting from its head link at b+7580. Each node begins with two
    /// SYSTEMTIME values, at offsets 0 and 16. An empty list returns 1, and the walk stops with 0
    /// at the first node with an invalid time.
    /// </summary>
    internal static unsafe Int32 AreGopTimesValid(CRecorder* b)
    {
        _gop_buffer* gop;
        CRecorder* listEnd;
        Int32 result = 1;
        gop = *(_gop_buffer**)((Byte*)b + 7580);
        listEnd = (CRecorder*)((Byte*)b + 16104);
        if ((Int32)gop != (Int32)listEnd)
        {
            do
            {
                if (IsValidSystemTime((_SYSTEMTIME*)gop) == 0 || IsValidSystemTime((_SYSTEMTIME*)((Byte*)gop + 16)) == 0)
                {
                    result = 0;
                    break;
                }
                gop = *(_gop_buffer**)((Byte*)gop + 4256);
            }
            while ((Int32)gop != (Int32)listEnd);
        }

        return result;
    }

    /// <summary>
    /// The event value is copied first. The mask 0xFFF780FF clears exactly bits 0x100..0x4000 and
    /// 0x80000, then 0x80 is set. For example, 0x201 becomes 0x81, while a value with only other
    /// bits such as 0x8000 or 0x100000 is copied unchanged.
    /// </summary>
    internal static unsafe void ConvRecEventToRecType(CRecorder* b, UInt32* dwRecType, UInt32 dwRecEvent)
    {
        *(Int32*)dwRecType = (Int32)dwRecEvent;
        if ((dwRecEvent & 0x100U) != 0U ||
            (dwRecEvent & 0x200U) != 0U ||
            (dwRecEvent & 0x400U) != 0U ||
            (dwRecEvent & 0x800U) != 0U ||
            (dwRecEvent & 0x1000U) != 0U ||
            (dwRecEvent & 0x2000U) != 0U ||
            (dwRecEvent & 0x4000U) != 0U ||
            (dwRecEvent & 0x80000U) != 0U)
        {
            *(Int32*)dwRecType = (Int32)(dwRecEvent & 0xFFF780FFU | 0x80U);
        }
    }

    /// <summary>
    /// Picks which pair of recorder values is passed to ReduceGopFrames. When bits 8 and 0x10 are
    /// both clear, ReduceGopFrames also needs a nonzero field at offset 56. Otherwise only a
    /// positive count at offset 52 is required.
    /// </summary>
    internal static unsafe void ReduceWriteGopFrames(CRecorder* b, _gop_buffer* pWriteGOP)
    {
        UInt32 recFlags = (UInt32)(*(Int32*)((Byte*)b + 24756));
        // For example, flags 0x08 with none of 1, 2, 4 or 0x80 set use the pair at 828244/828248,
        // and flags 0x09 use the pair at 828252/828256. With both 8 and 0x10 clear, only the
        // 828252/828256 pair is ever used.
        if ((recFlags & 8) == 0U && (recFlags & 0x10) == 0U)
        {
            if (*(Int32*)((Byte*)pWriteGOP + 56) != 0 && *(Int32*)((Byte*)pWriteGOP + 52) > 0)
            {
                ReduceGopFrames(b, pWriteGOP, *(Int32*)((Byte*)b + 828252), *(Int32*)((Byte*)b + 828256));
            }
        }
        else if (*(Int32*)((Byte*)pWriteGOP + 52) > 0)
        {
            if ((recFlags & 1) == 0U && (recFlags & 2) == 0U && (recFlags & 4) == 0U && (recFlags & 0x80) == 0U)
            {
                ReduceGopFrames(b, pWriteGOP, *(Int32*)((Byte*)b + 828244), *(Int32*)((Byte*)b + 828248));
            }
            else
            {
                ReduceGopFrames(b, pWriteGOP, *(Int32*)((Byte*)b + 828252), *(Int32*)((Byte*)b + 828256));
            }
        }
    }

    /// <summary>
    /// Calls MarkPreRecordGops once for each set pre-record bit, each with its own stored time
    /// value. Bits 0x100 and above all share the value at 827880.
    /// </summary>
    internal static unsafe void MarkPreRecordEvents(CRecorder* b, _gop_buffer* pWriteGOP, UInt32 dwPreRecEvent)
    {
        // The bits are checked in the order 1, 2, 0x8000, 4, then 0x100 upward, so that is the
        // order of the calls. Bit 1 uses the value at 827848, bit 2 uses 827832, bit 0x8000 uses
        // 827896 and bit 4 uses 827864. Each call gets only its single bit, not the whole mask.
        // Bits that are not tested, such as 8, 0x10 or 0x80, cause no call.
        if ((dwPreRecEvent & 1U) != 0U)
        {
            MarkPreRecordGops(b, (_SYSTEMTIME*)pWriteGOP, 1U, *(Int64*)((Byte*)b + 827848));
        }
        if ((dwPreRecEvent & 2U) != 0U)
        {
            MarkPreRecordGops(b, (_SYSTEMTIME*)pWriteGOP, 2U, *(Int64*)((Byte*)b + 827832));
        }
        if ((dwPreRecEvent & 0x8000U) != 0U)
        {
            MarkPreRecordGops(b, (_SYSTEMTIME*)pWriteGOP, 0x8000U, *(Int64*)((Byte*)b + 827896));
        }
        if ((dwPreRecEvent & 4U) != 0U)
        {
            MarkPreRecordGops(b, (_SYSTEMTIME*)pWriteGOP, 4U, *(Int64*)((Byte*)b + 827864));
        }
        if ((dwPreRecEvent & 0x100U) != 0U)
        {
            MarkPreRecordGops(b, (_SYSTEMTIME*)pWriteGOP, 0x100U, *(Int64*)((Byte*)b + 827880));
        }
        if ((dwPreRecEvent & 0x200U) != 0U)
        {
            MarkPreRecordGops(b, (_SYSTEMTIME*)pWriteGOP, 0x200U, *(Int64*)((Byte*)b + 827880));
        }
        if ((dwPreRecEvent & 0x400U) != 0U)
        {
            MarkPreRecordGops(b, (_SYSTEMTIME*)pWriteGOP, 0x400U, *(Int64*)((Byte*)b + 827880));
        }
        if ((dwPreRecEvent & 0x800U) != 0U)
        {
            MarkPreRecordGops(b, (_SYSTEMTIME*)pWriteGOP, 0x800U, *(Int64*)((Byte*)b + 827880));
        }
        if ((dwPreRecEvent & 0x1000U) != 0U)
        {
            MarkPreRecordGops(b, (_SYSTEMTIME*)pWriteGOP, 0x1000U, *(Int64*)((Byte*)b + 827880));
        }
        if ((dwPreRecEvent & 0x2000U) != 0U)
        {
            MarkPreRecordGops(b, (_SYSTEMTIME*)pWriteGOP, 0x2000U, *(Int64*)((Byte*)b + 827880));
        }
        if ((dwPreRecEvent & 0x4000U) != 0U)
        {
            MarkPreRecordGops(b, (_SYSTEMTIME*)pWriteGOP, 0x4000U, *(Int64*)((Byte*)b + 827880));
        }
        if ((dwPreRecEvent & 0x80000U) != 0U)
        {
            MarkPreRecordGops(b, (_SYSTEMTIME*)pWriteGOP, 0x80000U, *(Int64*)((Byte*)b + 827880));
        }
        if ((dwPreRecEvent & 0x100000U) != 0U)
        {
            MarkPreRecordGops(b, (_SYSTEMTIME*)pWriteGOP, 0x100000U, *(Int64*)((Byte*)b + 827880));
        }
    }

    internal static unsafe void fpu(CRecorder* b)
    {
        *(Int32*)((Byte*)b + 828260) = 0;
        // The flag at 828260 is cleared before the wait, so TrimGopCache's loop can see it and
        // finish. The wait is capped at 30 s, and the handle is closed whether or not the wait
        // timed out.
        UInt32 hThread = (UInt32)(*(Int32*)((Byte*)b + 828264));
        if (hThread != 0U)
        {
            WaitForSingleObject(hThread, 30000U);
            CloseHandle(*(Int32*)((Byte*)b + 828264));
            *(Int32*)((Byte*)b + 828264) = 0;
        }
        // Both handles are zeroed after they are closed, so a second call skips them.
        UInt32 hEvent = (UInt32)(*(Int32*)((Byte*)b + 828268));
        if (hEvent != 0U)
        {
            CloseHandle(hEvent);
            *(Int32*)((Byte*)b + 828268) = 0;
        }
    }

    internal static unsafe void FreeDecoderLibrary(CDecoder* b)
    {
        // The word at offset 0 is zeroed even when it was already zero.
        UInt32 h = (UInt32)(*(Int32*)((Byte*)b));
        if (h != 0U)
        {
            FreeLibrary(h);
        }
        *(Int32*)((Byte*)b) = 0;
    }

    internal static unsafe UInt32 GetSize(std.wu* b)
    {
        // This and each GetSize below that reads offset 8 return the stored Int32 unchanged, with
        // no arithmetic on element sizes.
        return (UInt32)(*(Int32*)((Byte*)b + 8));
    }

    internal static unsafe UInt32 GetSize(std.jh* b)
    {
        return (UInt32)(*(Int32*)((Byte*)b + 8));
    }

    internal static unsafe CPlayBackMedia** DereferenceIterator(std.PlayBackMediaListIterator* b)
    {
        // The same pointer is reinterpreted as the const iterator type, so both iterator types
        // must share one layout.
        return DereferenceIterator((std.PlayBackMediaListConstIterator*)b);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean IteratorsDiffer(std.PlayBackMediaListConstIterator* b, std.PlayBackMediaListConstIterator* _Right)
    {
        return !IteratorsEqual(b, _Right);
    }

    internal static unsafe UInt32 GetSize(std.wv* b)
    {
        return (UInt32)(*(Int32*)((Byte*)b + 8));
    }

    internal static unsafe UInt32 GetSize(std.PlayFileVector* b)
    {
        // Offset 4 holds the begin pointer and offset 8 the end pointer, and the byte distance is
        // divided by the 168-byte element size. For example, 504 bytes give 3.
        return (UInt32)((*(Int32*)((Byte*)b + 8) - *(Int32*)((Byte*)b + 4)) / 168);
    }

    internal static unsafe void PushBack(std.PlayFileVector* b, _playfile_t* _Val)
    {
        UInt32 pos;
        UInt32 last = (UInt32)(*(Int32*)((Byte*)b + 8));
        Int32 inside;
        // The value counts as inside when begin ≤ _Val < end, meaning it points into this vector's
        // own storage.
        if (!((UInt32)_Val >= last) && !((UInt32)(*(Int32*)((Byte*)b + 4)) > (UInt32)_Val))
        {
            inside = 1;
        }
        else
        {
            inside = 0;
        }
        if (inside != 0)
        {
            // Reserve may move the storage, so the element's index is taken before growing. For
            // example, _Val = begin + 336 gives index 2, and the copy source is rebuilt after
            // Reserve as the new begin + 2*168.
            UInt32 index = (UInt32)(((Int32)_Val - *(Int32*)((Byte*)b + 4)) / 168);

            // Offset 12 holds the end of the capacity. When the end pointer has reached it, room
            // for one more element is reserved first.
            if ((Int32)last == *(Int32*)((Byte*)b + 12))
            {
                Reserve(b, 1U);
            }
            pos = (UInt32)(*(Int32*)((Byte*)b + 8));
            OrphanRange(b, pos, pos);
            ConstructValue((std.PlayFileAllocator*)((Byte*)b + 16), *(Int32*)((Byte*)b + 8), (Int32)(index * 168U) + *(Int32*)((Byte*)b + 4));
            *(Int32*)((Byte*)b + 8) = *(Int32*)((Byte*)b + 8) + 168;
        }
        else
        {
            if ((Int32)last == *(Int32*)((Byte*)b + 12))
            {
                Reserve(b, 1U);
            }
            pos = (UInt32)(*(Int32*)((Byte*)b + 8));
            OrphanRange(b, pos, pos);
            ConstructValue((std.PlayFileAllocator*)((Byte*)b + 16), *(Int32*)((Byte*)b + 8), _Val);
            *(Int32*)((Byte*)b + 8) = *(Int32*)((Byte*)b + 8) + 168;
        }
    }

    internal static unsafe UInt32 GetSize(std.wy* b)
    {
        return (UInt32)(*(Int32*)((Byte*)b + 8));
    }

    internal static unsafe std.StringSet* ConstructCopy(std.StringSet* b, std.StringSet* _Right)
    {
        ConstructCopy((std.StringSetTree*)b, (std.StringSetTree*)_Right);

        return b;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean IteratorsDiffer(std.uu* b, std.uu* _Right)
    {
        return !IteratorsEqual(b, _Right);
    }

    internal static unsafe std.StringMapValue* DereferenceIterator(std.StringMapIterator* b)
    {
        return DereferenceIterator((std.StringMapConstIterator*)b);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean IteratorsDiffer(std.StringMapConstIterator* b, std.StringMapConstIterator* _Right)
    {
        return !IteratorsEqual(b, _Right);
    }

    internal static unsafe UInt32 GetSize(std.TimeFileVector* b)
    {
        // Same layout as the vector above, with 192-byte elements. For example, 576 bytes give 3.
        return (UInt32)((*(Int32*)((Byte*)b + 8) - *(Int32*)((Byte*)b + 4)) / 192);
    }

    /// <summary>
    /// Works the same way as the PushBack for 168-byte elements, with 192-byte elements.
    /// </summary>
    internal static unsafe void PushBack(std.TimeFileVector* b, _timefile_t* _Val)
    {
        UInt32 pos;

        UInt32 last = (UInt32)(*(Int32*)((Byte*)b + 8));
        Int32 inside;
        if (!((UInt32)_Val >= last)
            && !((UInt32)(*(Int32*)((Byte*)b + 4)) > (UInt32)_Val))
        {
            inside = 1;
        }
        else
        {
            inside = 0;
        }
        if (inside != 0)
        {
            // For example, _Val = begin + 384 gives index 2, and after any Reserve the copy source
            // is rebuilt as the new begin + 384.
            UInt32 index = (UInt32)(((Int32)_Val - *(Int32*)((Byte*)b + 4)) / 192);

            if ((Int32)last == *(Int32*)((Byte*)b + 12))
            {
                Reserve(b, 1U);
            }
            pos = (UInt32)(*(Int32*)((Byte*)b + 8));
            OrphanRange(b, pos, pos);
            ConstructValue((std.TimeFileAllocator*)((Byte*)b + 16), *(Int32*)((Byte*)b + 8), (Int32)(index * 192U) + *(Int32*)((Byte*)b + 4));
            *(Int32*)((Byte*)b + 8) = *(Int32*)((Byte*)b + 8) + 192;
        }
        else
        {
            if ((Int32)last == *(Int32*)((Byte*)b + 12))
            {
                Reserve(b, 1U);
            }
            pos = (UInt32)(*(Int32*)((Byte*)b + 8));
            OrphanRange(b, pos, pos);
            ConstructValue((std.TimeFileAllocator*)((Byte*)b + 16), *(Int32*)((Byte*)b + 8), _Val);
            *(Int32*)((Byte*)b + 8) = *(Int32*)((Byte*)b + 8) + 192;
        }
    }

    internal static unsafe _timefile_t* DereferenceIterator(std.TimeFileVectorIterator* b)
    {
        return DereferenceIterator((std.TimeFileVectorConstIterator*)b);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean IteratorsDiffer(std.TimeFileVectorConstIterator* b, std.TimeFileVectorConstIterator* _Right)
    {
        // Unlike the other IteratorsDiffer methods, this one checks compatibility and then
        // compares the pointer at offset 8 directly.
        CheckCompatible(b, _Right);

        return *(Int32*)((Byte*)b + 8) != *(Int32*)((Byte*)_Right + 8);
    }

    internal static unsafe UInt32 GetSize(std.xv* b)
    {
        return (UInt32)(*(Int32*)((Byte*)b + 8));
    }

    internal static unsafe std.StringPairMapValue* DereferenceIterator(std.StringPairMapIterator* b)
    {
        return DereferenceIterator((std.StringPairMapConstIterator*)b);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean IteratorsDiffer(std.StringPairMapConstIterator* b, std.StringPairMapConstIterator* _Right)
    {
        return !IteratorsEqual(b, _Right);
    }

    internal static unsafe UInt32 GetSize(std.xy* b)
    {
        return (UInt32)(*(Int32*)((Byte*)b + 8));
    }

    internal static unsafe UInt32 GetSize(std.CamDataRemList* b)
    {
        return (UInt32)(*(Int32*)((Byte*)b + 8));
    }

    internal static unsafe void Remove(std.CamDataRemList* b, _camdatarem_info_t** _Val_arg)
    {
        std.CamDataRemListNod._Node* prev;
        std.CamDataRemListNod._Node* head;
        std.CamDataRemListNod._Node* node;

        // The target is copied before the loop, so the comparison still holds if _Val_arg points
        // into a node that gets deleted.
        _camdatarem_info_t* target = *_Val_arg;
        // The list is circular, with a sentinel node stored at offset 4. Each node keeps next at
        // 0, prev at 4 and its value at 8. An empty list, where the sentinel points to itself, is
        // left unchanged.
        head = *(std.CamDataRemListNod._Node**)((Byte*)b + 4);
        node = *(std.CamDataRemListNod._Node**)head;
        if ((Int32)node != (Int32)head)
        {
            do
            {
                // Every node holding the target is removed, not only the first one. The count at
                // offset 8 drops by one for each removal.
                if ((UInt32)(*(Int32*)((Byte*)node + 8)) == (UInt32)target)
                {
                    prev = *(std.CamDataRemListNod._Node**)((Byte*)node + 4);
                    std.CamDataRemListNod._Node* removed = node;
                    // The cursor moves to the next node before the current one is deleted, so the
                    // loop never reads freed memory.
                    node = *(std.CamDataRemListNod._Node**)node;
                    *(Int32*)prev = (Int32)node;
                    *(Int32*)((Byte*)node + 4) = (Int32)prev;
                    delete((void*)removed);
                    *(Int32*)((Byte*)b + 8) = *(Int32*)((Byte*)b + 8) + -1;
                }
                else
                {
                    node = *(std.CamDataRemListNod._Node**)node;
                }
            }
            while ((Int32)node != (Int32)head);
        }
    }

    internal static unsafe _camdatarem_info_t** DereferenceIterator(std.CamDataRemListIterator* b)
    {
        return DereferenceIterator((std.CamDataRemListConstIterator*)b);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean IteratorsDiffer(std.CamDataRemListConstIterator* b, std.CamDataRemListConstIterator* _Right)
    {
        return !IteratorsEqual(b, _Right);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean IsOpen(std.vt* b)
    {
        Int32 hasCurrent;

        // Reports true when the Int32 at offset 100 is nonzero.
        if (*(Int32*)((Byte*)b + 100) == 0)
        {
            hasCurrent = 0;
        }
        else
        {
            hasCurrent = 1;
        }

        return hasCurrent != 0;
    }

    internal static unsafe void Lock(std.WFilebuf* b)
    {
        // The file pointer at offset 84 is locked only when it is set. Unlock below checks the
        // same word, so calling the pair on an unattached buffer does nothing.
        UInt32 file = (UInt32)(*(Int32*)((Byte*)b + 84));

        if (file != 0U)
        {
            _lock_file(file);
        }
    }

    internal static unsafe void Unlock(std.WFilebuf* b)
    {
        UInt32 file = (UInt32)(*(Int32*)((Byte*)b + 84));
        if (file != 0U)
        {
            _unlock_file(file);
        }
    }

    internal static unsafe UInt16 PutBackFail(std.WFilebuf* b, UInt16 _Meta)
    {
        std.WFilebuf* putbackSlot;
        UInt32 file;

        // 65535 is the wide-character end-of-file value. When the get area holds an earlier
        // character and the value is end-of-file or matches that character, the read position is
        // simply stepped back. In that case the value is returned, or 0 when it was end-of-file.
        if (StreambufGptr((std.WStreambuf*)b) != null && (UInt32)(StreambufEback((std.WStreambuf*)b))
            < (UInt32)(StreambufGptr((std.WStreambuf*)b)))
        {
            if (65535 == _Meta
                || *(UInt16*)(((Byte*)(StreambufGptr((std.WStreambuf*)b))) - 2) == _Meta)
            {
                StreambufGndec((std.WStreambuf*)b);
                if (_Meta != 65535)
                {
                    return _Meta;
                }
                return 0;
            }
        }
        putbackSlot = (std.WFilebuf*)((Byte*)b + 72);
        file = (UInt32)(*(Int32*)((Byte*)b + 84));
        if (file != 0U && 65535 != _Meta)
        {
            // With no converter stored at offset 68, the character is pushed straight back into
            // the C stream. If that fails, the code falls through to the one-character slot at
            // offset 72.
            if (*(Int32*)((Byte*)b + 68) == 0)
            {
                _iobuf* stream = (_iobuf*)file;

                Int32 pushed;
                if (ungetwc(_Meta, stream) == 65535)
                {
                    pushed = 0;
                }
                else
                {
                    pushed = 1;
                }
                if (pushed != 0)
                {
                    return _Meta;
                }
            }
            // The slot at 72 holds a single character. If the read position is already in that
            // slot, a second put-back fails and end-of-file is returned.
            if ((Int32)StreambufGptr((std.WStreambuf*)b) != (Int32)putbackSlot)
            {
                *(UInt16*)((Byte*)putbackSlot) = _Meta;
                SetPutbackArea(b);
                return _Meta;
            }
        }
        return 65535;
    }

    internal static unsafe std.WStreambuf* SetBuffer(std.WFilebuf* b, Char* _Buffer, Int64 _Count)
    {
        UInt32 file;
        Int32 mode;

        file = (UInt32)(*(Int32*)((Byte*)b + 84));
        if (file != 0U)
        {
            // A null buffer with a zero count selects mode 4, and any other pair selects mode 0.
            // The size is the count shifted left by one, so 256 wide characters become 512 bytes.
            if (_Buffer == null && _Count == 0L)
            {
                mode = 4;
            }
            else
            {
                mode = 0;
            }
            if ((UInt32)(setvbuf(file, (SByte*)_Buffer, mode, (UInt32)(_Count) << 1)) == 0U)
            {
                // The file pointer is saved before the reinit and written back afterwards, so
                // offset 84 still refers to the stream. The method returns null when no file is
                // attached or setvbuf fails.
                _iobuf* stream = (_iobuf*)(*(Int32*)((Byte*)b + 84));

                *(SByte*)((Byte*)b + 80) = 1;
                *(SByte*)((Byte*)b + 74) = 0;
                StreambufInit((std.WStreambuf*)b);
                *(Int32*)((Byte*)b + 84) = (Int32)stream;
                *(Int32*)((Byte*)b + 76) = _Stinit;
                *(Int32*)((Byte*)b + 68) = 0;
                return (std.WStreambuf*)b;
            }
        }
        return null;
    }

    internal static unsafe void InitConverter(std.WFilebuf* b, std.locale* _Loc)
    {
        std.WCharCodecvt* codecvt = UseCodecvtFacet(_Loc);

        // A converter is stored at offset 68 only when the locale needs conversion. A zero there
        // is what lets PutBackFail use ungetwc directly.
        if (CodecvtAlwaysNoconv((std.codecvt_base*)codecvt))
        {
            *(Int32*)((Byte*)b + 68) = 0;
        }
        else
        {
            *(Int32*)((Byte*)b + 68) = (Int32)codecvt;
            StreambufInit((std.WStreambuf*)b);
        }
    }

    /// <summary>
    /// This converter does nothing: it reports no work and returns 9 for the maximum length and -1
    /// for the encoding.
    /// </summary>
    internal static unsafe Int32 DoUnshift(std.yb* b,
                                           Int32* __unnamed000,
                                           SByte* _First2,
                                           SByte* __unnamed002,
                                           SByte** _Mid2)
    {
        *(SByte**)_Mid2 = _First2;
        // No bytes are written: the output position _Mid2 is set to its start _First2, and 0 is
        // returned.
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean DoAlwaysNoconv(std.yb* b)
    {
        return false;
    }

    internal static unsafe Int32 DoMaxLength(std.yb* b)
    {
        return 9;
    }

    internal static unsafe Int32 DoEncoding(std.yb* b)
    {
        return -1;
    }

    internal static unsafe CUserEventManulaRecord** DereferenceIterator(std.UserEventListIterator* b)
    {
        return DereferenceIterator((std.UserEventListConstIterator*)b);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean IteratorsDiffer(std.UserEventListConstIterator* b, std.UserEventListConstIterator* _Right)
    {
        return !IteratorsEqual(b, _Right);
    }

    internal static unsafe _bookmark_info* DereferenceIterator(std.BookmarkListIterator* b)
    {
        return DereferenceIterator((std.BookmarkListConstIterator*)b);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean IteratorsDiffer(std.BookmarkListConstIterator* b, std.BookmarkListConstIterator* _Right)
    {
        return !IteratorsEqual(b, _Right);
    }

    internal static unsafe UInt32 GetSize(std.yd* b)
    {
        return (UInt32)(*(Int32*)((Byte*)b + 8));
    }

    /// <summary>
    /// Works the same way as the PushBack for 168-byte elements, with 24-byte elements.
    /// </summary>
    internal static unsafe void PushBack(std.TimeRecordVector* b, _time_record* _Val)
    {
        UInt32 pos;
        UInt32 last;

        last = (UInt32)(*(Int32*)((Byte*)b + 8));
        Int32 inside;
        if (!((UInt32)_Val >= last) && !((UInt32)(*(Int32*)((Byte*)b + 4)) > (UInt32)_Val))
        {
            inside = 1;
        }
        else
        {
            inside = 0;
        }
        if (inside != 0)
        {
            // For example, _Val = begin + 48 gives index 2, so after any Reserve the copy source
            // is the new begin + 48.
            UInt32 index = (UInt32)(((Int32)_Val - *(Int32*)((Byte*)b + 4)) / 24);

            if ((Int32)last == *(Int32*)((Byte*)b + 12))
            {
                Reserve(b, 1U);
            }
            pos = (UInt32)(*(Int32*)((Byte*)b + 8));
            OrphanRange(b, pos, pos);
            ConstructValue((std.TimeRecordAllocator*)((Byte*)b + 16), *(Int32*)((Byte*)b + 8), (Int32)(index * 24U) + *(Int32*)((Byte*)b + 4));
            *(Int32*)((Byte*)b + 8) = *(Int32*)((Byte*)b + 8) + 24;
        }
        else
        {
            if ((Int32)last == *(Int32*)((Byte*)b + 12))
            {
                Reserve(b, 1U);
            }
            pos = (UInt32)(*(Int32*)((Byte*)b + 8));
            OrphanRange(b, pos, pos);
            ConstructValue((std.TimeRecordAllocator*)((Byte*)b + 16), *(Int32*)((Byte*)b + 8), _Val);
            *(Int32*)((Byte*)b + 8) = *(Int32*)((Byte*)b + 8) + 24;
        }
    }

    internal static unsafe UInt32 GetSize(std.UIntVector* b)
    {
        // The byte distance between end and begin is shifted right by 2, which counts 4-byte
        // elements. For example, 16 bytes give 4.
        return (UInt32)(*(Int32*)((Byte*)b + 8) - *(Int32*)((Byte*)b + 4) >> 2);
    }
}
