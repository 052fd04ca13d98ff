/*
 * Terminal event saying RTP input started on a terminal, holding the input properties, call ID,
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
		"com.calranex.jtapi.extensions.CalranexRTPInputStartedEv"
	})]
	public sealed class CalranexRTPInputStartedEvImpl : TermEvImpl, CalranexRTPInputStartedEv, CalranexTermEv, CalranexEv, Ev, TermEv
	{
		internal RTPInputProperties inputProperties;

		internal CalranexCallID callID;

		internal RTPHandleImpl rtpHandle;

		internal int mediaConnectionMode;

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void cqu()
		{
		}

		// Like the other RTP events here, it passes 100 to TermEvImpl; getID still returns its own
		// fixed number.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CalranexRTPInputStartedEvImpl(TerminalImpl terminal, RTPInputProperties rip, CalranexCallID cid, RTPHandleImpl h, int mcm) : base("CalranexRTPInputStartedEv", terminal, 100)
		{
			this.inputProperties = rip;
			this.callID = cid;
			this.rtpHandle = h;
			this.mediaConnectionMode = mcm;
		}

		public sealed override int getID()
		{
			return 1073758209;
		}

		public CalranexRTPInputProperties getRTPInputProperties()
		{
			return this.inputProperties;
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
		static CalranexRTPInputStartedEvImpl()
		{
			TermEvImpl.InitializeClass();
		}
	}
}
