namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A terminal whose media the application handles itself; the base of the route and media
	/// terminals' implementation.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexTerminal"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexBaseMediaTerminal.java")]
	public interface CalranexBaseMediaTerminal : CalranexTerminal, javax.telephony.Terminal, CalranexObjectContainer
	{
	}
}
