namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A call control terminal connection event that reports a held call reverting to the terminal.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"javax.telephony.callcontrol.events.CallCtlTermConnEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexCallCtlTermConnHeldReversionEv.java")]
	public interface CalranexCallCtlTermConnHeldReversionEv : javax.telephony.callcontrol.events.CallCtlTermConnEv, javax.telephony.callcontrol.events.CallCtlCallEv, javax.telephony.callcontrol.events.CallCtlEv, javax.telephony.events.Ev, javax.telephony.events.CallEv, javax.telephony.events.TermConnEv
	{
		// This must equal CALRANEX_CALL_CTL_TERM_CONN_HELD_REVERSION_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073762306;
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073762306;
		}
	}
}
