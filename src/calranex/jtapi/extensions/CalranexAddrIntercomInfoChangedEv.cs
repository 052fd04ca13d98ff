/*
 * Address event that returns the CalranexIntercomAddress whose intercom information changed.
 */
namespace com.calranex.jtapi.extensions
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexAddrEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexAddrIntercomInfoChangedEv.java")]
	public interface CalranexAddrIntercomInfoChangedEv : CalranexAddrEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.AddrEv
	{
		// This must equal CALRANEX_ADDR_INTERCOM_INFO_CHANGED_EV and the __Fields copy below.
		public const int ID = 1073750025;
		
		// Returns the intercom-specific address type, not a plain Address; the restoration-failed
		// event uses the same type.
		CalranexIntercomAddress getIntercomAddress();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073750025;
		}
	}
}
