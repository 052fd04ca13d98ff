namespace com.calranex.cti.protocol
{
	/// <summary>An event about the provider as a whole.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceLineInfoEvent : ProviderEvent
	{
		public int controlModeBitMap;
		public DeviceInfoDynamic deviceInfoDynamic;
		public DeviceInfoStatic deviceInfoStatic;
		public string deviceName;
		public DeviceRegistrationInfo deviceRegistrationInfo;
		public int deviceRegistrationStatus;
		public int eventContent;
		public int eventStatusCode;
		public LineInfo[] lineInfo;
		public bool moreLines;
		public RemoteDestinationInfo[] remoteDestinationsInfo;
	}

	/// <summary>An event about the provider as a whole.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceRegisteredEvent : ProviderEvent
	{
		public int ctiControl;
		public DeviceInfo deviceInfo;
		public UnicodeString loginUserID;
		public int reason;
		public int registrationType;
		public int unicodeEnabled;
	}

	/// <summary>An event about the provider as a whole.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceRegisteredEventWithLineInfo : ProviderEvent
	{
		public int controlModeBitMap;
		public DeviceInfoDynamic deviceInfoDynamic;
		public string deviceName;
		public DeviceRegistrationInfo deviceRegistrationInfo;
		public int eventContent;
		public LineInfo[] lineInfo;
		public bool moreLines;
		public int protocol;
		public int registerReason;
		public RemoteDestinationInfo[] remoteDestinationsInfo;
	}

	/// <summary>An event about the provider as a whole.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceUnregisteredEvent : ProviderEvent
	{
		public DeviceInfo deviceInfo;
		public int reason;
		public UnicodeString loginUserID;
	}

	/// <summary>An event about the provider as a whole.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderCallPickupAlertEvent : ProviderEvent
	{
		public string calledParty;
		public PartyDNInfo calledPartyDNInfo;
		public int calledPartyLocale;
		public string calledPartyName;
		public bool calledPartyNamePi;
		public bool calledPartyPi;
		public UnicodeString calledPartyUnicodeDisplayName;
		public string callingParty;
		public PartyDNInfo callingPartyDNInfo;
		public int callingPartyLocale;
		public string callingPartyName;
		public bool callingPartyNamePi;
		public bool callingPartyPi;
		public UnicodeString callingPartyUnicodeDisplayName;
		public int farEndpointType;
		public int globalCallID;
		public int globalCallManagerID;
		public string pickupGroupNumber;
		public string pickupGroupPartition;
		public string unmodifiedCalledParty;
		public string unmodifiedCallingParty;
	}

	/// <summary>An event about the provider as a whole.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderClosedEvent : ProviderEvent
	{
		public int reason;
	}

	/// <summary>An event about the provider as a whole.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderDeviceConfigurationChangedEvent : ProviderEvent
	{
		public DeviceConfigChange[] deviceConfigChange;
	}

	/// <summary>An event about the provider as a whole.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderDeviceConfigurationChangedEvent_V2 : ProviderEvent
	{
		public DeviceConfigInfo_V2 deviceConfigInfo_V2;
		public string deviceName;
	}

	/// <summary>An event about the provider as a whole.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderDeviceDeAcquiredEvent : ProviderEvent
	{
		public string deviceName;
		public int reason;
	}

	/// <summary>An event about the provider as a whole.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderDeviceEMLoginStatusChangedEvent : ProviderEvent
	{
		public string deviceName;
		public int EMStatus;
	}

	/// <summary>An event about the provider as a whole.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderDeviceIPAddressChangedEvent : ProviderEvent
	{
		public int activeIPAddrMode;
		public string deviceName;
		public int ipV4Addr;
		public byte[] ipV6Addr;
	}

	/// <summary>An event about the provider as a whole.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderDeviceLineAssociatedInfoEvent : ProviderEvent
	{
		public string deviceName;
		public string lineDPartition;
		public string lineDn;
		public string voiceMailPilot;
	}

	/// <summary>An event about the provider as a whole.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderFeatureActivatedEvent : ProviderEvent
	{
		public PartyInfo calledPartyInfo;
		public PartyInfo callingPartyInfo;
		public string deviceName;
		public string dialedDigits;
		public int featureID;
		public string globalizedCallingParty;
		public RedirectPartyInfo redirectPartyInfo;
	}

	/// <summary>An event about the provider as a whole.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderFeatureActivationUnRegisteredEvent : ProviderEvent
	{
		public int featureID;
		public int reason;
	}

	/// <summary>An event about the provider as a whole.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderPickupNotificationRegistrationClosedEvent : ProviderEvent
	{
		public string pickupGroupNumber;
		public string pickupGroupPartition;
		public int reason;
	}

	/// <summary>An event about the provider as a whole.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderUserChangedEvent : ProviderEvent
	{
		public int deviceControlFlagBitMask;
		public DeviceInfo deviceInfo;
		public ProviderCapabilitiesInfo providerCapabilitiesInfo;
		public int typeOfNotification;
	}

	/// <summary>An event about the provider as a whole.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderOpenCompletedEvent : ProviderEvent
	{
		public int reason;
		public int providerId;
		public int totalControllableDevices;
		public int precedenceValue;
		public int daysUntilPasswordExpiry;
		public string failureDescription;
		public string providerInfoString;
		public UnicodeString loginUserName;
		public bool bMonitorCallParkDNs;
	}

	/// <summary>An event about the provider as a whole.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderGetAllDevicesAndLinesCompletedEvent : ProviderEvent
	{
		public int requestId;
		public int result;
	}

	/// <summary>An event about the provider as a whole.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderGetSingleDeviceAndLinesCompletedEvent : ProviderEvent
	{
	}

	/// <summary>An event about the provider as a whole.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderCallParkDNChangedEvent : ProviderEvent
	{
	}

	/// <summary>An event about the provider as a whole.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderOutOfServiceEvent : ProviderEvent
	{
	}
}
