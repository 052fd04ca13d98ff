/*
 * Address event reporting a park state for a call. It carries the park number, the parked party,
 * their partitions, the CalranexCallID and the Terminal.
 */
namespace com.calranex.jtapi.extensions
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexAddrEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexAddrParkStatusEv.java")]
	public interface CalranexAddrParkStatusEv : CalranexAddrEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.AddrEv
	{
		// This must equal CALRANEX_ADDR_PARK_STATUS_EV and the __Fields copy below.
		public const int ID = 1073750034;
		
		// Named park states run from 2 to 6; no constant is defined for 0 or 1, so any
		// getParkState value outside 2 to 6 has no name here.
		public const int PARK_STATUS_PARKED = 2;
		public const int PARK_STATUS_REMINDER = 3;
		public const int PARK_STATUS_RETRIEVED = 4;
		public const int PARK_STATUS_ABANDONED = 5;
		public const int PARK_STATUS_FORWARDED = 6;
		int getParkState();
		// A string here, unlike the int transaction ID of the monitoring-terminated event.
		string getTransactionID();
		CalranexCallID getCalranexCallID();
		string getParkDN();
		string getParkDNPartition();
		string getParkedParty();
		string getParkedPartyPartition();
		javax.telephony.Terminal getTerminal();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073750034;
		
			public const int PARK_STATUS_PARKED = 2;
			public const int PARK_STATUS_REMINDER = 3;
			public const int PARK_STATUS_RETRIEVED = 4;
			public const int PARK_STATUS_ABANDONED = 5;
			public const int PARK_STATUS_FORWARDED = 6;
		}
	}
}
