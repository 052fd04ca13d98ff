namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A call event of this implementation; it carries the implementation's own cause and feature
	/// reason.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexEv",
		"javax.telephony.events.CallEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexCallEv.java")]
	public interface CalranexCallEv : CalranexEv, javax.telephony.events.Ev, javax.telephony.events.CallEv
	{
		int getCalranexCause();
		int getCalranexFeatureReason();
	}
}
