/*
 * Plain data holders with public fields and no behaviour, carried inside the protocol messages.
 * ProviderOpenRequest sends a ProviderEventFilter, and ProviderGetCapabilitiesResponse returns a
 * ProviderCapabilitiesInfo. GetMonitorDNFetchResponse returns DNInfo arrays, CallGetInfoResponse
 * returns PartyDNInfo and UnicodeString values, and LineGetInfoResponse returns CtiCallHandle and
 * CtiForwardInfo arrays. Some structures nest others: PartyDNInfo holds SipUrl, DeviceConfigChange
 * holds DeviceConfigInfo, and DeviceConfigInfo_V2 holds RemoteDestinationInfo, which holds
 * UnicodeString. Fields keep their defaults (null, 0, false) until the code that fills a message
 * sets them.
 */
namespace com.calranex.cti.protocol
{
	/// <summary>A structure carried inside messages.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DNInfo : java.lang.Object
	{
		/// <summary>
		/// Name and partition travel together here. GetMonitorDNFetchResponse.dninfo is an array of
		/// these.
		/// </summary>
		public string name;
		public string partition;
	}

	/// <summary>A structure carried inside messages.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceInfo : java.lang.Object
	{
		public string altScript;
		public string devTypeName;
		public int deviceID;
		public int dndOption;
		public int ipAddressingMode;
		public bool isBIBEnabled;
		public bool isRestricted;
		public bool isVisitingDevice;
		public int locale;
		public string name;
		public int protocol;
		public int roleOverMode;
		public int supportsFeature;
		public int type;
	}

	/// <summary>A structure carried inside messages.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class PartyDNInfo : java.lang.Object
	{
		public int numberType;
		public string partition;
		/// <summary>
		/// Carries two SipUrl values, sipUrl and unModifiedsipUrl, where PartyDNInfo_V2 carries
		/// only sipUrl. Code that reads either one must allow for null.
		/// </summary>
		public SipUrl sipUrl;
		public SipUrl unModifiedsipUrl;
		public string voiceMailbox;
	}

	/// <summary>A structure carried inside messages.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class PartyDNInfo_V2 : java.lang.Object
	{
		public int numberType;
		public string partition;
		public SipUrl sipUrl;
		public string voiceMailbox;
	}

	/// <summary>A structure carried inside messages.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderEventFilter : java.lang.Object
	{
		/// <summary>
		/// Sent in ProviderOpenRequest.providerEventFilter. A filter built without setting a flag
		/// leaves that flag false.
		/// </summary>
		public bool deviceConfigChangeNotify;
		public bool deviceEMLoginStatusChangeNotify;
		public bool deviceRegistered;
		public bool deviceUnregistered;
		public bool directoryChangeNotify;
	}

	/// <summary>A structure carried inside messages.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class UnicodeString : java.lang.Object
	{
		/// <summary>
		/// Wraps one string. CallGetInfoResponse's unicode name fields,
		/// DeviceRegistrationInfo.unicodeLoginUserID and
		/// RemoteDestinationInfo.remoteDestinationName all hold it, so each such field can be null
		/// apart from the string inside it.
		/// </summary>
		public string unicodedisplayName;
	}

	/// <summary>A structure carried inside messages.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceInfoDynamic : java.lang.Object
	{
		/// <summary>
		/// Holds a subset of the kinds of values that DeviceInfo keeps in one object, such as
		/// altScript and locale. DeviceInfoStatic holds others, such as the device id and protocol.
		/// </summary>
		public bool BIBEnabled;
		public int ConfiguredIpAddrMode;
		public int DNDOption;
		public string altScript;
		public bool deviceRestricted;
		public int locale;
		public int outboundCallRollOverMode;
	}

	/// <summary>A structure carried inside messages.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceInfoStatic : java.lang.Object
	{
		public int deviceId;
		public int deviceType;
		public string deviceTypeName;
		public int protocol;
		public int specialDeviceCapabilities;
		public bool visitingDevice;
	}

