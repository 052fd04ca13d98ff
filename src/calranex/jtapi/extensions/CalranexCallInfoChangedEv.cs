namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A call event that reports the terminal and address whose call information changed.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexCallEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexCallInfoChangedEv.java")]
	public interface CalranexCallInfoChangedEv : CalranexCallEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.CallEv
	{
		// This must equal CALRANEX_CALL_INFO_CHANGED_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073754133;
		
		javax.telephony.Terminal getTerminal();
		javax.telephony.Address getAddress();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073754133;
		}
	}
}
