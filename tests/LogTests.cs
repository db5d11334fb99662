/*
 * Captures Console.Error while the nine log wrappers each write three messages and TraceV formats
 * one line, then checks every line exactly. Every wrapper produces the same "[level N] [REC] [REC]
 * " prefix. TraceV prints "file(line): [category 0x.., level N] " before the formatted text. The
 * second half checks that each pid initialiser writes the current process id into its own global.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public unsafe class LogTests
{
	delegate void Log(int nLevel, sbyte* pMsg);

	[Fact]
	public void WrappersLogWithLevelAndTagsTraceFormatsAndPidsAreStored()
	{
		using var n = new Native();
		Log[] logs = { Module1.WriteLog, Module1.WriteRecorderLog, Module1.WriteMetadataLog, Module1.WriteDebugLog,
			Module1.WriteDebugLogB, Module1.WriteDebugLogC, Module1.WriteDebugLogD, Module1.WriteDebugLogF, Module1.WriteDebugLogG };
		// The trace's int at offset 4 is set to 7 and the category's int to 0x40.
		var trace = (ATL.CTrace*)n.Alloc(8);
		var info = (ATL.CTraceFileAndLineInfo*)n.Alloc(8);
		var cat = (ATL.CTraceCategory*)n.Alloc(4);
		((int*)trace)[1] = 7;
		*(int*)cat = 0x40;
		// The argument block is laid out as consecutive 4-byte slots, a string pointer and then an
		// int, matching "%s=%d".
		int* args = (int*)n.Alloc(8);
		args[0] = (int)n.Str("n");
		args[1] = 5;
		var err = new StringWriter();
		TextWriter old = Console.Error;
		Console.SetError(err);
		try
		{
			foreach (var log in logs)
			{
				log(2, n.Str("disk full"));
				log(5, n.Str("frame 12 late"));
				log(1, n.Str(""));
			}
			// The constructor returns the object it filled, and TraceV reads the file and line
			// from its two ints.
			Assert.True(info == Module1.ConstructTraceFileAndLineInfo(info, n.Str("rec.cpp"), 42));
			Module1.TraceV(trace, *(sbyte**)info, ((int*)info)[1], Module1.GetTraceCategory(cat), 3, n.Str("%s=%d"), (sbyte*)args);
		}
		finally { Console.SetError(old); }
		// The output ends with a newline, so splitting yields one empty last element: 27 log
		// lines, the trace line, then the empty element.
		string[] lines = err.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
		Assert.Equal(logs.Length * 3 + 2, lines.Length);
		for (int i = 0; i < logs.Length; i++)
		{
			Assert.Equal("[level 2] [REC] [REC] disk full", lines[i * 3]);
			Assert.Equal("[level 5] [REC] [REC] frame 12 late", lines[i * 3 + 1]);
			Assert.Equal("[level 1] [REC] [REC] ", lines[i * 3 + 2]);
		}
		Assert.Equal("rec.cpp(42): [category 0x40, level 3] n=5", lines[logs.Length * 3]);

		int pid = Process.GetCurrentProcess().Id;
		Pid(ref Module1.ProcessId, Module1.InitProcessId, pid);
		Pid(ref Module1.RecorderProcessId, Module1.InitializeRecorderProcessId, pid);
		Pid(ref Module1.MetadataProcessId, Module1.InitializeMetadataProcessId, pid);
		Pid(ref Module1.DebugPid, Module1.InitDebugPid, pid);
		Pid(ref Module1.DebugPidB, Module1.InitDebugPidB, pid);
		Pid(ref Module1.DebugPidC, Module1.InitDebugPidC, pid);
		Pid(ref Module1.DebugPidD, Module1.InitDebugPidD, pid);
		Pid(ref Module1.DebugPidE, Module1.InitDebugPidE, pid);
		Pid(ref Module1.DebugPidF, Module1.InitDebugPidF, pid);
		Pid(ref Module1.DebugPidG, Module1.InitDebugPidG, pid);
	}

	/// <summary>
	/// The global is zeroed first so the assert proves init wrote it. The old value is restored
	/// before the assert so a failure leaves it intact.
	/// </summary>
	static void Pid(ref int global, Action init, int pid)
	{
		int old = global;
		global = 0;
		init();
		int got = global;
		global = old;
		Assert.Equal(pid, got);
	}
}
