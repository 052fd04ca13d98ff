/*
 * Sets up the CTI client's trace channels and alarms on top of the shared tracing and alarm
 * services. The constructor registers the object with TraceManagerFactory and declares four
 * sub-facilities. It then obtains one unconditional error trace and six conditional traces,
 * switching each conditional one on or off from its trace value in CtiClientProperties. Thin
 * wrappers forward text to the matching trace or report whether it is enabled. Three send methods
 * forward to alarms that exist only when an AlarmManager was supplied, and getMessage turns
 * mnemonic keys into text, optionally filling MessageFormat placeholders.
 */
namespace com.calranex.cti.client.implementation
{
	using System.Runtime.CompilerServices;

	using IKVM.Attributes;

	using com.calranex.services.alarm;
	using com.calranex.services.tracing;
	using com.calranex.services.tracing.implementation;
	using global::java.lang;
	using global::java.text;
	using global::java.util;

	[Implements(new string[] { "com.calranex.services.tracing.TraceModule" })]
	public class TraceModuleImpl : global::java.lang.Object, TraceModule
	{
		// Created with 3 and sent by sendErrorAlarm; stays null without an AlarmManager.
		private Alarm onOutServiceAlarm_;

		// Created with 4 and sent by sendWarningAlarm.
		private Alarm inServiceAlarm_;

		// Created with 6 and sent by sendInfoAlarm.
		private Alarm outOfServiceAlarm_;

		// Key-to-text table taken from CtiClientProperties at construction and read by getMessage.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Properties mnemonicMap;

		// Writer manager handed to TraceManagerFactory; it is a default TraceWriterManagerImpl
		// when the caller passes null.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private TraceWriterManager twm;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private AlarmManager am;

		// Obtained with getUnconditionalTrace, and no setter in this class switches it on or off.
		[Modifiers(Modifiers.Protected | Modifiers.Final)]
		protected internal Trace error { [HideFromJava] get; [HideFromJava] private set; }

		[Modifiers(Modifiers.Protected | Modifiers.Final)]
		protected internal ConditionalTrace warning { [HideFromJava] get; [HideFromJava] private set; }

		[Modifiers(Modifiers.Protected | Modifiers.Final)]
		protected internal ConditionalTrace info { [HideFromJava] get; [HideFromJava] private set; }

		// The four debug channels each belong to one sub-facility named in the constructor, and
		// all of them are created with 7.
		[Modifiers(Modifiers.Protected | Modifiers.Final)]
		protected internal ConditionalTrace ctiDebug { [HideFromJava] get; [HideFromJava] private set; }

		[Modifiers(Modifiers.Protected | Modifiers.Final)]
		protected internal ConditionalTrace ctiImplDebug { [HideFromJava] get; [HideFromJava] private set; }

		[Modifiers(Modifiers.Protected | Modifiers.Final)]
		protected internal ConditionalTrace protocolDebug { [HideFromJava] get; [HideFromJava] private set; }

