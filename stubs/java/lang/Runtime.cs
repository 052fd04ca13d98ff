// Stand-in for java.lang.Runtime and java.lang.Process of the Java class library: exec, as
// jtprefs runs `jar` with it, over System.Diagnostics.Process.
namespace java.lang
{
	public sealed class Runtime : Object
	{
		private static readonly Runtime runtime = new Runtime();

		private Runtime() { }

		public static Runtime getRuntime() => runtime;

		/// <summary>Runs the command, split at white space as Java does, in dir; the code passes no envp.</summary>
		public Process exec(string command, string[] envp, io.File dir)
		{
			string[] words = command.Split(new[] { ' ', '\t', '\n', '\r', '\f' }, global::System.StringSplitOptions.RemoveEmptyEntries);
			var start = new global::System.Diagnostics.ProcessStartInfo(words[0], string.Join(" ", words, 1, words.Length - 1)) { UseShellExecute = false };
			if (dir != null)
			{
				start.WorkingDirectory = dir.getPath();
			}
			try
			{
				global::System.Diagnostics.Process.Start(start);
				return new Process();
			}
			catch (global::System.ComponentModel.Win32Exception e)
			{
				throw new io.IOException("Cannot run program \"" + words[0] + "\": " + e.Message);
			}
		}
	}

	/// <summary>The process started; the code keeps nothing of it.</summary>
	public class Process : Object
	{
		internal Process() { }
	}
}
