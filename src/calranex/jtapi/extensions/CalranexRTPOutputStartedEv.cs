namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A terminal event that reports an RTP output stream started.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexTermEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexRTPOutputStartedEv.java")]
	public interface CalranexRTPOutputStartedEv : CalranexTermEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.TermEv
	{
		// This must equal CALRANEX_RTP_OUTPUT_STARTED_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073758211;
		
		CalranexRTPOutputProperties getRTPOutputProperties();
		CalranexCallID getCallID();
		CalranexRTPHandle getCalranexRTPHandle();
		int getMediaConnectionMode();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073758211;
		}
	}
}
