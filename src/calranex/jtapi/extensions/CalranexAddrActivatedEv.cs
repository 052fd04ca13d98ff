namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// Listed for IKVM so that Java callers see this type as implementing CalranexProvEv. It is a
	/// provider-level event even though it carries an address.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexProvEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexAddrActivatedEv.java")]
	public interface CalranexAddrActivatedEv : CalranexProvEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.ProvEv
	{
		// This must equal CALRANEX_ADDR_ACTIVATED_EV in CalranexEventID and the copy in __Fields
		// below.
		public const int ID = 1073741842;
		
		javax.telephony.Address getAddress();
		
		// This holds a copy of the interface constants for .NET callers and is hidden from Java.
		// Both copies must change together.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073741842;
		}
	}
}