	/// <summary>A structure carried inside messages.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceRegistrationInfo : java.lang.Object
	{
		public int CtiControllable;
		public int activeIpAddrMode;
		public int deviceAppPolicy;
		public int deviceUserPolicy;
		public int encodingType;
		/// <summary>
		/// The IPv4 address is held as an int and the IPv6 address as a byte array. Either may be
		/// unset, depending on what the message carried.
		/// </summary>
		public int ipV4Addr;
		public byte[] ipV6Addr;
		public int mediaTermination;
		public UnicodeString unicodeLoginUserID;
	}

	/// <summary>A structure carried inside messages.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class SipUrl : java.lang.Object
	{
		public string host;
		public int port;
		/// <summary>
		/// Read and written under this exact spelling.
		/// </summary>
		public int transportTye;
		public int urlType;
		public string user;
	}

	/// <summary>A structure carried inside messages.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class PartyInfo : java.lang.Object
	{
		public string partition;
		public string partyDN;
	}

	/// <summary>A structure carried inside messages.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class RedirectPartyInfo : java.lang.Object
	{
		public string lastRedirectingNumber;
		public string lastRedirectingPartition;
		public string originalPartition;
	}

	/// <summary>A structure carried inside messages.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class RemoteDestinationInfo : java.lang.Object
	{
		public UnicodeString remoteDestinationName;
		public string remoteDestinationNumber;
		public bool isActiveRD;
	}

	/// <summary>A structure carried inside messages.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderCapabilitiesInfo : java.lang.Object
	{
		public bool controlAnyDevice;
		public bool modifyCallingParty;
		public bool monitorParkDN;
		public bool allowCallRecording;
		public bool allowCallMonitoring;
		public bool canSupportIPv6;
		public bool canAutoPickup;
		/// <summary>
		/// An int mask sent next to the individual capability flags.
		/// </summary>
		public int providerCapabilityMask;
	}

	/// <summary>A structure carried inside messages.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceConfigInfo_V2 : java.lang.Object
	{
		public int deviceConfigChangeBitMap;
		/// <summary>
		/// An array that may be null or empty.
		/// </summary>
		public RemoteDestinationInfo[] remoteDestinationsInfo;
		public bool isMyAppLastToSetActiveRD;
	}

	/// <summary>A structure carried inside messages.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CtiCallHandle : java.lang.Object
	{
		/// <summary>
		/// A call leg is identified by this pair. It matches the callCallManagerID and callLegID
		/// arguments that CallRequest subclasses such as CallCloseRequest pass on.
		/// LineGetInfoResponse.calls is an array of these.
		/// </summary>
		public int callManagerID;
		public int callLegID;
	}

	/// <summary>A structure carried inside messages.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CtiForwardInfo : java.lang.Object
	{
		/// <summary>
		/// One entry of LineGetInfoResponse.fwdInfo. A destination is given by number and partition
		/// together, as with DNInfo.
		/// </summary>
		public int fwdType;
		public string fwdDestination;
		public string fwdPartition;
	}

	/// <summary>A structure carried inside messages.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceConfigChange : java.lang.Object
	{
		public string deviceName;
		/// <summary>
		/// Pairs a device name with its changed configuration. The nested object may be null.
		/// </summary>
		public DeviceConfigInfo deviceConfigInfo;
	}

	/// <summary>A structure carried inside messages.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceConfigInfo : java.lang.Object
	{
		public int ipAddressingMode;
	}

	/// <summary>A structure carried inside messages.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LineInfo : java.lang.Object
	{
		public string name;
		public string partition;
		public int instance;
		public string displayName;
		public string unicodeDisplayName;
		public string asciiLabel;
		public string unicodeLabel;
		public string voiceMailPilot;
		public int maxCalls;
		public int busyTrigger;
		public int autoAnswerStatus;
		public int recordingConfig;
		/// <summary>
		/// The same number and partition pair that the pickup notification register and unregister
		/// requests send.
		/// </summary>
		public string pickupGroupNumber;
		public string pickupGroupPartition;
		/// <summary>
		/// The intercom target fields below belong with this flag.
		/// </summary>
		public bool isIntercom;
		public string intercomTargetNumber;
		public string intercomTargetAsciiLabel;
		public string intercomTargetUnicodeLabel;
		public bool isRestricted;
	}
}
