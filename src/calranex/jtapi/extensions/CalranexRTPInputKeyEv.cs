namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A terminal event that carries the key of an RTP input stream.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexTermEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexRTPInputKeyEv.java")]
	public interface CalranexRTPInputKeyEv : CalranexTermEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.TermEv
	{
		// This must equal CALRANEX_RTP_INPUT_KEY_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073758214;
		
		CalranexCallID getCallID();
		CalranexRTPHandle getCalranexRTPHandle();
		CalranexMediaEncryptionKeyInfo getCalranexMediaEncryptionKeyInfo();
		int getCalranexMediaSecurityIndicator();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073758214;
		}
	}
}
