namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A terminal event that reports a failed registration, with its error code.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexTermEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexTermRegistrationFailedEv.java")]
	public interface CalranexTermRegistrationFailedEv : CalranexTermEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.TermEv
	{
		// This must equal CALRANEX_TERM_REGISTRATION_FAILED_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073745937;
		
		int getErrorCode();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073745937;
		}
	}
}
