/*
 * Terminal event saying RTP output started on a terminal, holding the output properties, call ID,
 * RTP handle and a media connection mode number. Each value is stored once by the constructor and
 * read back by getters, which expose the properties and handle through their Calranex interface
 * types. Nothing checks the values, so a null or out-of-range argument is returned as given.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;
using com.calranex.jtapi.extensions;
using javax.telephony.events;

namespace com.calranex.jtapi
{
	[global::IKVM.Attributes.Implements(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexRTPOutputStartedEv"
	})]
	public sealed class CalranexRTPOutputStartedEvImpl : TermEvImpl, CalranexRTPOutputStartedEv, CalranexTermEv, CalranexEv, Ev, TermEv
	{
		internal RTPOutputProperties outputProperties;

		internal CalranexCallID callID;

		internal RTPHandleImpl rtpHandle;

		internal int mediaConnectionMode;

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void cqx()
		{
		}

		// Passes 100 to TermEvImpl as the other RTP events here do; getID still returns this
		// event's own fixed number.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CalranexRTPOutputStartedEvImpl(TerminalImpl terminal, RTPOutputProperties rop, CalranexCallID cid, RTPHandleImpl h, int mcm) : base("CalranexRTPOutputStartedEv", terminal, 100)
		{
			this.outputProperties = rop;
			this.callID = cid;
			this.rtpHandle = h;
			this.mediaConnectionMode = mcm;
		}

		public sealed override int getID()
		{
			return 1073758211;
		}

		public CalranexRTPOutputProperties getRTPOutputProperties()
		{
			return this.outputProperties;
		}

		public CalranexCallID getCallID()
		{
			return this.callID;
		}

		public CalranexRTPHandle getCalranexRTPHandle()
		{
			return this.rtpHandle;
		}

		// Raw int as given; no mapping to named modes happens here.
		public int getMediaConnectionMode()
		{
			return this.mediaConnectionMode;
		}

		[HideFromJava]
		static CalranexRTPOutputStartedEvImpl()
		{
			TermEvImpl.InitializeClass();
		}
	}
}
