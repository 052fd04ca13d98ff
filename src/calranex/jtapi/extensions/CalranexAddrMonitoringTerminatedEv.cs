/*
 * Address event describing a monitoring session that ended: a transaction id, the monitored
 * target's directory number, partition and call id, and the initiating device name.
 */
namespace com.calranex.jtapi.extensions
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexAddrEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexAddrMonitoringTerminatedEv.java")]
	public interface CalranexAddrMonitoringTerminatedEv : CalranexAddrEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.AddrEv
	{
		// This must equal CALRANEX_ADDR_MONITORING_TERMINATED_EV and the __Fields copy below.
		public const int ID = 1073750026;
		
		// Returned as an int here, whereas CalranexAddrParkStatusEv returns its transaction ID as
		// a string.
		int getTransactionID();
		
		string getMonitorTargetDN();
		
		string getMonitorTargetPartition();
		
		int getMonitorTargetCallID();
		
		string getMonitorInitiatorDeviceName();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073750026;
		}
	}
}
