namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A terminal event that reports a button pressed on the device.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexTermEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexTermButtonPressedEv.java")]
	public interface CalranexTermButtonPressedEv : CalranexTermEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.TermEv
	{
		// This must equal CALRANEX_TERM_BUTTON_PRESSED_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073745936;
		
		int getButtonPressed();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073745936;
		}
	}
}
