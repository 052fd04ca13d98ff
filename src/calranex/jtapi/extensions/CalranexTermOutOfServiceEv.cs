namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A terminal event that reports the terminal out of service; it is also a CalranexOutOfServiceEv.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexTermEv",
		"com.calranex.jtapi.extensions.CalranexOutOfServiceEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexTermOutOfServiceEv.java")]
	public interface CalranexTermOutOfServiceEv : CalranexTermEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.TermEv, CalranexOutOfServiceEv
	{
		// This must equal CALRANEX_TERM_OUT_OF_SERVICE_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073745924;
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073745924;
		}
	}
}
