namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A provider event that reports changed provider capabilities and which of them changed.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexProvEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexProviderCapabilityChangedEv.java")]
	public interface CalranexProviderCapabilityChangedEv : CalranexProvEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.ProvEv
	{
		// This must equal CALRANEX_PROVIDER_CAPABILITY_CHANGED_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073741846;
		
		CalranexProviderCapabilities getCapability();
		bool hasObserveAnyTerminalChanged();
		bool hasMonitorParkDNChanged();
		bool hasModifyCallingPartyChanged();
		bool hasMonitorCapabilityChanged();
		bool hasRecordingCapabilityChanged();
		bool hasIPv6CapabilityChanged();
		bool hasConnectedTransferConferenceCapabilityChanged();
		bool hasObserveTerminalsWithRollOverModeChanged();
		bool hasCanAutoPickupChanged();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073741846;
		}
	}
}
