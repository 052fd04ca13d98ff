namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A terminal event that reports a change of the do-not-disturb status.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexTermEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexTermDNDStatusChangedEv.java")]
	public interface CalranexTermDNDStatusChangedEv : CalranexTermEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.TermEv
	{
		// This must equal CALRANEX_TERM_DND_STATUS_CHANGED_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073745940;
		
		bool getDNDStatus();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073745940;
		}
	}
}
