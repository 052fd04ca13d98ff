using System.Runtime.CompilerServices;

namespace com.calranex.services.tracing
{
	/// <summary>
	/// Writes a LogFileTraceWriter's lines into its files off the caller's thread, rolling over
	/// to the next file when a line would pass the writer's trigger size.
	/// </summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public sealed class LogFileTraceWriterThread : TraceMessageThread
	{
		private readonly LogFileTraceWriter writer;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LogFileTraceWriterThread(LogFileTraceWriter writer)
			: base("LogFileTraceWriterThread")
		{
			this.writer = writer;
			setDaemon(true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void traceMessageReceived(object obj)
		{
			string str = (string)obj;
			int num = java.lang.String.instancehelper_length(str);
			lock (writer)
			{
				if (num + LogFileTraceWriter.getCurSize(writer) > LogFileTraceWriter.getTrigger(writer))
				{
					LogFileTraceWriter.rollOver(writer);
				}
				LogFileTraceWriter.addCurSize(writer, num);
				java.io.PrintWriter printWriter = LogFileTraceWriter.getPrintWriter(writer);
				printWriter.println(str);
				printWriter.flush();
			}
		}
	}
}
