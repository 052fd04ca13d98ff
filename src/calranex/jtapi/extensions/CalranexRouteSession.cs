namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A route session of this provider.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"javax.telephony.callcenter.RouteSession"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexRouteSession.java")]
	public interface CalranexRouteSession : javax.telephony.callcenter.RouteSession
	{
	}
}
