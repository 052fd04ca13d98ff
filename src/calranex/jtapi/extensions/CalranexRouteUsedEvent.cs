namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A route used event that also gives the index of the route selected.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"javax.telephony.callcenter.events.RouteUsedEvent"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexRouteUsedEvent.java")]
	public interface CalranexRouteUsedEvent : javax.telephony.callcenter.events.RouteUsedEvent, javax.telephony.callcenter.events.RouteSessionEvent
	{
		int getRouteSelectedIndex();
	}
}