		[Modifiers(Modifiers.Protected | Modifiers.Final)]
		protected internal ConditionalTrace miscDebug { [HideFromJava] get; [HideFromJava] private set; }

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string traceModuleName_;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private TraceManager traceManager_;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private CtiClientProperties ctiClientProperties_;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void errorTrace(string str)
		{
			error.println(str);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ctiDebugTraceEnabled()
		{
			return ctiDebug.isEnabled();
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ctiImplDebugTrace(string str)
		{
			((Trace)ctiImplDebug).println(str);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ctiImplDebugTraceEnabled()
		{
			return ctiImplDebug.isEnabled();
		}


		public CtiClientProperties getCtiClientProperties()
		{
			return ctiClientProperties_;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setTraceSettings(CtiClientProperties ccp)
		{
			// Re-reads every conditional channel except info, whose INFORMATIONAL setting is
			// applied only by the constructor. For example, a CTI_DEBUGGING value of false
			// switches ctiDebug off.
			setWarningTrace(ccp.getTraceValue("WARNING"));
			setCtiDebugTrace(ccp.getTraceValue("CTI_DEBUGGING"));
			setCtiImplDebugTrace(ccp.getTraceValue("CTIIMPL_DEBUGGING"));
			setProtocolDebugTrace(ccp.getTraceValue("PROTOCOL_DEBUGGING"));
			setMiscDebugTrace(ccp.getTraceValue("MISC_DEBUGGING"));
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public void miscDebugTrace(string str)
		{
			((Trace)miscDebug).println(str);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ctiDebugTrace(string str)
		{
			((Trace)ctiDebug).println(str);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool protocolDebugTraceEnabled()
		{
			return protocolDebug.isEnabled();
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public void protocolDebugTrace(string str)
		{
			((Trace)protocolDebug).println(str);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public void sendErrorAlarm(string area, string component, string description)
		{
			// Without an AlarmManager the alarm is null and the call does nothing; sendInfoAlarm
			// and sendWarningAlarm behave the same way.
			if (onOutServiceAlarm_ != null)
			{
				onOutServiceAlarm_.send(area, component, description);
			}
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool miscDebugTraceEnabled()
		{
			return miscDebug.isEnabled();
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public void sendInfoAlarm(string area, string component, string description)
		{
			if (outOfServiceAlarm_ != null)
			{
				outOfServiceAlarm_.send(area, component, description);
			}
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setWarningTrace(bool onOrOff)
		{
			// Each set*Trace method maps true to enable and false to disable on its single channel
			// and changes nothing else.
			bool flag = onOrOff;
			if (flag)
			{
				warning.enable();
			}
			else
			{
				warning.disable();
			}
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setInfoTrace(bool onOrOff)
		{
			bool flag = onOrOff;
			if (flag)
			{
				info.enable();
			}
			else
			{
				info.disable();
			}
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setCtiDebugTrace(bool onOrOff)
		{
			bool flag = onOrOff;
			if (flag)
			{
				ctiDebug.enable();
			}
			else
			{
				ctiDebug.disable();
			}
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setCtiImplDebugTrace(bool onOrOff)
		{
			bool flag = onOrOff;
			if (flag)
			{
				ctiImplDebug.enable();
			}
			else
			{
				ctiImplDebug.disable();
			}
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setProtocolDebugTrace(bool onOrOff)
		{
			bool flag = onOrOff;
			if (flag)
			{
				protocolDebug.enable();
			}
			else
			{
				protocolDebug.disable();
			}
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setMiscDebugTrace(bool onOrOff)
		{
			bool flag = onOrOff;
			if (flag)
			{
				miscDebug.enable();
			}
			else
			{
				miscDebug.disable();
			}
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getMessage(string key)
		{
			string property = this.mnemonicMap.getProperty(key);
			// Missing and empty entries are treated alike, so key "FOO" yields "FOO not defined"
			// and callers always get a non-null string.
			if (property == null || String.instancehelper_equals(property, ""))
			{
				return key + " not defined";
			}

			return property;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public TraceModuleImpl(string traceModuleName, TraceWriterManager twm, AlarmManager am, CtiClientProperties ctiClientProperties)
		{
			this.traceModuleName_ = traceModuleName;
			this.mnemonicMap = ctiClientProperties.getMnemonicMap();
			this.ctiClientProperties_ = ctiClientProperties;
			// Replacing null with a default ensures that getTraceWriterManager never returns null.
			if (twm == null)
			{
				this.twm = new TraceWriterManagerImpl();
			}
			else
			{
				this.twm = twm;
			}

			this.am = am;

			// Registration must come first, because every trace below is obtained from the manager
			// it returns.
			traceManager_ = TraceManagerFactory.registerModule(this, this.twm);
			// These are the sub-facility names that the debug traces below are requested under.
			traceManager_.setSubFacilities(new[] { "CTI", "CTIIMPL", "PROTOCOL", "MISC" });

			// Numbers passed: 3 for error, 4 for warning, 6 for info and 7 for each debug channel.
			// The alarms created further down reuse 3, 4 and 6.
			error = traceManager_.getUnconditionalTrace(3);
			error.setDefaultMnemonic("UNK");

			warning = traceManager_.getConditionalTrace(4);
			warning.setDefaultMnemonic("UNK");
			// Each channel is switched right after it is created, from its own trace value;
			// setTraceSettings later repeats this for every channel except info.
			setWarningTrace(ctiClientProperties.getTraceValue("WARNING"));

			info = traceManager_.getConditionalTrace(6);
			info.setDefaultMnemonic("UNK");
			setInfoTrace(ctiClientProperties.getTraceValue("INFORMATIONAL"));

			ctiDebug = traceManager_.getConditionalTrace("CTI", 7);
			ctiDebug.setDefaultMnemonic("UNK");
			setCtiDebugTrace(ctiClientProperties.getTraceValue("CTI_DEBUGGING"));

			ctiImplDebug = traceManager_.getConditionalTrace("CTIIMPL", 7);
			ctiImplDebug.setDefaultMnemonic("UNK");
			setCtiImplDebugTrace(ctiClientProperties.getTraceValue("CTIIMPL_DEBUGGING"));

			protocolDebug = traceManager_.getConditionalTrace("PROTOCOL", 7);
			protocolDebug.setDefaultMnemonic("UNK");
			setProtocolDebugTrace(ctiClientProperties.getTraceValue("PROTOCOL_DEBUGGING"));

			miscDebug = traceManager_.getConditionalTrace("MISC", 7);
			miscDebug.setDefaultMnemonic("UNK");
			setMiscDebugTrace(ctiClientProperties.getTraceValue("MISC_DEBUGGING"));

			// With no AlarmManager none of the three alarms is created, and the send methods do
			// nothing.
			bool flag = am != null;
			if (flag)
			{
				onOutServiceAlarm_ = am.createAlarm("CTIIMPL", 3);
				
				outOfServiceAlarm_ = am.createAlarm("CTIIMPL", 6);

				inServiceAlarm_ = am.createAlarm("CTIIMPL", 4);
			}

			// Placed last so it goes through ctiImplDebug after that channel has been configured
			// above.
			ctiImplDebugTrace("TraceModule: Java vendor: " + global::java.lang.System.getProperty("java.vendor") + " version: " + global::java.lang.System.getProperty("java.version"));
		}


		public TraceWriterManager getTraceWriterManager()
		{
			return twm;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public void sendWarningAlarm(string area, string component, string description)
		{
			if (inServiceAlarm_ != null)
			{
				inServiceAlarm_.send(area, component, description);
			}
		}


		public virtual TraceManager getTraceManager()
		{
			return traceManager_;
		}


		public virtual string getTraceModuleName()
		{
			return traceModuleName_;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public void errorTrace(string fstr, string fmt)
		{
			// The two-string overloads pass both strings straight to the channel's println(fstr,
			// fmt).
			error.println(fstr, fmt);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool warningTraceEnabled()
		{
			return warning.isEnabled();
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public void warningTrace(string str)
		{
			((Trace)warning).println(str);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public void warningTrace(string fstr, string fmt)
		{
			((Trace)warning).println(fstr, fmt);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool infoTraceEnabled()
		{
			return info.isEnabled();
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public void infoTrace(string str)
		{
			((Trace)info).println(str);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public void infoTrace(string fstr, string fmt)
		{
			((Trace)info).println(fstr, fmt);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ctiDebugTrace(string fstr, string fmt)
		{
			((Trace)ctiDebug).println(fstr, fmt);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ctiImplDebugTrace(string fstr, string fmt)
		{
			((Trace)ctiImplDebug).println(fstr, fmt);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public void protocolDebugTrace(string fstr, string fmt)
		{
			((Trace)protocolDebug).println(fstr, fmt);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public void miscDebugTrace(string fstr, string fmt)
		{
			((Trace)miscDebug).println(fstr, fmt);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getMessage(string key, string[] arguments)
		{
			string result;

			// With arguments, the looked-up text is used as a MessageFormat pattern. For example,
			// "Call {0} failed" with ["42"] gives "Call 42 failed". For an undefined key the
			// pattern is "KEY not defined", which has no placeholders unless the key itself does,
			// so the arguments are dropped.
			if (arguments != null)
			{
				string format = getMessage(key);
				object[] args = arguments;
				result = MessageFormat.format(format, args);
			}
			else
			{
				// Null arguments skip formatting entirely, so braces or quotes in the text come
				// back unchanged.
				result = getMessage(key);
			}

			return result;
		}
	}
}
