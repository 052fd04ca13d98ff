namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A terminal event that reports the terminal back in service, with its encoding, locale and
	/// do-not-disturb state.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexTermEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexTermInServiceEv.java")]
	public interface CalranexTermInServiceEv : CalranexTermEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.TermEv
	{
		// This must equal CALRANEX_TERM_IN_SERVICE_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073745923;
		
		int getSupportedEncoding();
		int getLocale();
		bool getDNDStatus();
		int getDNDOption();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073745923;
		}
	}
}
