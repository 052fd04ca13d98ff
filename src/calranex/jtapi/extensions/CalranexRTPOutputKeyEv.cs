namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A terminal event that carries the key of an RTP output stream.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexTermEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexRTPOutputKeyEv.java")]
	public interface CalranexRTPOutputKeyEv : CalranexTermEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.TermEv
	{
		// This must equal CALRANEX_RTP_OUTPUT_KEY_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073758215;
		
		CalranexCallID getCallID();
		CalranexRTPHandle getCalranexRTPHandle();
		CalranexMediaEncryptionKeyInfo getCalranexMediaEncryptionKeyInfo();
		int getCalranexMediaSecurityIndicator();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073758215;
		}
	}
}
