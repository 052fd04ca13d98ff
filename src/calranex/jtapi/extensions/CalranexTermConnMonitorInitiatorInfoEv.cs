namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A terminal connection event that names the party that monitors the call.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"javax.telephony.events.TermConnEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexTermConnMonitorInitiatorInfoEv.java")]
	public interface CalranexTermConnMonitorInitiatorInfoEv : javax.telephony.events.TermConnEv, javax.telephony.events.CallEv, javax.telephony.events.Ev
	{
		// This must equal CALRANEX_TERM_CONN_MONITOR_INITIATOR_INFO_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073762313;
		
		CalranexMonitorInitiatorInfo getCalranexMonitorInitiatorInfo();
		int getTransactionID();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073762313;
		}
	}
}
