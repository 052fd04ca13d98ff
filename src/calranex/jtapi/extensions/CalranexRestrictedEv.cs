namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A provider event that reports an address or terminal being restricted.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexProvEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexRestrictedEv.java")]
	public interface CalranexRestrictedEv : CalranexProvEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.ProvEv
	{
	}
}
