/*
 * Address event reporting a recording configuration, as an int, for the Terminal it applies to.
 */
namespace com.calranex.jtapi.extensions
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexAddrEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexAddrRecordingConfigChangedEv.java")]
	public interface CalranexAddrRecordingConfigChangedEv : CalranexAddrEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.AddrEv
	{
		// This must equal CALRANEX_ADDR_RECORDING_CONFIG_CHANGED_EV and the __Fields copy below.
		public const int ID = 1073750033;
		
		// A plain JTAPI Terminal, unlike the auto-accept event's CalranexTerminal.
		javax.telephony.Terminal getTerminal();
		
		// This interface declares no named constants for the returned int.
		int getRecordingConfig();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073750033;
		}
	}
}
