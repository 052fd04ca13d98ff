namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A terminal connection event that reports a media stream ended, with its result.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"javax.telephony.events.TermConnEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexMediaStreamEndedEv.java")]
	public interface CalranexMediaStreamEndedEv : javax.telephony.events.TermConnEv, javax.telephony.events.CallEv, javax.telephony.events.Ev
	{
		// This must equal CALRANEX_TERM_CONN_MEDIA_STREAM_ENDED_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073762317;
		
		int getResult();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073762317;
		}
	}
}
