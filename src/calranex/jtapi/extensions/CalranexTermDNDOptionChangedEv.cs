namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A terminal event that reports a change of the do-not-disturb option.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexTermEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexTermDNDOptionChangedEv.java")]
	public interface CalranexTermDNDOptionChangedEv : CalranexTermEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.TermEv
	{
		// This must equal CALRANEX_TERM_DND_OPTION_CHANGED_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073745942;
		
		int getDNDOption();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073745942;
		}
	}
}
