namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A provider event that reports a terminal's new IP addresses.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexProvEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexProvTerminalIPAddressChangedEv.java")]
	public interface CalranexProvTerminalIPAddressChangedEv : CalranexProvEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.ProvEv
	{
		// This must equal CALRANEX_PROV_TERMINAL_IP_ADDRESS_CHANGED_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073741857;
		
		javax.telephony.Terminal getTerminal();
		java.net.InetAddress getIPV4Address();
		java.net.InetAddress getIPV6Address();
		int getIPAddressingMode();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073741857;
		}
	}
}
