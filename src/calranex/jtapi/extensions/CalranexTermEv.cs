namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A terminal event of this implementation.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexEv",
		"javax.telephony.events.TermEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexTermEv.java")]
	public interface CalranexTermEv : CalranexEv, javax.telephony.events.Ev, javax.telephony.events.TermEv
	{
	}
}
