namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A terminal connection of this provider: a call control terminal connection that can carry an
	/// application object.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"javax.telephony.callcontrol.CallControlTerminalConnection",
		"com.calranex.jtapi.extensions.CalranexObjectContainer"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexTerminalConnection.java")]
	public interface CalranexTerminalConnection : javax.telephony.callcontrol.CallControlTerminalConnection, javax.telephony.TerminalConnection, CalranexObjectContainer
	{
	}
}
