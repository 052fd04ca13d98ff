/*
 * Base for JTAPI event objects. Each event holds a description and several numeric reasons (cause,
 * meta code, call-control cause, feature reason, calranex cause) set at construction; afterwards
 * only the meta code and the new-meta flag change. Subclasses supply the event ID. When the
 * provider's debug trace is on, printEvent adds a sequence number from a class-wide
 * SequenceFactory and every reason to the description, stores the result back and traces it.
 * toString then returns that longer text, and each further call appends again.
 */
using System.Runtime.CompilerServices;
using com.calranex.cti.util;
using com.calranex.jtapi.extensions;
using IKVM.Attributes;
using java.lang;
using javax.telephony.events;

namespace com.calranex.jtapi
{
	[SourceFile("CTQF")]
	[Implements(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexEv"
	})]
	public abstract class EvImpl : Object, CalranexEv, Ev
	{
		internal int cause;
		internal int metaCode;
		internal bool newMetaEvent;
		internal int callControlCause;
		internal int featureReason;
		internal int calranexCause;
		internal string description;
		// Shared by all events, created once in the static constructor and asked for a number on
		// each traced print.
		internal static SequenceFactory sequenceFactory;
		
		[HideFromReflection]
		public abstract int getID();
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		protected internal static void ctx()
		{
		}
		
		// The initial feature reason of 12 is replaced by evReason. seq goes into cause, debugMask
		// into metaCode, and callControlCause stays 0.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal EvImpl(string text, int seq, int debugMask, int evReason)
		{
			this.featureReason = 12;
			this.calranexCause = 0;
			this.cause = seq;
			this.metaCode = debugMask;
			this.newMetaEvent = false;
			this.featureReason = evReason;
			this.description = text;
		}
		
		// Defaults: meta code 136 and feature reason 12; calranexCause stays 0 and
		// callControlCause stays 0.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal EvImpl(string text, int seq) : this(text, seq, 136, 12)
		{
		}
		
		// Same as the four-argument form, but also stores calranexReason.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal EvImpl(string text, int seq, int debugMask, int evReason, int calranexReason)
		{
			this.featureReason = 12;
			this.calranexCause = 0;
			this.cause = seq;
			this.metaCode = debugMask;
			this.newMetaEvent = false;
			this.featureReason = evReason;
			this.calranexCause = calranexReason;
			this.description = text;
		}
		
		// Full form, which also sets callControlCause.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal EvImpl(string text, int seq, int debugMask, int evReason, int calranexReason, int callCtrlCause)
		{
			this.featureReason = 12;
			this.calranexCause = 0;
			this.cause = seq;
			this.metaCode = debugMask;
			this.newMetaEvent = false;
			this.featureReason = evReason;
			this.calranexCause = calranexReason;
			this.callControlCause = callCtrlCause;
			this.description = text;
		}
		
		// One-way: nothing shown ever sets the flag back to false.
		internal void markNewMetaEvent()
		{
			this.newMetaEvent = true;
		}
		
		// EventVector.setMetaCode calls this to stamp a whole batch of events.
		internal void setMetaCode(int code)
		{
			this.metaCode = code;
		}
		
		public int getCause()
		{
			return this.cause;
		}
		
		public int getMetaCode()
		{
			return this.metaCode;
		}
		
		public bool isNewMetaEvent()
		{
			return this.newMetaEvent;
		}
		
		// Always null, because this base class keeps no observed object.
		public object getObserved()
		{
			return null;
		}
		
		public int getCallControlCause()
		{
			return this.callControlCause;
		}
		
		// Sealed, so subclasses cannot change it; returns the description, which printEvent may
		// have extended.
		public sealed override string toString()
		{
			return this.description;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void printEvent(ProviderImpl pi)
		{
			if (pi.jtapiDebugTraceEnabled())
			{
				StringBuffer sb = new StringBuffer(64);
				sb.append(this.description);
				sb.append(" [#");
				// The number is taken when the event is printed, not when it is built.
				sb.append(sequenceFactory.getSequenceNumber());
				sb.append(']');
				sb.append(" Cause:");
				sb.append(this.cause);
				sb.append(" CallCtlCause:");
				sb.append(this.callControlCause);
				sb.append(" CalranexCause:");
				sb.append(this.calranexCause);
				sb.append(" FeatReason:");
				sb.append(this.featureReason);
				this.description = sb.toString();
				pi.jtapiDebugTrace(this.description);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		static EvImpl()
		{
			com.calranex.jtapi.EvImpl.sequenceFactory = new SequenceFactory();
		}
	}
}
