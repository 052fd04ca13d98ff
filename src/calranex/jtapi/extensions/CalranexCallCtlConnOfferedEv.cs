namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A call control connection offered event that also carries the calling party's IP addresses.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"javax.telephony.callcontrol.events.CallCtlConnOfferedEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexCallCtlConnOfferedEv.java")]
	public interface CalranexCallCtlConnOfferedEv : javax.telephony.callcontrol.events.CallCtlConnOfferedEv, javax.telephony.callcontrol.events.CallCtlConnEv, javax.telephony.callcontrol.events.CallCtlCallEv, javax.telephony.callcontrol.events.CallCtlEv, javax.telephony.events.Ev, javax.telephony.events.CallEv, javax.telephony.events.ConnEv
	{
		java.net.InetAddress getCallingPartyIpAddr();
		java.net.InetAddress getCallingPartyIpAddr_v6();
	}
}
