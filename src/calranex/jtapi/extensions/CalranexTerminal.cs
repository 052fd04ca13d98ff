namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A terminal of this provider that can carry an application object.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"javax.telephony.Terminal",
		"com.calranex.jtapi.extensions.CalranexObjectContainer"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexTerminal.java")]
	public interface CalranexTerminal : javax.telephony.Terminal, CalranexObjectContainer
	{
	}
}
