namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A provider event that reports the end of pickup notification for a group, and why.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexProvEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexProvPickupNotificationRegistrationClosedEv.java")]
	public interface CalranexProvPickupNotificationRegistrationClosedEv : CalranexProvEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.ProvEv
	{
		// This must equal CALRANEX_PROV_PICKUP_NOTIFICATION_REGISTRATION_CLOSED_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073754132;
		
		CalranexPickupGroup getPickupGroup();
		int getReason();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073754132;
		}
	}
}
