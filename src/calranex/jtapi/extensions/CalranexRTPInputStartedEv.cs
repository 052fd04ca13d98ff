namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A terminal event that reports an RTP input stream started.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexTermEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexRTPInputStartedEv.java")]
	public interface CalranexRTPInputStartedEv : CalranexTermEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.TermEv
	{
		// This must equal CALRANEX_RTP_INPUT_STARTED_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073758209;
		
		CalranexRTPInputProperties getRTPInputProperties();
		CalranexCallID getCallID();
		CalranexRTPHandle getCalranexRTPHandle();
		int getMediaConnectionMode();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073758209;
		}
	}
}
