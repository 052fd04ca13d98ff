namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A provider event that reports a terminal becoming active.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexProvEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexTermActivatedEv.java")]
	public interface CalranexTermActivatedEv : CalranexProvEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.ProvEv
	{
		// This must equal CALRANEX_TERM_ACTIVATED_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073741843;
		
		javax.telephony.Terminal getTerminal();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073741843;
		}
	}
}
