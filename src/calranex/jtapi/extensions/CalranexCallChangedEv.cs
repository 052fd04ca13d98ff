namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A call event that reports a call that took over another's connection.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexCallEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexCallChangedEv.java")]
	public interface CalranexCallChangedEv : CalranexCallEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.CallEv
	{
		// This must equal CALRANEX_CALL_CHANGED_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073754120;
		
		CalranexCall getOriginalCall();
		CalranexCall getSurvivingCall();
		CalranexConnection getConnection();
		javax.telephony.TerminalConnection getTerminalConnection();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073754120;
		}
	}
}
