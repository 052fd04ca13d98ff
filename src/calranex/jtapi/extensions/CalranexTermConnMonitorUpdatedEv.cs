namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A terminal connection event that reports a changed monitor type or tone direction.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"javax.telephony.events.TermConnEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexTermConnMonitorUpdatedEv.java")]
	public interface CalranexTermConnMonitorUpdatedEv : javax.telephony.events.TermConnEv, javax.telephony.events.CallEv, javax.telephony.events.Ev
	{
		// This must equal CALRANEX_TERM_CONN_MONITOR_UPDATED_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073762315;
		
		int getMonitorType();
		int getToneDirection();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073762315;
		}
	}
}
