/*
 * Address event reporting that the address is in service, carrying the CalranexTerminal involved.
 */
namespace com.calranex.jtapi.extensions
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexAddrEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexAddrInServiceEv.java")]
	public interface CalranexAddrInServiceEv : CalranexAddrEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.AddrEv
	{
		// This must equal CALRANEX_ADDR_IN_SERVICE_EV and the __Fields copy below.
		public const int ID = 1073750018;
		
		// Typed as CalranexTerminal rather than javax.telephony.Terminal, so its Calranex-specific
		// members are reachable without a cast.
		CalranexTerminal getTerminal();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073750018;
		}
	}
}
