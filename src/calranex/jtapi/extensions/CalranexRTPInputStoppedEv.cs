namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A terminal event that reports an RTP input stream stopped.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexTermEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexRTPInputStoppedEv.java")]
	public interface CalranexRTPInputStoppedEv : CalranexTermEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.TermEv
	{
		// This must equal CALRANEX_RTP_INPUT_STOPPED_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073758210;
		
		CalranexCallID getCallID();
		CalranexRTPHandle getCalranexRTPHandle();
		int getMediaConnectionMode();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073758210;
		}
	}
}
