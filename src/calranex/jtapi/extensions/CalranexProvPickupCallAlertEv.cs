namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A provider event that alerts a pickup group to a call, with both parties.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexProvEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexProvPickupCallAlertEv.java")]
	public interface CalranexProvPickupCallAlertEv : CalranexProvEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.ProvEv
	{
		// This must equal CALRANEX_PROV_PICKUP_CALL_ALERT_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073754131;
		
		CalranexCallID getCalranexCallID();
		CalranexPickupGroup getPickupGroup();
		CalranexPartyInfo getCalledPartyInfo();
		CalranexPartyInfo getCallingPartyInfo();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073754131;
		}
	}
}
