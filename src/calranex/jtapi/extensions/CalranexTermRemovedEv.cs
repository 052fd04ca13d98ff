namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A provider event that names the terminal that was removed.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexProvEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexTermRemovedEv.java")]
	public interface CalranexTermRemovedEv : CalranexProvEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.ProvEv
	{
		// This must equal CALRANEX_TERM_REMOVED_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073745925;
		
		javax.telephony.Terminal getTerminal();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073745925;
		}
	}
}
