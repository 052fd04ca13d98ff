namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A terminal event that asks the application to open an IP port for media.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexTermEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexMediaOpenIPPortEv.java")]
	public interface CalranexMediaOpenIPPortEv : CalranexTermEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.TermEv
	{
		// This must equal CALRANEX_MEDIA_OPEN_IP_PORT_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073758216;
		
		int getMediaIPAddressingMode();
		CalranexRTPHandle getCalranexRTPHandle();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073758216;
		}
	}
}
