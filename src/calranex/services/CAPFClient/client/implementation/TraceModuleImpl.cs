/*
 * Implements a trace module with three channels: an unconditional error channel and conditional
 * debug (DBG) and detailed (DTL) channels, all taken from a TraceManager that the constructor
 * registers with TraceManagerFactory. setTraceSettings picks which conditional channels to enable
 * from a level code and attaches console and log-file writers to the module's TraceWriterManager.
 * Callers test capfDebugTraceEnabled or capfDetailedTraceEnabled before building a message, then
 * write through the matching trace method. logException sends an exception together with its stack
 * trace through the error channel.
 */
namespace com.calranex.services.CAPFClient.client.implementation
{
	using System.Runtime.CompilerServices;
	
	using IKVM.Attributes;
	
	using com.calranex.services.CAPFClient.util;
	using com.calranex.services.tracing;
	using com.calranex.services.tracing.implementation;
	
	using java.text;

    [Implements(new string[]{"com.calranex.services.tracing.TraceModule"})]
	[SourceFile("CTQF")]
	public class TraceModuleImpl : java.lang.Object, com.calranex.services.tracing.TraceModule
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private TraceManager traceManager;
		
        [Modifiers(Modifiers.Private | Modifiers.Final)]		
        private string moduleName;

        [Modifiers(Modifiers.Private | Modifiers.Final)]		
        private TraceWriterManager traceWriterManager;

		// Created at most once, by the first setTraceSettings call that succeeds; it stays null
		// after an IOException, so a later call tries again.
		private LogFileTraceWriter logFileWriter;
		// Mirrors the debug channel's last enable or disable, so callers can test it before
		// building trace text.
		private bool debugEnabled;
		private bool detailedEnabled;
		
		internal Trace errorChannel;
		
        [Modifiers(Modifiers.Public | Modifiers.Final)]
		public Trace error
		{
			[HideFromJava]
			get
			{
				return errorChannel;
			}
			
			[HideFromJava]
			private set
			{
				this.errorChannel = value;
			}
		}
		
		internal ConditionalTrace debugChannel;
		
        [Modifiers(Modifiers.Public | Modifiers.Final)]
		public ConditionalTrace capfDebug
		{
			[HideFromJava]
			get
			{
				return debugChannel;
			}
			
			[HideFromJava]
			private set
			{
				this.debugChannel = value;
			}
		}
		
		internal ConditionalTrace detailedChannel;
		
