namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A provider feature event that names the terminal that unregistered and why.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexProvFeatureEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexProvTerminalUnRegisteredEv.java")]
	public interface CalranexProvTerminalUnRegisteredEv : CalranexProvFeatureEv, CalranexProvEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.ProvEv
	{
		// This must equal CALRANEX_PROV_TERMINAL_UNREGISTERED_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073741849;
		
		javax.telephony.Terminal getTerminal();
		int getReason();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073741849;
		}
	}
}
