namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A provider event that names the terminals whose capabilities changed.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexProvEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexProvTerminalCapabilityChangedEv.java")]
	public interface CalranexProvTerminalCapabilityChangedEv : CalranexProvEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.ProvEv
	{
		// This must equal CALRANEX_PROV_TERMINAL_CAPABILITY_CHANGED_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073741847;
		
		CalranexTerminal[] getTerminals();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073741847;
		}
	}
}
