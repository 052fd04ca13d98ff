using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.calranex.jtapi
{
	/// <summary>
	/// Names one RTP stream of a media terminal's call: the CTI call ID the device reported it
	/// under, the CTI call (null when the device gave none) and the terminal. A new handle is made
	/// for each media event.
	/// </summary>
	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexRTPHandle" })]
	[SourceFile("CTQF")]
	public sealed class RTPHandleImpl : java.lang.Object, com.calranex.jtapi.extensions.CalranexRTPHandle
	{
		private com.calranex.cti.client.CCNCallID callID;

		private com.calranex.cti.client.ICCNCall ccnCall;

		private TerminalImpl mediaTerminal;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RTPHandleImpl(com.calranex.cti.client.CCNCallID callID, com.calranex.cti.client.ICCNCall ccnCall, TerminalImpl mediaTerminal)
		{
			this.callID = callID;
			this.ccnCall = ccnCall;
			this.mediaTerminal = mediaTerminal;
		}

		internal com.calranex.cti.client.ICCNCall getCCNCall()
		{
			return this.ccnCall;
		}

		internal TerminalImpl getMediaTerminal()
		{
			return this.mediaTerminal;
		}

		/// <summary>
		/// The CTI call ID the stream was reported under, by which the device finds the call.
		/// </summary>
		internal com.calranex.cti.client.CCNCallID getNotifyId()
		{
			return this.callID;
		}

		/// <summary>
		/// The same CTI call ID, as passed to the device's SetRTPParams.
		/// </summary>
		internal com.calranex.cti.client.CCNCallID I()
		{
			return this.callID;
		}
	}
}
