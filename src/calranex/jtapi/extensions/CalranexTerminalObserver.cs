namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A terminal observer that also takes the terminal events of this implementation.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"javax.telephony.TerminalObserver"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexTerminalObserver.java")]
	public interface CalranexTerminalObserver : javax.telephony.TerminalObserver
	{
	}
}
