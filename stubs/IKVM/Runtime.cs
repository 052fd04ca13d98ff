// Stand-in for the IKVM runtime (IKVM.Attributes, IKVM.Runtime.ByteCodeHelper, ikvm.internal,
// ikvm.runtime): only the members that the translated code calls.
using System;
using System.Runtime.Serialization;

namespace IKVM.Attributes
{
	[Flags]
	public enum Modifiers : ushort
	{
		Public = 0x1, Private = 0x2, Protected = 0x4, Static = 0x8, Final = 0x10, Super = 0x20, Synchronized = 0x20,
	}

	/// <summary>
	/// These attributes keep none of their arguments, unlike IKVM's, which expose them as
	/// properties for reflection.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class SourceFileAttribute : Attribute { public SourceFileAttribute(string file) { } }

	[AttributeUsage(AttributeTargets.All)]
	public sealed class ModifiersAttribute : Attribute { public ModifiersAttribute(Modifiers modifiers) { } }

	[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
	public sealed class ThrowsAttribute : Attribute { public ThrowsAttribute(params string[] classes) { } }

	[AttributeUsage(AttributeTargets.All)]
	public sealed class ImplementsAttribute : Attribute { public ImplementsAttribute(string[] interfaces) { } }

	[AttributeUsage(AttributeTargets.All)]
	public sealed class LineNumberTableAttribute : Attribute
	{
		public LineNumberTableAttribute(ushort lineNo) { }
		public LineNumberTableAttribute(byte[] table) { }
	}

	[AttributeUsage(AttributeTargets.All)]
	public sealed class HideFromJavaAttribute : Attribute { }

	[AttributeUsage(AttributeTargets.All)]
	public sealed class HideFromReflectionAttribute : Attribute { }
}

namespace IKVM.Runtime
{
	public static class ByteCodeHelper
	{
		public enum MapFlags { None = 0, NoRemapping = 1, Unused = 2 }

		/// <summary>Maps a .NET exception to its Java counterpart (unless NoRemapping) and returns
		/// it when it is a T, else null; callers rethrow on null.</summary>
		public static T MapException<T>(Exception x, MapFlags mode) where T : Exception
		{
			Exception mapped = (mode & MapFlags.NoRemapping) != 0 ? x : Map(x);
			return mapped as T;
		}

		internal static Exception Map(Exception x)
		{
			switch (x)
			{
				case java.lang.Throwable _: return x;
				case NullReferenceException _: return new java.lang.NullPointerException(null, x);
				case IndexOutOfRangeException _:
				case ArgumentOutOfRangeException _: return new java.lang.ArrayIndexOutOfBoundsException(x.Message, x);
				case InvalidCastException _: return new java.lang.ClassCastException(x.Message, x);
				case DivideByZeroException _: return new java.lang.ArithmeticException("/ by zero", x);
				case System.Threading.ThreadInterruptedException _: return new java.lang.InterruptedException(null, x);
				case System.Threading.SynchronizationLockException _: return new java.lang.IllegalMonitorStateException(null, x);
				case System.Net.Sockets.SocketException _: return new java.net.SocketException(x.Message, x);
				case System.IO.IOException _: return new java.io.IOException(x.Message, x);
				case OutOfMemoryException _: return new java.lang.OutOfMemoryError(x.Message, x);
				case FormatException _: return new java.lang.NumberFormatException(x.Message, x);
				case ArgumentException _: return new java.lang.IllegalArgumentException(x.Message, x);
				default: return x;
			}
		}

		public static void arraycopy(object src, int srcPos, object dest, int destPos, int length)
		{
			java.lang.System.arraycopy(src, srcPos, dest, destPos, length);
		}

		public static void arraycopy_primitive_1(Array src, int srcPos, Array dest, int destPos, int length)
		{
			java.lang.System.arraycopy(src, srcPos, dest, destPos, length);
		}

		public static int d2i(double d)
		{
			if (double.IsNaN(d)) return 0;
			if (d >= int.MaxValue) return int.MaxValue;
			if (d <= int.MinValue) return int.MinValue;
			return (int)d;
		}

		public static long d2l(double d)
		{
			if (double.IsNaN(d)) return 0;
			if (d >= long.MaxValue) return long.MaxValue;
			if (d <= long.MinValue) return long.MinValue;
			return (long)d;
		}
	}
}

namespace ikvm.@internal
{
	/// <summary>The java.lang.Class of T, the same instance each time.</summary>
	public static class ClassLiteral<T>
	{
		public static readonly java.lang.Class Value = java.lang.Class.of(typeof(T));
	}
}
