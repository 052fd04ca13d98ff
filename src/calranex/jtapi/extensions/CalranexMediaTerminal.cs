namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A terminal whose RTP media the application terminates.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexTerminal"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexMediaTerminal.java")]
	public interface CalranexMediaTerminal : CalranexTerminal, javax.telephony.Terminal, CalranexObjectContainer
	{
	}
}
