namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A route event that also carries the calling party's IP addresses.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"javax.telephony.callcenter.events.RouteEvent"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexRouteEvent.java")]
	public interface CalranexRouteEvent : javax.telephony.callcenter.events.RouteEvent, javax.telephony.callcenter.events.RouteSessionEvent
	{
		java.net.InetAddress getCallingPartyIpAddr();
		java.net.InetAddress getCallingPartyIpAddr_v6();
	}
}
