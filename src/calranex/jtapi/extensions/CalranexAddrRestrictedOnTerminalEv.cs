/*
 * Restriction event for an address on one terminal. It is both a CalranexRestrictedEv and a
 * provider event, and carries the Terminal and the Address together.
 */
namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// Lists CalranexRestrictedEv, not CalranexProvEv, as the interface Java callers see
	/// implemented.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexRestrictedEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexAddrRestrictedOnTerminalEv.java")]
	public interface CalranexAddrRestrictedOnTerminalEv : CalranexRestrictedEv, CalranexProvEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.ProvEv
	{
		// This must equal CALRANEX_ADDR_RESTRICTED_ON_TERMINAL_EV and the __Fields copy below.
		public const int ID = 1073741845;
		
		javax.telephony.Terminal getTerminal();
		
		javax.telephony.Address getAddress();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073741845;
		}
	}
}
