namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A call event that reports the end of a conference and whether it succeeded.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexCallEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexConferenceEndEv.java")]
	public interface CalranexConferenceEndEv : CalranexCallEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.CallEv
	{
		// This must equal CALRANEX_CONFERENCE_END_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073754114;
		
		javax.telephony.Call getConferencedCall();
		javax.telephony.Call[] getConferencedCalls();
		javax.telephony.Call getFinalCall();
		javax.telephony.TerminalConnection getHeldConferenceController();
		javax.telephony.TerminalConnection[] getHeldConferenceControllers();
		javax.telephony.TerminalConnection getTalkingConferenceController();
		javax.telephony.Address getOriginalConferenceControllerAddress();
		javax.telephony.Address getConferenceControllerAddress();
		bool isSuccess();
		javax.telephony.Call[] getFailedCalls();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073754114;
		}
	}
}
