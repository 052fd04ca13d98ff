namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A terminal event that reports the device state active.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexTermEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexTermDeviceStateActiveEv.java")]
	public interface CalranexTermDeviceStateActiveEv : CalranexTermEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.TermEv
	{
		// This must equal CALRANEX_TERM_DEVICE_STATE_ACTIVE_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073745926;
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073745926;
		}
	}
}
