/*
 * Terminal event saying RTP output stopped, with the call ID, RTP handle and media connection
 * mode. Unlike the output-started event, it carries no output properties. Values are set once and
 * returned unchanged.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;
using com.calranex.jtapi.extensions;
using javax.telephony.events;

namespace com.calranex.jtapi
{
	[global::IKVM.Attributes.Implements(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexRTPOutputStoppedEv"
	})]
	public sealed class CalranexRTPOutputStoppedEvImpl : TermEvImpl, CalranexRTPOutputStoppedEv, CalranexTermEv, CalranexEv, Ev, TermEv
	{
		internal CalranexCallID callID;

		internal RTPHandleImpl rtpHandle;

		internal int mediaConnectionMode;

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void cqy()
		{
		}

		// A listener pairing this with the output-started event can match them only by call ID or
		// handle, since nothing else here links the two.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CalranexRTPOutputStoppedEvImpl(TerminalImpl terminal, CalranexCallID cid, RTPHandleImpl h, int mcm) : base("CalranexRTPOutputStoppedEv", terminal, 100)
		{
			this.callID = cid;
			this.rtpHandle = h;
			this.mediaConnectionMode = mcm;
		}

		// Fixed number, one above the output-started event's ID.
		public sealed override int getID()
		{
			return 1073758212;
		}

		public CalranexCallID getCallID()
		{
			return this.callID;
		}

		public CalranexRTPHandle getCalranexRTPHandle()
		{
			return this.rtpHandle;
		}

		public int getMediaConnectionMode()
		{
			return this.mediaConnectionMode;
		}

		[HideFromJava]
		static CalranexRTPOutputStoppedEvImpl()
		{
			TermEvImpl.InitializeClass();
		}
	}
}
