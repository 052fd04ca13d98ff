namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A terminal connection event that names the party being monitored.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"javax.telephony.events.TermConnEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexTermConnMonitorTargetInfoEv.java")]
	public interface CalranexTermConnMonitorTargetInfoEv : javax.telephony.events.TermConnEv, javax.telephony.events.CallEv, javax.telephony.events.Ev
	{
		// This must equal CALRANEX_TERM_CONN_MONITOR_TARGET_INFO_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073762314;
		
		CalranexMonitorTargetInfo getCalranexMonitorTargetInfo();
		int getTransactionID();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073762314;
		}
	}
}
