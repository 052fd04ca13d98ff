/*
 * Writes trace lines to a caller-supplied output stream through a PrintWriter, putting the level
 * number and ": " before each message. The bool passed to the three-argument constructor becomes
 * the PrintWriter's auto-flush flag, and the two-argument constructor sets it to true.
 */
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using System.Runtime.CompilerServices;

namespace com.calranex.services.tracing
{
	public sealed class OutputStreamTraceWriter : BaseTraceWriter
	{
		private readonly OutputStream outstream;

		private readonly PrintWriter writer;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OutputStreamTraceWriter(int i, OutputStream os, bool b)
			: base(i, "com.calranex.services.tracing.OutputStreamTraceWriter", "TraceWriter that traces an output stream")
		{
			outstream = os;
			writer = new PrintWriter(os, b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OutputStreamTraceWriter(int i, OutputStream os)
			: this(i, os, true)
		{
		}

		public OutputStream getOutputStream()
		{
			return outstream;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void doPrintln(string str, int i)
		{
			// A message "done" at level 3 is written as "3: done" and then a line separator.
			writer.print(new StringBuffer().append(i).append(": ").toString());
			writer.println(str);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void doFlush()
		{
			writer.flush();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void doClose()
		{
			try
			{
				writer.close();
				outstream.close();
			}
			catch (System.Exception ex)
			{
				// Exceptions that map to java.lang.Exception are swallowed during close, and any
				// other exception is rethrown.
				if (ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None) == null)
				{
					throw;
				}
			}
		}
	}
}
