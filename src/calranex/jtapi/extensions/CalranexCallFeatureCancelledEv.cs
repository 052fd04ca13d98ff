namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A call event that reports a cancelled feature and its consult call.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexCallEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexCallFeatureCancelledEv.java")]
	public interface CalranexCallFeatureCancelledEv : CalranexCallEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.CallEv
	{
		// This must equal CALRANEX_CALL_FEATURE_CANCELLED_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073754130;
		
		CalranexCall getConsultCall();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073754130;
		}
	}
}
