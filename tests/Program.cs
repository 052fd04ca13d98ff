using System;
using System.IO;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: Xunit.TestFramework("Calranex.Tests.StartUp", "Calranex.Tests")]

namespace Calranex.Tests
{
	/// <summary>
	/// Lets the launcher load the assemblies beside it before any test runs, as `mono java.exe`
	/// does before the program: Mono fails an assembly that one thread loads by name while another
	/// loads it through a reference.
	/// </summary>
	public sealed class StartUp : XunitTestFramework
	{
		public StartUp(IMessageSink sink) : base(sink)
		{
			JavaLauncher.FindType("java.lang.Object");
		}
	}

	/// <summary>Runs a class's main as `mono bin/java.exe CLASS args` does, capturing System.out.</summary>
	internal static class Program
	{
		private static readonly object consoleLock = new object();

		internal static string Run(string className, params string[] args)
		{
			lock (consoleLock)
			{
				TextWriter saved = Console.Out;
				var output = new StringWriter { NewLine = "\n" };
				Console.SetOut(output);
				try
				{
					string[] all = new string[args.Length + 1];
					all[0] = className;
					Array.Copy(args, 0, all, 1, args.Length);
					int status = JavaLauncher.Main(all);
					if (status != 0) throw new InvalidOperationException(className + " exited with " + status + ": " + output);
				}
				finally
				{
					Console.SetOut(saved);
				}
				return output.ToString();
			}
		}
	}
}
