// Stand-in for the maker's MSLib.Diagnostics logger (NIWDebug).
namespace MSLib.Diagnostics
{
	internal static class NIWDebug
	{
		internal static int PID = System.Diagnostics.Process.GetCurrentProcess().Id;

		// One line on standard error: level, program tag, module tag, message.
		internal static void WriteLine(string message, string program, string module, int level)
		{
			System.Console.Error.WriteLine("[level " + level + "] [" + program + "] [" + module + "] " + message);
		}
	}
}
