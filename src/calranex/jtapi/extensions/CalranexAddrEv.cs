namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// An address event of this implementation.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexEv",
		"javax.telephony.events.AddrEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexAddrEv.java")]
	public interface CalranexAddrEv : CalranexEv, javax.telephony.events.Ev, javax.telephony.events.AddrEv
	{
	}
}
