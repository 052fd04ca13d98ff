namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A terminal connection event that names the recorder.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"javax.telephony.events.TermConnEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexTermConnRecordingTargetInfoEv.java")]
	public interface CalranexTermConnRecordingTargetInfoEv : javax.telephony.events.TermConnEv, javax.telephony.events.CallEv, javax.telephony.events.Ev
	{
		// This must equal CALRANEX_TERM_CONN_RECORDING_TARGET_INFO_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073762312;
		
		CalranexRecorderInfo getCalranexRecorderInfo();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073762312;
		}
	}
}
