namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// Listed under CalranexRestrictedEv, so handlers for restricted events receive it as well as
	/// provider ones.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexRestrictedEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexAddrRestrictedEv.java")]
	public interface CalranexAddrRestrictedEv : CalranexRestrictedEv, CalranexProvEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.ProvEv
	{
		// This must equal CALRANEX_ADDR_RESTRICTED_EV and the __Fields copy below.
		public const int ID = 1073741840;
		
		javax.telephony.Address getAddress();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073741840;
		}
	}
}
