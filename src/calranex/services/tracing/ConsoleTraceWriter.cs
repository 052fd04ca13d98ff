using System.Runtime.CompilerServices;

namespace com.calranex.services.tracing
{
	/// <summary>
	/// Writes each trace line of every level to System.out, prefixed with its level as "level:
	/// text".
	/// </summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public sealed class ConsoleTraceWriter : BaseTraceWriter
	{
		public ConsoleTraceWriter()
			: base(7, "com.calranex.services.tracing.ConsoleTraceWriter", "TraceWriter that traces to the console")
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void doPrintln(string str, int i)
		{
			java.lang.System.@out.println(new java.lang.StringBuffer().append(i).append(": ").append(str).toString());
		}

		protected internal override void doFlush()
		{
			java.lang.System.@out.flush();
		}

		protected internal override void doClose()
		{
		}
	}
}