        [Modifiers(Modifiers.Public | Modifiers.Final)]
		public ConditionalTrace capfDetailed
		{
			[HideFromJava]
			get
			{
				return detailedChannel;
			}
			
			[HideFromJava]
			private set
			{
				this.detailedChannel = value;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void  capfDebugTrace(string str)
		{
			((Trace)debugChannel).println(str);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void  setTraceSettings(int i1, string str1, string str2, string str3, string str4, int i2, int i3)
		{
            // Codes 1 and 4 enable debug; 2 and 5 enable detailed and debug; 0, 3 and any other
            // value enable neither. Nothing here disables a channel, so a channel enabled by an
            // earlier call stays on.
            switch (i1)
            {
                case 0: 
                    break;
                case 1: 
                    setDebugTraceEnabled(true);
                    break;
                case 2: 
                    setDetailedTraceEnabled(true);
                    setDebugTraceEnabled(true);
                    break;
                case 3: 
                    break;
                case 4: 
                    setDebugTraceEnabled(true);
                    break;
                case 5: 
                    setDetailedTraceEnabled(true);
                    setDebugTraceEnabled(true);
                    break;
            }

            // Any code of 2 or less, negative codes included, adds a console writer on that call;
            // code 4, for example, enables debug but adds no console writer.
            if (i1 <= 2)
            {
                traceWriterManager.addTraceWriter(new com.calranex.services.tracing.ConsoleTraceWriter());
            }
            if (logFileWriter == null)
            {
                try
                {
                    logFileWriter = new LogFileTraceWriter(str1, str2, str3, str4, i2, i3, true);
                    traceWriterManager.addTraceWriter(logFileWriter);
                }
                catch (java.io.IOException e)
                {
                    // The failure goes to standard error, and the channel settings applied above
                    // stay in effect.
                    java.lang.System.err.println(new java.lang.StringBuffer().append("TraceModule: couldn't create LogFileOutputStream: ").append((object) e).toString());
                }
            }
		}
		
		public bool capfDetailedTraceEnabled()
		{
			return detailedEnabled;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void  capfDetailedTrace(string str)
		{
			((Trace)detailedChannel).println(str);
		}
		
		public bool capfDebugTraceEnabled()
		{
			return debugEnabled;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void  errorTrace(string str)
		{
			errorChannel.println(str);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void  logException(System.Exception t)
		{
			com.calranex.cti.util.ThrowableHandler.check(java.lang.Object.instancehelper_toString(this), t, errorChannel);
			// The stack trace is printed into an in-memory buffer. Closing the writer flushes it
			// before the bytes are read, and the bytes are decoded with the platform default
			// charset.
			java.io.ByteArrayOutputStream bytes = new java.io.ByteArrayOutputStream();
			java.io.PrintWriter writer = new java.io.PrintWriter((java.io.OutputStream) bytes);
			java.lang.Throwable.instancehelper_printStackTrace(t, writer);
			writer.close();
			// The exception text, a newline and the full stack trace go out as a single error
			// entry.
			errorTrace(new java.lang.StringBuffer().append((object) this).append(" caught ").append((object) t).append("\n").append(java.lang.String.newhelper(bytes.toByteArray())).toString());
		}
		
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Final)]
		private void  setDetailedTraceEnabled(bool enabled)
		{
            if (enabled)
                detailedChannel.enable();
            else
                detailedChannel.disable();
            detailedEnabled = enabled;
		}
		
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Final)]
		private void  setDebugTraceEnabled(bool enabled)
		{
            if (enabled)
                debugChannel.enable();
            else
                debugChannel.disable();
            debugEnabled = enabled;
		}
		
		// Returns an empty string for every key, so the two-argument getMessage formats "" and
		// also yields ""; for example getMessage("x", {"a"}) returns "".
		public string getMessage(string str)
		{
			return "";
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TraceModuleImpl(string str)
		{
			logFileWriter = null;
			debugEnabled = false;
			detailedEnabled = false;
			moduleName = str;
			traceWriterManager = new TraceWriterManagerImpl();
			traceManager = TraceManagerFactory.registerModule((TraceModule) this, traceWriterManager);
			// The DBG and DTL sub-facilities are added before the conditional channels that name
			// them are requested.
			traceManager.addSubFacilities(new string[]{"DBG", "DTL"});
			// The error channel is an unconditional trace requested with 3; debug and detailed are
			// conditional traces requested with 7 under their sub-facility names, each given a
			// matching default mnemonic.
			errorChannel = traceManager.getUnconditionalTrace(3);
			errorChannel.setDefaultMnemonic("ERR");
			debugChannel = traceManager.getConditionalTrace("DBG", 7);
			debugChannel.setDefaultMnemonic("DBG");
			detailedChannel = traceManager.getConditionalTrace("DTL", 7);
			detailedChannel.setDefaultMnemonic("DTL");
		}
		
		public TraceWriterManager getTraceWriterManager()
		{
			return traceWriterManager;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void  errorTrace(string str1, string str2)
		{
			errorChannel.println(str1, str2);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void  capfDebugTrace(string str1, string str2)
		{
			((Trace)debugChannel).println(str1, str2);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void  capfDetailedTrace(string str1, string str2)
		{
			((Trace)detailedChannel).println(str1, str2);
		}
		
		public TraceManager getTraceManager()
		{
			return traceManager;
		}
		
		public string getTraceModuleName()
		{
			return moduleName;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getMessage(string str, string[] strarr)
		{
			string result;
			// A null argument array skips MessageFormat and returns the message as getMessage
			// gives it.
			if (strarr != null)
			{
				result = MessageFormat.format(getMessage(str), (object[]) strarr);
			}
			else
			{
				result = getMessage(str);
			}
			return result;
		}
	}
}
