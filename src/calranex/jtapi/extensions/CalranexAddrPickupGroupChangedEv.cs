/*
 * Address event that gives both the previous and the new CalranexPickupGroup, so a listener can
 * compare them without keeping its own record.
 */
namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// Java callers see CalranexAddrEv as the implemented interface.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexAddrEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexAddrPickupGroupChangedEv.java")]
	public interface CalranexAddrPickupGroupChangedEv : CalranexAddrEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.AddrEv
	{
		// This must equal CALRANEX_ADDR_PICKUP_GROUP_CHANGED_EV and the __Fields copy below.
		public const int ID = 1073750036;
		
		CalranexPickupGroup getOldPickupGroup();
		
		CalranexPickupGroup getNewPickupGroup();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073750036;
		}
	}
}
