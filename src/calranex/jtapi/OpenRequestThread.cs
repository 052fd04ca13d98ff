/*
 * Opens a terminal's device on a separate thread. run calls tryOpen on the terminal passed to the
 * constructor, traces any exception it can map to java.lang.Exception instead of passing it on,
 * and wraps the work in Started and Ended trace lines that name the thread through toString.
 */
namespace com.calranex.jtapi
{
	using global::IKVM.Runtime;
	
	/// <summary>Thread that opens the device of a terminal.</summary>
	sealed internal class OpenRequestThread : java.lang.Thread
	{
		
		/// <summary>
		/// Read only by toString, so it labels this thread in trace output.
		/// </summary>
		internal string terminalName;
		
		private TerminalImpl terminal;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void cyl()
		{
		}
		
		internal OpenRequestThread(TerminalImpl terminal, string terminalName)
		{
			this.terminal = terminal;
			this.terminalName = terminalName;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public sealed override void run()
		{
			if (this.terminal.provider.jtapiImplDebugTraceEnabled())
			{
				this.terminal.provider.jtapiImplDebugTrace(((new java.lang.StringBuffer())).append("[").append(this).append("] Started ").
					toString());
			}
			try
			{
				// Failures are not passed to whoever started the thread; they are traced only when
				// tracing is enabled.
				this.terminal.tryOpen();
			}
			catch (System.Exception ex1)
			{
				java.lang.Exception ex = ByteCodeHelper.MapException<java.lang.Exception>(ex1, ByteCodeHelper.MapFlags.None);
				// Exceptions that do not map are rethrown unchanged, ending the thread without the
				// Ended trace.
				if (ex == null)
					throw ;
				{
					java.lang.Exception e = ex;
					if (this.terminal.provider.jtapiImplDebugTraceEnabled())
					{
						this.terminal.provider.jtapiImplDebugTrace(((new java.lang.StringBuffer())).append("OpenRequestThread:caught exception in opening the device ").append(e).
							toString());
					}
				}
			}
			if (this.terminal.provider.jtapiImplDebugTraceEnabled())
			{
				this.terminal.provider.jtapiImplDebugTrace(((new java.lang.StringBuffer())).append("[").append(this).append("] Ended ").toString
					());
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public sealed override string toString()
		{
			// For terminal name T1 this yields "T1 : OpenRequestThread".
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append(this.terminalName);
			stringBuffer.append(" : OpenRequestThread");
			return (stringBuffer.toString());
		}
	}
}
