using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.calranex.jtapi
{
	/// <summary>
	/// The media security state of one call on a terminal, from the device's snapshot: the call's
	/// ID (null when the provider doesn't know the call), the CTI call ID, the RTP handle and the
	/// security indicator.
	/// </summary>
	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexMediaCallSecurityIndicator" })]
	[SourceFile("CTQF")]
	public sealed class MediaCallSecurityIndicatorImpl : java.lang.Object, com.calranex.jtapi.extensions.CalranexMediaCallSecurityIndicator
	{
		internal com.calranex.jtapi.extensions.CalranexCallID callID;

		internal com.calranex.cti.client.CCNCallID ccnCallID;

		internal RTPHandleImpl rtpHandle;

		internal int securityIndicator;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MediaCallSecurityIndicatorImpl(com.calranex.jtapi.extensions.CalranexCallID callID, com.calranex.cti.client.CCNCallID ccnCallID, RTPHandleImpl rtpHandle, int securityIndicator)
		{
			this.callID = callID;
			this.ccnCallID = ccnCallID;
			this.rtpHandle = rtpHandle;
			this.securityIndicator = securityIndicator;
		}
	}
}
