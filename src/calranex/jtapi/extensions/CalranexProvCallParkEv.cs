namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A provider feature event that reports one step of a call park.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexProvFeatureEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexProvCallParkEv.java")]
	public interface CalranexProvCallParkEv : CalranexProvFeatureEv, CalranexProvEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.ProvEv
	{
		// This must equal CALRANEX_PROV_CALL_PARK_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073754113;
		
		string getParkingParty();
		string getParkedParty();
		string getParkDN();
		int getState();
		int getReason();
		int getintCallIDValue();
		string getParkingPartyPartition();
		string getParkedPartyPartition();
		string getParkPartyPartition();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073754113;
		}
	}
}
