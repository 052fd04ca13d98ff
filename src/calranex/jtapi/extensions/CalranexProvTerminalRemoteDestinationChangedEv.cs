namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A provider event that reports changed remote destinations of a remote terminal.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexProvEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexProvTerminalRemoteDestinationChangedEv.java")]
	public interface CalranexProvTerminalRemoteDestinationChangedEv : CalranexProvEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.ProvEv
	{
		// This must equal CALRANEX_PROV_TERMINAL_REMOTE_DESTINATION_CHANGED_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073741856;
		
		CalranexRemoteTerminal getTerminal();
		CalranexRemoteDestinationInfo[] getRemoteDestinations();
		bool isMyAppLastToSetActiveRD();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073741856;
		}
	}
}
