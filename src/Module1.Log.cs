internal partial class Module1
{
    internal static void InitProcessId()
    {
        ProcessId = MSLib.Diagnostics.NIWDebug.PID;
    }

    internal static unsafe void WriteLog(int nLevel, sbyte* pMsg)
    {
        // pMsg must point to a null-terminated byte string.
        string message = new string(pMsg);
        string tag = "REC";
        MSLib.Diagnostics.NIWDebug.WriteLine(message, tag, tag, nLevel);
    }

    internal static uint GetElapsed(uint nPre, uint nCur)
    {
        if (nCur >= nPre)
        {
            return nCur - nPre;
        }
        // When the counter has wrapped, unchecked arithmetic gives the distance minus one, e.g.
        // nPre 0xFFFFFFFE, nCur 1 yields 2.
        return unchecked(nCur - nPre - 1u);
    }
}
