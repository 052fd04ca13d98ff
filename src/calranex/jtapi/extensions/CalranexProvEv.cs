namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A provider event of this implementation; it carries the implementation's own cause.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexEv",
		"javax.telephony.events.ProvEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexProvEv.java")]
	public interface CalranexProvEv : CalranexEv, javax.telephony.events.Ev, javax.telephony.events.ProvEv
	{
		int getCalranexCause();
	}
}
