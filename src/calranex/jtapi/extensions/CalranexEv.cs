namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// The base of every event of this implementation.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"javax.telephony.events.Ev"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexEv.java")]
	public interface CalranexEv : javax.telephony.events.Ev
	{
	}
}
