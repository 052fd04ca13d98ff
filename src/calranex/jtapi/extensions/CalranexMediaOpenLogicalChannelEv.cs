namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A terminal event that asks the application to open a logical channel for media.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexTermEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexMediaOpenLogicalChannelEv.java")]
	public interface CalranexMediaOpenLogicalChannelEv : CalranexTermEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.TermEv
	{
		// This must equal CALRANEX_MEDIA_OPEN_LOGICAL_CHANNEL_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073758213;
		
		int getPacketSize();
		int getPayLoadType();
		CalranexRTPHandle getCalranexRTPHandle();
		int getMediaConnectionMode();
		int getAddressingModeForMedia();
		bool isRTPRequired();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073758213;
		}
	}
}
