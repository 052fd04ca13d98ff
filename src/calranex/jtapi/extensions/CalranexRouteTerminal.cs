namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A terminal that routes calls and whose media the application handles.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexTerminal"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexRouteTerminal.java")]
	public interface CalranexRouteTerminal : CalranexTerminal, javax.telephony.Terminal, CalranexObjectContainer
	{
	}
}
