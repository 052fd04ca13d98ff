/*
 * Registers a tracing module with a trace manager, creates one unconditional error trace and five
 * conditional traces (warning plus four named sub-facilities), and offers small helpers that write
 * to them or report whether they are enabled. The constructor builds the traces and a writer
 * manager. configure then switches each conditional trace on or off from its argument. Using the
 * stored properties, it attaches console, log-file and syslog writers, and can also build an alarm
 * manager. The log-file, syslog and alarm writers are created at most once per instance, while a
 * console writer is added on every configure call that asks for one. getMessage resolves text
 * through the mnemonic map captured at construction and can fill in MessageFormat arguments.
 */
namespace com.calranex.jtapi
{
	public sealed class TraceModuleImpl : global::java.lang.Object, global::com.calranex.services.tracing.TraceModule
	{
		/// <summary>
		/// Taken from the properties once in the constructor; replacing the properties later
		/// through setJTAPIProperties does not refresh it.
		/// </summary>
		private readonly global::java.util.Properties mnemonicMap;
		
		private readonly global::com.calranex.services.tracing.TraceManager traceManager;
		
		private readonly string moduleName;
		
		private readonly global::com.calranex.services.tracing.TraceWriterManager traceWriterManager;
		
		/// <summary>
		/// Stays null until configure creates it with file tracing on; the null check in configure
		/// keeps it to a single instance.
		/// </summary>
		private global::com.calranex.services.tracing.LogFileTraceWriter logFileTraceWriter;
		
		private global::com.calranex.services.tracing.SyslogTraceWriter syslogTraceWriter;
		
		private global::com.calranex.services.alarm.AlarmWriter alarmWriter;
		
		internal readonly global::com.calranex.services.tracing.Trace errorTracer;
		
		internal readonly global::com.calranex.services.tracing.ConditionalTrace warningTracer;
		
		internal readonly global::com.calranex.services.tracing.ConditionalTrace ctiTracer;
		
		internal readonly global::com.calranex.services.tracing.ConditionalTrace jtapiTracer;
		
		internal readonly global::com.calranex.services.tracing.ConditionalTrace jtapiImplTracer;
		
		internal readonly global::com.calranex.services.tracing.ConditionalTrace miscTracer;
		
		/// <summary>
		/// Stays null unless configure successfully builds an alarm writer, so getAlarmManager can
		/// return null.
		/// </summary>
		private global::com.calranex.services.alarm.AlarmManager alarmManager;
		
		/// <summary>
		/// configure reads its writer, syslog and alarm settings from this field, not from its own
		/// argument.
		/// </summary>
		internal global::com.calranex.jtapi.JTAPIProperties properties;
		
		internal TraceModuleImpl(string moduleName, global::com.calranex.jtapi.JTAPIProperties properties)  
		{
			this.logFileTraceWriter = null;
			this.syslogTraceWriter = null;
			this.alarmWriter = null;
			this.moduleName = moduleName;
			// Created before registering because registerModule takes it as an argument.
			this.traceWriterManager = new global::com.calranex.services.tracing.implementation.TraceWriterManagerImpl();
			this.traceManager = global::com.calranex.services.tracing.TraceManagerFactory.registerModule(this, this.traceWriterManager);
			this.properties = properties;
			// properties must be non-null here, since it is dereferenced during construction.
			this.mnemonicMap = this.properties.getMnemonicMap();
			// These names are the same strings used below to request the named conditional traces.
			this.traceManager.setSubFacilities(new string[] {
				"CTI",
				"JTAPI",
				"JTAPIIMPL",
				"MISC"
			});
			// The error tracer is unconditional and has no setter, so configure never turns it
			// off.
			this.errorTracer = this.traceManager.getUnconditionalTrace(3);
			this.errorTracer.setDefaultMnemonic("UNK");
			this.warningTracer = this.traceManager.getConditionalTrace(4);
			this.warningTracer.setDefaultMnemonic("UNK");
			this.ctiTracer = this.traceManager.getConditionalTrace("CTI", 7);
			this.ctiTracer.setDefaultMnemonic("UNK");
			this.jtapiTracer = this.traceManager.getConditionalTrace("JTAPI", 7);
			this.jtapiTracer.setDefaultMnemonic("UNK");
			this.jtapiImplTracer = this.traceManager.getConditionalTrace("JTAPIIMPL", 7);
			this.jtapiImplTracer.setDefaultMnemonic("UNK");
			this.miscTracer = this.traceManager.getConditionalTrace("MISC", 7);
			this.miscTracer.setDefaultMnemonic("UNK");
		}
		
		public global::com.calranex.services.tracing.TraceWriterManager getTraceWriterManager()  
		{
			return this.traceWriterManager;
		}
		
