/*
 * Provider event announcing that an address was removed. Besides the Address it also exposes a
 * Terminal, unlike CalranexAddrCreatedEv.
 */
namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// Java callers see CalranexProvEv as the implemented interface.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexProvEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexAddrRemovedEv.java")]
	public interface CalranexAddrRemovedEv : CalranexProvEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.ProvEv
	{
		// This must equal CALRANEX_ADDR_REMOVED_EV and the __Fields copy below.
		public const int ID = 1073750020;
		
		javax.telephony.Address getAddress();
		
		javax.telephony.Terminal getTerminal();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073750020;
		}
	}
}
