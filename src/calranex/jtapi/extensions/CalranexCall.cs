namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A call of this provider: a call control call that can carry an application object.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"javax.telephony.callcontrol.CallControlCall",
		"com.calranex.jtapi.extensions.CalranexObjectContainer"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexCall.java")]
	public interface CalranexCall : javax.telephony.callcontrol.CallControlCall, javax.telephony.Call, CalranexObjectContainer
	{
	}
}
