/*
 * Declared as a provider event (CalranexProvEv and ProvEv) rather than an address event; it
 * exposes both the Terminal and the Address involved.
 */
namespace com.calranex.jtapi.extensions
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexProvEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexAddrAddedToTerminalEv.java")]
	public interface CalranexAddrAddedToTerminalEv : CalranexProvEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.ProvEv
	{
		// This must equal CALRANEX_ADDR_ADDED_TO_TERMINAL_EV and the __Fields copy below.
		public const int ID = 1073750022;
		
		// Returned as the plain JTAPI Terminal type, not CalranexTerminal.
		javax.telephony.Terminal getTerminal();
		
		javax.telephony.Address getAddress();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073750022;
		}
	}
}
