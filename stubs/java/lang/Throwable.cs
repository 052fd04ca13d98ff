// Stand-in for java.lang.Throwable and the Java exception classes the code throws and catches.
// Throwable derives from System.Exception; toString is Java's "<class name>: <message>".
using System.Runtime.Serialization;

namespace java.lang
{
	[global::System.Serializable]
	public class Throwable : global::System.Exception
	{
		private readonly string detailMessage;

		private global::System.Exception cause;

		private bool causeSet;

		public Throwable() { }
		public Throwable(string message) : base(message) { detailMessage = message; }
		public Throwable(string message, global::System.Exception cause) : base(message, cause) { detailMessage = message; this.cause = cause; causeSet = true; }
		public Throwable(global::System.Exception cause) : base(cause?.ToString(), cause) { detailMessage = cause == null ? null : instancehelper_toString(cause); this.cause = cause; causeSet = true; }
		protected Throwable(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public override string Message => detailMessage ?? "";
		public virtual string getMessage() => detailMessage;
		public global::System.Exception getCause() => cause;

		public global::System.Exception initCause(global::System.Exception cause)
		{
			// Only a second cause is refused here; Java also throws IllegalArgumentException when
			// a throwable is given itself as its cause, which this stub accepts.
			if (causeSet) throw new IllegalStateException("Can't overwrite cause");
			this.cause = cause;
			causeSet = true;
			return this;
		}

		public virtual string toString()
		{
			string message = getMessage();
			string name = GetType().FullName;
			return message != null ? name + ": " + message : name;
		}

		public override string ToString() => toString();

		public void printStackTrace() => instancehelper_printStackTrace(this);
		public void printStackTrace(io.PrintStream s) => s.println(Trace(this));
		public void printStackTrace(io.PrintWriter s) => s.println(Trace(this));

		public static string instancehelper_toString(global::System.Exception e) =>
			e is Throwable t ? t.toString() : e.GetType().FullName + (e.Message != null ? ": " + e.Message : "");
		public static string instancehelper_getMessage(global::System.Exception e) => e is Throwable t ? t.getMessage() : e.Message;
		public static global::System.Exception instancehelper_getCause(global::System.Exception e) => e is Throwable t ? t.getCause() : e.InnerException;
		public static void instancehelper_printStackTrace(global::System.Exception e) => System.err.println(Trace(e));
		public static void instancehelper_printStackTrace(global::System.Exception e, io.PrintStream s) => s.println(Trace(e));
		public static void instancehelper_printStackTrace(global::System.Exception e, io.PrintWriter s) => s.println(Trace(e));

		private static string Trace(global::System.Exception e)
		{
			var sb = new global::System.Text.StringBuilder(instancehelper_toString(e));
			// The frames are .NET's stack-trace text, and an exception that was never thrown has
			// none, whereas Java records the stack when the throwable is built and prints each
			// frame as a tab and "at".
			if (e.StackTrace != null) sb.Append('\n').Append(e.StackTrace);
			global::System.Exception c = instancehelper_getCause(e);
			// Only a cause equal to e itself stops the recursion; Java tracks every throwable
			// already printed and marks a repeat as [CIRCULAR REFERENCE], and it shortens frames
			// shared with the enclosing trace to "... n more", which this does not.
			if (c != null && c != e) sb.Append("\nCaused by: ").Append(Trace(c));
			return sb.ToString();
		}
	}

	[global::System.Serializable]
	public class Exception : Throwable
	{
		public Exception() { }
		public Exception(string message) : base(message) { }
		public Exception(string message, global::System.Exception cause) : base(message, cause) { }
		public Exception(global::System.Exception cause) : base(cause) { }
		protected Exception(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class Error : Throwable
	{
		public Error() { }
		public Error(string message) : base(message) { }
		public Error(string message, global::System.Exception cause) : base(message, cause) { }
		protected Error(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	public class RuntimeException : Exception
	{
		public RuntimeException() { }
		public RuntimeException(string message) : base(message) { }
		public RuntimeException(string message, global::System.Exception cause) : base(message, cause) { }
		public RuntimeException(global::System.Exception cause) : base(cause) { }
	}

	public class InterruptedException : Exception
	{
		public InterruptedException() { }
		public InterruptedException(string message) : base(message) { }
		public InterruptedException(string message, global::System.Exception cause) : base(message, cause) { }
	}

	public class ClassNotFoundException : Exception
	{
		public ClassNotFoundException() { }
		public ClassNotFoundException(string message) : base(message) { }
	}

	public class InstantiationException : Exception
	{
		public InstantiationException(string message) : base(message) { }
	}

	public class NullPointerException : RuntimeException
	{
		public NullPointerException() { }
		public NullPointerException(string message) : base(message) { }
		public NullPointerException(string message, global::System.Exception cause) : base(message, cause) { }
	}

	public class IllegalArgumentException : RuntimeException
	{
		public IllegalArgumentException() { }
		public IllegalArgumentException(string message) : base(message) { }
		public IllegalArgumentException(string message, global::System.Exception cause) : base(message, cause) { }
	}

	public class NumberFormatException : IllegalArgumentException
	{
		public NumberFormatException() { }
		public NumberFormatException(string message) : base(message) { }
		public NumberFormatException(string message, global::System.Exception cause) : base(message, cause) { }
		internal static NumberFormatException forInputString(string s) => new NumberFormatException("For input string: \"" + s + "\"");
	}

	public class IllegalStateException : RuntimeException
	{
		public IllegalStateException() { }
		public IllegalStateException(string message) : base(message) { }
	}

	public class IllegalThreadStateException : IllegalArgumentException
	{
		public IllegalThreadStateException() { }
	}

	public class IllegalMonitorStateException : RuntimeException
	{
		public IllegalMonitorStateException() { }
		public IllegalMonitorStateException(string message, global::System.Exception cause) : base(message, cause) { }
	}

	public class ClassCastException : RuntimeException
	{
		public ClassCastException(string message, global::System.Exception cause) : base(message, cause) { }
	}

	public class ArithmeticException : RuntimeException
	{
		public ArithmeticException(string message, global::System.Exception cause) : base(message, cause) { }
	}

	public class IndexOutOfBoundsException : RuntimeException
	{
		public IndexOutOfBoundsException() { }
		public IndexOutOfBoundsException(string message) : base(message) { }
		public IndexOutOfBoundsException(string message, global::System.Exception cause) : base(message, cause) { }
	}

	public class ArrayIndexOutOfBoundsException : IndexOutOfBoundsException
	{
		public ArrayIndexOutOfBoundsException() { }
		public ArrayIndexOutOfBoundsException(string message) : base(message) { }
		public ArrayIndexOutOfBoundsException(int index) : base("Array index out of range: " + index) { }
		public ArrayIndexOutOfBoundsException(string message, global::System.Exception cause) : base(message, cause) { }
	}

	public class StringIndexOutOfBoundsException : IndexOutOfBoundsException
	{
		public StringIndexOutOfBoundsException(int index) : base("String index out of range: " + index) { }
	}

	public class LinkageError : Error
	{
		public LinkageError() { }
		public LinkageError(string message) : base(message) { }
	}

	public class NoClassDefFoundError : LinkageError
	{
		public NoClassDefFoundError() { }
		public NoClassDefFoundError(string message) : base(message) { }
	}

	public class IncompatibleClassChangeError : LinkageError
	{
		public IncompatibleClassChangeError() { }
		public IncompatibleClassChangeError(string message) : base(message) { }
	}

	public class OutOfMemoryError : Error
	{
		public OutOfMemoryError(string message, global::System.Exception cause) : base(message, cause) { }
	}
}
