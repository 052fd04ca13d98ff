namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// This type is both an address event and a CalranexOutOfServiceEv, so it matches handlers for
	/// either.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexAddrEv",
		"com.calranex.jtapi.extensions.CalranexOutOfServiceEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexAddrOutOfServiceEv.java")]
	public interface CalranexAddrOutOfServiceEv : CalranexAddrEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.AddrEv, CalranexOutOfServiceEv
	{
		// This must equal CALRANEX_ADDR_OUT_OF_SERVICE_EV and the __Fields copy below.
		public const int ID = 1073750019;
		
		CalranexTerminal getTerminal();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073750019;
		}
	}
}