		public global::com.calranex.services.alarm.AlarmManager getAlarmManager()  
		{
			return this.alarmManager;
		}
		
		public global::com.calranex.services.tracing.TraceManager getTraceManager()  
		{
			return this.traceManager;
		}
		
		public string getTraceModuleName()  
		{
			return this.moduleName;
		}
		
		public void resetNumSizeTraceSettings(global::com.calranex.jtapi.JTAPIProperties jtapip)  
		{
			// Requires that configure has already created the log-file writer; until then the
			// field is null.
			this.logFileTraceWriter.setMaxFiles(jtapip.getNumTraceFiles());
			this.logFileTraceWriter.setMaxFileSize(jtapip.getTraceFileSize());
		}
		
		internal void setJTAPIProperties(global::com.calranex.jtapi.JTAPIProperties properties)
		{
			// Only swaps the reference: the mnemonic map and any writers already created are
			// untouched, and the next configure reads the new values.
			this.properties = properties;
		}

		internal void jtapiImplTrace(string message)  
		{
			this.jtapiImplTracer.println(message);
		}
		
		internal bool jtapiImplTraceEnabled()  
		{
			return this.jtapiImplTracer.isEnabled();
		}
		
		internal void configure(global::com.calranex.jtapi.JTAPIProperties traceSettings)  
		{
			// The enables are applied before any writer is set up, so the jtapiImpl messages
			// logged further down already follow the configured switch.
			this.setWarningTrace(traceSettings.getTraceValue("WARNING"));
			this.setCtiTrace(traceSettings.getTraceValue("CTI_DEBUGGING"));
			this.setJtapiTrace(traceSettings.getTraceValue("JTAPI_DEBUGGING"));
			this.setJtapiImplTrace(traceSettings.getTraceValue("JTAPIIMPL_DEBUGGING"));
			this.setMiscTrace(traceSettings.getTraceValue("MISC_DEBUGGING"));
			// There is no guard here, so each configure call with this flag set adds another
			// console writer.
			if (this.properties.getUseJavaConsoleTrace())
				{
				this.traceWriterManager.addTraceWriter(new global::com.calranex.services.tracing.ConsoleTraceWriter());
			}
			
			// If the writer constructor throws, the field stays null and a later configure call
			// tries again.
			if (this.properties.getUseFileTrace() && this.logFileTraceWriter == null)
				{
				try
				{
					this.logFileTraceWriter = new global::com.calranex.services.tracing.LogFileTraceWriter(this.properties.getTracePath(), this.properties.getTraceDirectory(), this.properties.getFileNameBase(), this.properties.getFileNameExtension(), this.properties.getNumTraceFiles(), this.properties.getTraceFileSize(), this.properties.getUseSameDir());
					this.traceWriterManager.addTraceWriter(this.logFileTraceWriter);
					if (this.logFileTraceWriter != null)
						{
						try
						{
							// A failure while setting the header or the write-thread option is
							// swallowed; the writer stays registered either way.
							string header = new global::com.calranex.jtapi.extensions.CalranexJtapiVersion().toString();
							bool useWriteThread = this.properties.getUseLogFileTraceWriteThread();
							this.logFileTraceWriter.setLogFileTraceWriteThread(useWriteThread);
							this.logFileTraceWriter.setHeader(header);
						}
						catch (global::java.lang.Exception headerException)
						{
							headerException.getCause();
						}
						
					}
					
				}
				catch (global::java.io.IOException ioException)
				{
					// Reported on standard error because the file writer it would have used could
					// not be created.
					global::java.lang.System.err.println(new global::java.lang.StringBuffer().append("TraceModule: couldn\'t create LogFileOutputStream: ").append((object) ioException).toString());
				}
				
			}
			
			if (this.properties.getUseSyslog())
				{
				string collector = this.properties.getSyslogCollector();
				// A null or empty collector skips syslog, and the reason goes only to the
				// jtapiImpl trace, which prints just when that trace is enabled.
				if (collector == null || collector.Equals(""))
					{
					this.jtapiImplTrace("Invalid Syslog Collector name. Syslog will not be initialized");
					this.jtapiImplTrace("Please configure a valid Syslog Collector in the configuration file.");
				}
				else if (this.syslogTraceWriter == null)
					{
					this.syslogTraceWriter = new global::com.calranex.services.tracing.SyslogTraceWriter(this.properties.getSyslogCollectorUDPPort(), collector);
					this.traceWriterManager.addTraceWriter(this.syslogTraceWriter);
				}
				
			}
			
			if (this.properties.getUseAlarmService())
				{
				// These ALARM traces are requested on every call with the alarm service on, even
				// when the hostname turns out to be missing.
				global::com.calranex.services.tracing.UnconditionalTrace alarmErrorTrace = this.traceManager.getUnconditionalTrace("ALARM", 3);
				global::com.calranex.services.tracing.ConditionalTrace alarmDebugTrace = this.traceManager.getConditionalTrace("ALARM", 7);
				string alarmHost = this.properties.getAlarmServiceHostname();
				if (alarmHost == null || alarmHost.Equals(""))
					{
					this.jtapiImplTrace("Alarm Service hostname not specified");
				}
				else if (this.alarmWriter == null)
					{
					try
					{
						this.alarmWriter = new global::com.calranex.services.alarm.DefaultAlarmWriter(this.properties.getAlarmServicePort(), alarmHost, 10);
						this.alarmManager = new global::com.calranex.services.alarm.AlarmManager(this.properties.getFacility(), this.alarmWriter, alarmDebugTrace, alarmErrorTrace);
					}
					catch (global::java.net.UnknownHostException unknownHost)
					{
						// The constructor threw, so both alarmWriter and alarmManager stay null
						// and a later configure can try again.
						this.jtapiImplTrace(new global::java.lang.StringBuffer().append("Alarm Service UnknownHost ").append(alarmHost).append(" no alarms will be sent ").append((object) unknownHost).toString());
					}
					
				}
				
			}
			
		}
		
