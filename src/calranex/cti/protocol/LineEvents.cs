namespace com.calranex.cti.protocol
{
	/// <summary>An event on one line.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class NewCallEvent : LineEvent
	{
		public bool bIsRolloverCall;
		public bool bPrivacy;
		public bool bRemoteInUse;
		public bool callPresentable;
		public string calledParty;
		public PartyDNInfo calledPartyDNInfo;
		public string calledPartyName;
		public bool calledPartyNamePi;
		public bool calledPartyPi;
		public string callingParty;
		public PartyDNInfo callingPartyDNInfo;
		public string callingPartyDeviceName;
		public int callingPartyIpAddr;
		public byte[] callingPartyIpAddr_v6;
		public int callingPartyIpAddressingMode;
		public string callingPartyName;
		public bool callingPartyNamePi;
		public bool callingPartyPi;
		public int cdpnPatternUsage;
		public string cgpnHuntMemberDN;
		public string cgpnHuntMemberPartition;
		public int cgpnPatternUsage;
		public string deviceName;
		public string farEndLineIdDN;
		public string farEndLineIdPartition;
		public int farEndpointCallManagerID;
		public int farEndpointType;
		public int featurePriority;
		public string globalizedCallingParty;
		public string lastRedirectingParty;
		public PartyDNInfo lastRedirectingPartyDNInfo;
		public string lastRedirectingPartyName;
		public bool lastRedirectingPartyNamePi;
		public bool lastRedirectingPartyPi;
		public string mediaDeviceName;
		public int mediaResourceId;
		public int origin;
		public string originalCalledParty;
		public PartyDNInfo originalCalledPartyDNInfo;
		public bool originalCalledPartyNamePi;
		public bool originalCalledPartyPi;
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
		public string uniqueProtocolCallReference;
		public int callCallManagerID;
		public int callLegID;
		public int state;
		public int globalCallManagerID;
		public int globalCallID;
		public byte[] userData;
		public int auxData;
	}

	/// <summary>An event on one line.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ExistingCallEvent : LineEvent
	{
		public bool bPrivacy;
		public bool bRemoteInUse;
		public bool callPresentable;
		public int callSelectStatus;
		public string calledParty;
		public PartyDNInfo calledPartyDNInfo;
		public string calledPartyName;
		public bool calledPartyNamePi;
		public bool calledPartyPi;
		public string callingParty;
		public PartyDNInfo callingPartyDNInfo;
		public string callingPartyDeviceName;
		public int callingPartyIpAddr;
		public byte[] callingPartyIpAddr_v6;
		public int callingPartyIpAddressingMode;
		public string callingPartyName;
		public bool callingPartyNamePi;
		public bool callingPartyPi;
		public string cdpnHuntMemberDN;
		public string cdpnHuntMemberPartition;
		public int cdpnPatternUsage;
		public string cgpnHuntMemberDN;
		public string cgpnHuntMemberPartition;
		public int cgpnPatternUsage;
		public bool consultSetupbyRollover;
		public string deviceName;
		public string farEndLineIdDN;
		public string farEndLineIdPartition;
		public int featurePriority;
		public string globalizedCallingParty;
		public string lastRedirectingParty;
		public PartyDNInfo lastRedirectingPartyDNInfo;
		public string lastRedirectingPartyName;
		public bool lastRedirectingPartyNamePi;
		public bool lastRedirectingPartyPi;
		public int origin;
		public string originalCalledParty;
		public PartyDNInfo originalCalledPartyDNInfo;
		public string originalCalledPartyName;
		public bool originalCalledPartyNamePi;
		public bool originalCalledPartyPi;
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
		public string uniqueProtocolCallReference;
		public int state;
		public int globalCallManagerID;
		public int globalCallID;
		public int callCallManagerID;
		public int callLegID;
	}

	/// <summary>An event on one line.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LineHuntCallStatusEvent : LineEvent
	{
		public int huntCallDisposition;
		public string reRouteDn;
		public string reRoutePartition;
	}

	/// <summary>An event on one call leg of a line.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallStateChangedEvent_V2 : CallEvent
	{
		public bool bCallClearedByHuntList;
		public bool bIsConsultSetupByRollover;
		public bool bRemoteInUse;
		public string cdpnHuntMemberDN;
		public string cdpnHuntMemberPartition;
		public string cgpnHuntMemberDN;
		public string cgpnHuntMemberPartition;
		public string fwdDestinationAddress;
		public PartyDNInfo_V2 fwdDestinationPartyDNInfo;
		public int overallCallSecurityStatus;
		public int reason;
		public int state;
	}

	/// <summary>An event on one call leg of a line.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallPartyInfoChangedEvent : CallEvent
	{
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
		public string cdpnHuntMemberDN;
		public string cdpnHuntMemberPartition;
		public int cdpnPatternUsage;
		public string cgpnHuntMemberDN;
		public string cgpnHuntMemberPartition;
		public int cgpnPatternUsage;
		public string currentCalledPartyDeviceName;
		public string currentCallingPartyDeviceName;
		public string farEndLineIdDN;
		public string farEndLineIdPartition;
		public int farEndPointType;
		public string globalizedCallingParty;
		public string lastRedirectingParty;
		public PartyDNInfo lastRedirectingPartyDNInfo;
		public string lastRedirectingPartyName;
		public bool lastRedirectingPartyNamePi;
		public bool lastRedirectingPartyPi;
		public string originalCalledParty;
		public PartyDNInfo originalCalledPartyDNInfo;
		public string originalCalledPartyName;
		public bool originalCalledPartyNamePi;
		public bool originalCalledPartyPi;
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

	/// <summary>An event on one call leg of a line.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallPrivacyChangedEvent : CallEvent
	{
		public bool bPrivacy;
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
		public string globalizedCallingParty;
		public int reason;
		public string unModifiedCalledParty;
		public string unModifiedCallingParty;
		public int unicodeCalledPartyLocale;
		public int unicodeCallingPartyLocale;
	}

	/// <summary>An event on one call leg of a line.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallSelectChangedEvent : CallEvent
	{
		public bool bPrivacy;
		public int callSelectStatus;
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
		public string globalizedCallingParty;
		public int reason;
		public string unModifiedCalledParty;
		public string unModifiedCallingParty;
		public int unicodeCalledPartyLocale;
		public int unicodeCallingPartyLocale;
	}

	/// <summary>An event on one call leg of a line.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallPresentEvent : CallEvent
	{
		public bool bPresentable;
	}

	/// <summary>An event on one call leg of a line.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class GlobalCallHandleChangedEvent : CallEvent
	{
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
		public string globalizedCallingParty;
		public string lastRedirectingParty;
		public PartyDNInfo lastRedirectingPartyDNInfo;
		public string lastRedirectingPartyName;
		public bool lastRedirectingPartyNamePi;
		public bool lastRedirectingPartyPi;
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
		public string uniqueProtocolCallReference;
		public int globalCallManagerID;
		public int globalCallID;
	}

	/// <summary>
	/// A transfer begins on the line: its transaction, its controller and the two calls it joins
	/// (the final call, which survives, and the other call), each with its type (0 a plain call,
	/// 1 a conference) and the controller's leg on it.
	/// </summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LineTransferStartedEvent : LineEvent
	{
		public int transactionID;
		public string controllerDN;
		public string controllerPartition;
		public string controllerName;
		public string controllerDeviceName;
		public bool bRemoteInUse;
		public int finalGlobalCallManagerID;
		public int finalGlobalCallID;
		public int finalCallType;
		public int finalCallCallManagerID;
		public int finalCallLegID;
		public int otherGlobalCallManagerID;
		public int otherGlobalCallID;
		public int otherCallType;
		public int otherCallCallManagerID;
		public int otherCallLegID;
	}

	/// <summary>The transfer of the transaction has ended on the line, done or not; the line's calls it left idle.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LineTransferEndedEvent : LineEvent
	{
		public int transactionID;
		public bool bSuccess;
		public bool bRemoteInUse;
		public CtiCallHandle[] idleCalls;
	}

	/// <summary>
	/// A conference begins on the line: its transaction, its controller, the requestor who asked
	/// for it (with the requestor's number information), the final call that survives and the
	/// other calls that join it, each with its type (0 a plain call, 1 a conference).
	/// </summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LineConferenceStartedEvent : LineEvent
	{
		public int transactionID;
		public string controllerDN;
		public string controllerPartition;
		public string controllerName;
		public string controllerDeviceName;
		public string requestorDN;
		public string requestorName;
		public string requestorDeviceName;
		public PartyDNInfo requestorDNInfo;
		public bool bRemoteInUse;
		public int finalGlobalCallManagerID;
		public int finalGlobalCallID;
		public int finalCallType;
		public int[] otherGlobalCallManagerIDs;
		public int[] otherGlobalCallIDs;
		public int[] otherCallTypes;
	}

	/// <summary>The conference of the transaction has ended on the line, done or not; the line's calls it left idle.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LineConferenceEndedEvent : LineEvent
	{
		public int transactionID;
		public bool bSuccess;
		public bool bRemoteInUse;
		public CtiCallHandle[] idleCalls;
	}

	/// <summary>Recording of the call leg has started.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallRecordingStartedEvent : CallEvent
	{
	}

	/// <summary>Recording of the call leg has ended, for the cause and reason given.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallRecordingEndedEvent : CallEvent
	{
		public int cause;
		public int reason;
	}

	/// <summary>Another line has started to monitor the call leg, in the monitor type given.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallMonitoringStartedEvent : CallEvent
	{
		public int monitorType;
		public int transactionID;
	}

	/// <summary>The monitoring of the call leg has ended, for the cause given.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallMonitoringEndedEvent : CallEvent
	{
		public int monitorType;
		public int eventCause;
		public int cause;
		public int transactionID;
	}

	/// <summary>
	/// The party that monitors (type 1; 4 coaching), is monitored from (2; 5 coached) or records
	/// (3) the call leg: its number, partition, device and call leg, whether it was there before
	/// the leg was observed, the transaction, the tone direction and the recording type.
	/// </summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallAttributeInfoEvent : CallEvent
	{
		public int callAttributeType;
		public string number;
		public string partition;
		public string deviceName;
		public int callID;
		public bool existing;
		public int transactionID;
		public int toneDirection;
		public int callRecordingType;
	}
}
