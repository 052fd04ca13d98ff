namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A provider event that reports the days until the password expires.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexProvEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexProvAuthenticationInfoEv.java")]
	public interface CalranexProvAuthenticationInfoEv : CalranexProvEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.ProvEv
	{
		// This must equal CALRANEX_PROV_AUTHENTICATION_INFO_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073754134;
		
		int getDaysUntilPasswordExpiry();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073754134;
		}
	}
}
