namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A call event that reports the call's new security status.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexCallEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexCallSecurityStatusChangedEv.java")]
	public interface CalranexCallSecurityStatusChangedEv : CalranexCallEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.CallEv
	{
		// This must equal CALRANEX_CALL_SECURITY_STATUS_CHANGED_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073754129;
		
		int getCallSecurityStatus();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073754129;
		}
	}
}
