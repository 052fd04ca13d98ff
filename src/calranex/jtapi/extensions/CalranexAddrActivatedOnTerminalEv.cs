namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// Reported through CalranexProvEv, so it arrives as a provider event rather than an address
	/// event.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexProvEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexAddrActivatedOnTerminalEv.java")]
	public interface CalranexAddrActivatedOnTerminalEv : CalranexProvEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.ProvEv
	{
		// This must equal CALRANEX_ADDR_ACTIVATED_ON_TERMINAL_EV and the __Fields copy below.
		public const int ID = 1073741844;
		
		javax.telephony.Terminal getTerminal();
		
		javax.telephony.Address getAddress();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073741844;
		}
	}
}
