namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A call event that reports a changed tone and which code it asks for.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexCallEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexToneChangedEv.java")]
	public interface CalranexToneChangedEv : CalranexCallEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.CallEv
	{
		// This must equal CALRANEX_TONE_CHANGED_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073754119;
		
		int getTone();
		int getWhichCodeRequired();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073754119;
		}
	}
}
