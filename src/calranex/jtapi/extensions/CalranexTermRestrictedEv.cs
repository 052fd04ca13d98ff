namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A provider event that reports a terminal being restricted.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexProvEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexTermRestrictedEv.java")]
	public interface CalranexTermRestrictedEv : CalranexProvEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.ProvEv
	{
		// This must equal CALRANEX_TERM_RESTRICTED_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073741841;
		
		javax.telephony.Terminal getTerminal();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073741841;
		}
	}
}
