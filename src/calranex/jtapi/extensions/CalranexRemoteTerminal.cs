namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A terminal that stands for remote destinations (phones outside the system).
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexTerminal"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexRemoteTerminal.java")]
	public interface CalranexRemoteTerminal : CalranexTerminal, javax.telephony.Terminal, CalranexObjectContainer
	{
	}
}
