namespace com.calranex.cti.protocol
{
	/// <summary>The answer to the request of the same sequence number.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderOpenResponse : Response
	{
		public int clientHeartbeat;
		public bool fipsCompliant;
		public int providerId;
		public int serverHeartbeat;
	}

	/// <summary>The answer to the request of the same sequence number.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderGetCapabilitiesResponse : Response
	{
		public ProviderCapabilitiesInfo providerCapabilitiesInfo;
	}

	/// <summary>The answer to the request of the same sequence number.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderGetAllDevicesAndLinesResponse : Response
	{
	}

	/// <summary>The answer to the request of the same sequence number.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderGetSingleDeviceAndLinesResponse : Response
	{
	}

	/// <summary>The answer to the request of the same sequence number.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderGetMonitorDNInfoResponse : Response
	{
		public int monitorDNenumerationHandle;
	}

	/// <summary>The answer to the request of the same sequence number.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class GetMonitorDNFetchResponse : Response
	{
		public DNInfo[] dninfo;
		public bool more;
	}

	/// <summary>The answer to the request of the same sequence number.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class GetMonitorDNCloseResponse : Response
	{
	}

	/// <summary>The answer to the request of the same sequence number.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderPickupNotificationRegisterResponse : Response
	{
	}

	/// <summary>The answer to the request of the same sequence number.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderDeviceAcquireResponse : Response
	{
	}

	/// <summary>The answer to the request of the same sequence number.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderDeviceDeAcquireResponse : Response
	{
	}

	/// <summary>The answer to the request of the same sequence number.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallGetInfoResponse : Response
	{
		public int activeTone;
		public bool bPrivacy;
		public bool bRemoteInUse;
		public string calledParty;
		public PartyDNInfo calledPartyDNInfo;
		public string calledPartyName;
		public bool calledPartyNamePi;
		public bool calledPartyPi;
		public string callingParty;
		public PartyDNInfo callingPartyDNInfo;
		public string callingPartyName;
		public bool callingPartyNamePi;
		public bool callingPartyPi;
		public string deviceName;
		public string globalizedCallingParty;
		public string lastRedirectingParty;
		public PartyDNInfo lastRedirectingPartyDNInfo;
		public string lastRedirectingPartyName;
		public bool lastRedirectingPartyNamePi;
		public bool lastRedirectingPartyPi;
		public int origin;
		public PartyDNInfo originalCalledPartyDNInfo;
		public bool originalCalledPartyNamePi;
		public bool originalCalledPartyPi;
		public string originalParty;
		public string originalPartyName;
		public int reason;
		public string unModifiedCalledParty;
		public string unModifiedCallingParty;
		public string unModifiedLastRedirectingParty;
		public string unModifiedOriginalCalledParty;
		public int unicodeCalledPartyLocale;
		public UnicodeString unicodeCalledPartyName;
		public int unicodeCallingPartyLocale;
		public UnicodeString unicodeCallingPartyName;
		public int unicodeLastRedirectingPartyLocale;
		public int unicodeOriginalCalledPartyLocale;
		public UnicodeString unicodeOriginalCalledPartyName;
		public UnicodeString unicodelastRedirectingPartyName;
	}

	/// <summary>The answer to the request of the same sequence number.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LineGetInfoResponse : Response
	{
		public CtiCallHandle[] calls;
		public bool canBlindTransfer;
		public bool canConference;
		public bool canForward;
		public bool canHold;
		public bool canPark;
		public bool canTransfer;
		public string deviceName;
		public CtiForwardInfo[] fwdInfo;
		public string lineDir;
		public string linePartition;
		public int maxActiveCalls;
		public int maxCallsOnHold;
		public int maxHoldPending;
		public int messageWaitingLampMode;
		public int numActiveCalls;
		public int numCallsOnHold;
		public int numHoldPending;
		public int numParkedCalls;
	}

	/// <summary>The answer to the request of the same sequence number.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderPickupNotificationUnregisterResponse : Response
	{
	}

	/// <summary>The answer to the request of the same sequence number.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderFeatureRegisterResponse : Response
	{
	}
}
