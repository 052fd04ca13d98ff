// Stand-in for the `java` command: `mono bin/java.exe CLASS [args]` loads the assemblies beside
// it, finds CLASS by its Java name and calls its static main(string[]). java.lang.Class.forName
// uses the same lookup.
using System;
using System.IO;
using System.Reflection;

public static class JavaLauncher
{
	private static bool loaded;

	public static int Main(string[] args)
	{
		if (args.Length == 0)
		{
			Console.Error.WriteLine("Usage: mono java.exe CLASS [args...]");
			return 1;
		}
		Type type = FindType(args[0]);
		MethodInfo main = type?.GetMethod("main", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy, null, new[] { typeof(string[]) }, null);
		if (main == null)
		{
			Console.Error.WriteLine(type == null ? "Error: Could not find or load main class " + args[0] : "Error: Main method not found in class " + args[0]);
			return 1;
		}
		string[] rest = new string[args.Length - 1];
		Array.Copy(args, 1, rest, 0, rest.Length);
		try
		{
			main.Invoke(null, new object[] { rest });
		}
		catch (TargetInvocationException e)
		{
			Console.Error.WriteLine("Exception in thread \"main\" " + java.lang.String.valueOf(e.InnerException));
			Console.Error.WriteLine(e.InnerException.StackTrace);
			return 1;
		}
		Console.Out.Flush();
		return 0;
	}

	/// <summary>The type with this Java name (package = namespace, $ = nested), or null.</summary>
	public static Type FindType(string javaName)
	{
		string name = javaName.Replace('$', '+');
		LoadAssembliesBesideThis();
		foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
		{
			Type t = assembly.GetType(name, false);
			if (t != null) return t;
		}
		return null;
	}

	private static void LoadAssembliesBesideThis()
	{
		if (loaded) return;
		loaded = true;
		foreach (string dir in new[] { AppDomain.CurrentDomain.BaseDirectory, Path.GetDirectoryName(typeof(JavaLauncher).Assembly.Location) })
		{
			foreach (string file in Directory.GetFiles(dir, "*.dll"))
			{
				try { Assembly.Load(AssemblyName.GetAssemblyName(file)); } catch (Exception) { }
			}
		}
	}
}