		internal bool jtapiTraceEnabled()  
		{
			return this.jtapiTracer.isEnabled();
		}
		
		public void errorTrace(string str)  
		{
			this.errorTracer.println(str);
		}
		
		internal bool miscTraceEnabled()  
		{
			return this.miscTracer.isEnabled();
		}
		
		internal void miscTrace(string message)  
		{
			this.miscTracer.println(message);
		}
		
		internal void jtapiTrace(string message)  
		{
			this.jtapiTracer.println(message);
		}
		
		internal void jtapiTrace(string mnemonic, string message)  
		{
			this.jtapiTracer.println(mnemonic, message);
		}
		
		internal void miscTrace(string mnemonic, string message)  
		{
			this.miscTracer.println(mnemonic, message);
		}
		
		internal bool ctiTraceEnabled()  
		{
			return this.ctiTracer.isEnabled();
		}
		
		internal void ctiTrace(string message)  
		{
			this.ctiTracer.println(message);
		}
		
		internal void ctiTrace(string mnemonic, string message)  
		{
			this.ctiTracer.println(mnemonic, message);
		}
		
		internal bool warningTraceEnabled()  
		{
			return this.warningTracer.isEnabled();
		}
		
		internal void warningTrace(string message)  
		{
			this.warningTracer.println(message);
		}
		
		internal void warningTrace(string mnemonic, string message)  
		{
			this.warningTracer.println(mnemonic, message);
		}
		
		public void errorTrace(string str1, string str2)  
		{
			this.errorTracer.println(str1, str2);
		}
		
		private void setWarningTrace(bool enabled)  
		{
			if (enabled)
				{
				this.warningTracer.enable();
			}
			else
				{
				this.warningTracer.disable();
			}
			
		}
		
		private void setCtiTrace(bool enabled)  
		{
			if (enabled)
				{
				this.ctiTracer.enable();
			}
			else
				{
				this.ctiTracer.disable();
			}
			
		}
		
		private void setJtapiTrace(bool enabled)  
		{
			if (enabled)
				{
				this.jtapiTracer.enable();
			}
			else
				{
				this.jtapiTracer.disable();
			}
			
		}
		
		private void setJtapiImplTrace(bool enabled)  
		{
			if (enabled)
				{
				this.jtapiImplTracer.enable();
			}
			else
				{
				this.jtapiImplTracer.disable();
			}
			
		}
		
		private void setMiscTrace(bool enabled)  
		{
			if (enabled)
				{
				this.miscTracer.enable();
			}
			else
				{
				this.miscTracer.disable();
			}
			
		}
		
		/// <summary>
		/// A key that is missing or maps to an empty string yields a placeholder; for example "XYZ"
		/// gives "XYZ not defined".
		/// </summary>
		public string getMessage(string str)  
		{
			string message = this.mnemonicMap.getProperty(str);
			if (message == null || message.Equals(""))
				{
				return new global::java.lang.StringBuffer().append(str).append(" not defined").toString();
			}
			
			return message;
		}
		
		public string getMessage(string str, string[] strarr)  
		{
			string message;
			if (strarr != null)
				{
				// Fills {n} placeholders in order; for example "Call {0} to {1}" with {"A","B"}
				// becomes "Call A to B". The string array is passed as object[] through array
				// covariance.
				message = global::java.text.MessageFormat.format(this.getMessage(str), (object[]) strarr);
			}
			else
			{
				message = this.getMessage(str);
			}
			
			return message;
		}
	}

}
