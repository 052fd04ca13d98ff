/*
 * Address event that reports a terminal's auto-accept status as a bare int, alongside the
 * CalranexTerminal it applies to.
 */
namespace com.calranex.jtapi.extensions
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexAddrEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexAddrAutoAcceptStatusChangedEv.java")]
	public interface CalranexAddrAutoAcceptStatusChangedEv : CalranexAddrEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.AddrEv
	{
		// This must equal CALRANEX_ADDR_AUTO_ACCEPT_STATUS_CHANGED_EV and the __Fields copy.
		public const int ID = 1073750024;
		
		CalranexTerminal getTerminal();
		
		// This interface declares no named constants for the returned int.
		int getAutoAcceptStatus();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073750024;
		}
	}
}
