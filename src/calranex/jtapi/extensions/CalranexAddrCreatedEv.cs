/*
 * Provider event announcing a new address. It carries only the Address, with no terminal, unlike
 * the added-to-terminal event.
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
	[global::IKVM.Attributes.SourceFileAttribute("CalranexAddrCreatedEv.java")]
	public interface CalranexAddrCreatedEv : CalranexProvEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.ProvEv
	{
		// This must equal CALRANEX_ADDR_CREATED_EV and the __Fields copy below.
		public const int ID = 1073750017;
		
		javax.telephony.Address getAddress();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073750017;
		}
	}
}
