/*
 * Keeps one mutable record of a call's party numbers, display names, presentation flags, locales,
 * directory-number details, IP addresses and hunt-list data, and exposes it through getters for
 * the client call-info interface. One of three constructors seeds it from a protocol message: a
 * get-info response, a new-call event or an existing-call event. Later update methods overwrite
 * only the fields their event carries, so each getter returns whatever the most recent writer of
 * that field stored. When a writer takes the raw PartyDNInfo records, it rebuilds CCNPartyDnInfo
 * copies from them, and the DN getters return those copies. Several writers end by calling
 * updatePrefixCode, which reads the display names and so has to run after those names are
 * assigned.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.calranex.cti.protocol;
using com.calranex.cti.util;
using java.lang;
using java.net;

namespace com.calranex.cti.client.implementation
{
	/// <summary>
	/// Implements the client call-info interface. Every data field is public except prefixCode,
	/// parkNumberPrefix and traceModule, so code outside the class can read or write the state
	/// directly as well as through the methods below.
	/// </summary>
	[SourceFile("CTQF")]
	[Implements(new string[] { "com.calranex.cti.client.ICCNCallInfo" })]
	public class CallInfo : java.lang.Object, ICCNCallInfo
	{
		// Holds the call handle from the constructor or from the latest update method that takes
		// an ICCNCall: updateCallInfo for state-changed or global-handle events, and
		// updatePartyInfo. getCall returns it.
		public ICCNCall call;

		// Only the three constructors set this field, so it never changes after construction.
		public string deviceName;

		// The new-call, existing-call and party-changed paths fill this from the event's
		// originalCalledParty member. The get-info response and global-handle event supply a
		// member named originalParty.
		public string originalParty;

		public string originalPartyName;

		public string callingParty;

		public string callingPartyName;

		public string calledParty;

		public string calledPartyName;

		public string lastRedirectingParty;

		public string lastRedirectingPartyName;

		public string callingPartyDeviceName;

		// Every update method except updateCallInfo(CallPresentEvent) and updateHuntCallStatus
		// overwrites this, so it follows the latest of those events.
		public int reason;

		// Only the constructors set this, and no update method changes it later.
		public int origin;

		// Only the get-info response constructor sets this. Objects built from new-call or
		// existing-call events keep 0.
		public int activeTone;

		public bool bPrivacy;

		public bool bRemoteInUse;

		// Most writers read this from the call handle's getCallSelectStatus. The existing-call
		// constructor and updateCallInfo(CallSelectChangedEvent) take it from the event instead.
		public int callSelectStatus;

		public string unModifiedCallingParty;

		public string unModifiedCalledParty;

		public string unModifiedOriginalCalledParty;

		public string unModifiedLastRedirectingParty;

		public bool callingPartyPi;

		public bool callingPartyNamePi;

		public bool calledPartyPi;

		public bool calledPartyNamePi;

		public bool originalCalledPartyPi;

		public bool originalCalledPartyNamePi;

		public bool lastRedirectingPartyPi;

		public bool lastRedirectingPartyNamePi;

		// Only updatePrefixCode writes this. It stays null on an object built from a get-info
		// response until a global-handle or party-changed event triggers that method.
		private string prefixCode;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string parkNumberPrefix = "Park Number:(";

		// Each writer copies the unicodedisplayName member of the event's Unicode name record. It
		// dereferences that record, so the record has to be present in the event.
		public string unicodeUnModifiedCallingPartyName;

		public string unicodeUnModifiedCalledPartyName;

		public string unicodeUnModifiedOriginalCalledPartyName;

		public string unicodeUnModifiedlastRedirectingPartyName;

		// Locale values are copied as plain integers from the same events that carry the Unicode
		// names. The privacy and select events update only the calling and called locales.
		public int unicodeCallingPartyLocale;

		public int unicodeCalledPartyLocale;

		public int unicodeOriginalCalledPartyLocale;

		public int unicodeLastRedirectingPartyLocale;

		// These are the raw protocol DN records. The getters never return them; they return the
		// CCNPartyDnInfo copies built from them.
		public PartyDNInfo callingPartyDNInfo;

		public PartyDNInfo calledPartyDNInfo;

		public PartyDNInfo originalCalledPartyDNInfo;

		public PartyDNInfo lastRedirectingPartyDNInfo;

		// These copies are built by the three constructors, by
		// updateCallInfo(GlobalCallHandleChangedEvent) and by updatePartyInfo. They are null only
		// until the first build.
		public CCNPartyDnInfo ccnCallingPartyDnInfo = null;

		public CCNPartyDnInfo ccnCalledPartyDnInfo = null;

		public CCNPartyDnInfo ccnOriginalCalledPartyDnInfo = null;

		public CCNPartyDnInfo ccnLastRedirectingPartyDnInfo = null;

		// Only updateCallInfo(CallStateChangedEvent_V2) sets this. It stays null before the first
		// such event.
		public PartyDNInfo_V2 fwdDestinationPartyDNInfo;

		// Rebuilt on each state-changed event and returned by getfwdDestinationPartyDnInfo. It is
		// null until the first such event.
		public CCNPartyDnInfo ccnfwdDestinationPartyDNInfo = null;

		// Only the new-call and existing-call constructors set this, and only for addressing mode
		// 0 or 2. It stays null for other modes or when the address conversion throws.
		public InetAddress callingPartyIpAddr;

		public string farEndLineIdDN;

		public string farEndLineIdPartition;

		// Set by the new-call and existing-call constructors, then replaced by
		// updateCallInfo(CallPresentEvent).
		public bool callPresentable;

		// Only the new-call and existing-call constructors set this.
		public int featurePriority;

		public string globalizedCallingParty;

		// Set only for addressing mode 1 or 2 in the new-call and existing-call constructors.
		// Otherwise it stays null.
		public InetAddress callingPartyIpAddr_v6;

		// Taken from the event's uniqueProtocolCallReference by the new-call and existing-call
		// constructors and by the global-handle update.
		public string uniqueID;

		// Filled from the existing-call event's consultSetupbyRollover and from the state-changed
		// event's bIsConsultSetupByRollover. consultSetupbyRollover() returns it.
		public bool ug;

		// Filled only from the new-call event's bIsRolloverCall. isRolloverCall() returns it.
		public bool uh;

		// The calling-side hunt member fields are written by the new-call and existing-call
		// constructors, updatePartyInfo and the state-changed update.
		public string cgpnHuntMemberDN;

		public string cgpnHuntMemberPartition;

		// The called-side hunt member fields are written by the existing-call constructor,
		// updatePartyInfo and the state-changed update. The new-call constructor leaves them null.
		public string cdpnHuntMemberDN;

		public string cdpnHuntMemberPartition;

		// Both pattern-usage values come from the new-call or existing-call event, or from the
		// party-changed event.
		public int cgpnPatternUsage;

		public int cdpnPatternUsage;

		// The reroute DN and partition are written only by updateHuntCallStatus, so they stay null
		// until a hunt-status event arrives.
		public string routedDn;

		public string routedPartition;

		// Stays false until a state-changed event supplies the hunt-list cleared flag.
		public bool bCallClearedByHuntList = false;

		// Starts at -1 and keeps that value until updateHuntCallStatus receives a non-null event.
		public int huntListCallDispositionType = -1;

		// Written by the new-call constructor and updatePartyInfo. The existing-call constructor
		// leaves it at 0.
		public int farEndpointType;

		// Only the new-call constructor sets this.
		public int farEndpointCallManagerID;

		// The media device name and resource id come only from the new-call event.
		public string mediaDeviceName;

		public int mediaResourceId;

		// This field and overallCallSecurityStatus below are written only by the state-changed
		// update.
		public string fwdDestinationAddress;

		public int overallCallSecurityStatus;

		// The current calling and called device names are written only by updatePartyInfo.
		public string currentCallingPartyDeviceName;

		public string currentCalledPartyDeviceName;

		// Only the new-call and existing-call constructors set this. Their address-conversion
		// catch blocks use it to decide whether to log.
		internal CTITraceModule traceModule;

		// Builds the record from a get-info response. It is the only writer of activeTone. It
		// leaves the IP addresses, prefixCode, traceModule, far-end and hunt fields at their
		// defaults. The four raw DN records and both of their SIP URLs must be non-null, or the
		// copy steps at the end throw before construction completes.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CallInfo(CallGetInfoResponse cgir, ICCNCall iccnc)
		{
			this.call = iccnc;
			deviceName = cgir.deviceName;
			originalParty = cgir.originalParty;
			originalPartyName = cgir.originalPartyName;
			callingParty = cgir.callingParty;
			callingPartyName = cgir.callingPartyName;
			calledParty = cgir.calledParty;
			calledPartyName = cgir.calledPartyName;
			lastRedirectingParty = cgir.lastRedirectingParty;
			lastRedirectingPartyName = cgir.lastRedirectingPartyName;
			reason = cgir.reason;
			origin = cgir.origin;
			activeTone = cgir.activeTone;
			bPrivacy = cgir.bPrivacy;
			bRemoteInUse = cgir.bRemoteInUse;
			// The select status comes from the call handle rather than the response, so it
			// reflects the handle at the moment of construction.
			callSelectStatus = iccnc.getCallSelectStatus();
			unModifiedCallingParty = cgir.unModifiedCallingParty;
			unModifiedCalledParty = cgir.unModifiedCalledParty;
			unModifiedOriginalCalledParty = cgir.unModifiedOriginalCalledParty;
			unModifiedLastRedirectingParty = cgir.unModifiedLastRedirectingParty;
			callingPartyPi = cgir.callingPartyPi;
			callingPartyNamePi = cgir.callingPartyNamePi;
			calledPartyPi = cgir.calledPartyPi;
			calledPartyNamePi = cgir.calledPartyNamePi;
			originalCalledPartyPi = cgir.originalCalledPartyPi;
			originalCalledPartyNamePi = cgir.originalCalledPartyNamePi;
			lastRedirectingPartyPi = cgir.lastRedirectingPartyPi;
			lastRedirectingPartyNamePi = cgir.lastRedirectingPartyNamePi;
			// A response without one of these Unicode name records throws NullReferenceException
			// here.
			unicodeUnModifiedCallingPartyName = cgir.unicodeCallingPartyName.unicodedisplayName;
			unicodeUnModifiedCalledPartyName = cgir.unicodeCalledPartyName.unicodedisplayName;
			unicodeUnModifiedlastRedirectingPartyName = cgir.unicodelastRedirectingPartyName.unicodedisplayName;
			unicodeUnModifiedOriginalCalledPartyName = cgir.unicodeOriginalCalledPartyName.unicodedisplayName;
			unicodeCalledPartyLocale = cgir.unicodeCalledPartyLocale;
			unicodeCallingPartyLocale = cgir.unicodeCallingPartyLocale;
			unicodeLastRedirectingPartyLocale = cgir.unicodeLastRedirectingPartyLocale;
			unicodeOriginalCalledPartyLocale = cgir.unicodeOriginalCalledPartyLocale;
			callingPartyDNInfo = cgir.callingPartyDNInfo;
			calledPartyDNInfo = cgir.calledPartyDNInfo;
			originalCalledPartyDNInfo = cgir.originalCalledPartyDNInfo;
			lastRedirectingPartyDNInfo = cgir.lastRedirectingPartyDNInfo;
			globalizedCallingParty = cgir.globalizedCallingParty;
			// Copies the record field by field. User, host, port, transport type and URL type go
			// into a new CCNSipUrl for both the modified and the unmodified URL, and these are
			// joined with partition, voice mailbox and number type. Only these listed members are
			// carried into the client copy.
			ccnCallingPartyDnInfo = new CCNPartyDnInfo(new CCNSipUrl(callingPartyDNInfo.sipUrl.user, callingPartyDNInfo.sipUrl.host, callingPartyDNInfo.sipUrl.port, callingPartyDNInfo.sipUrl.transportTye, callingPartyDNInfo.sipUrl.urlType), new CCNSipUrl(callingPartyDNInfo.unModifiedsipUrl.user, callingPartyDNInfo.unModifiedsipUrl.host, callingPartyDNInfo.unModifiedsipUrl.port, callingPartyDNInfo.unModifiedsipUrl.transportTye, callingPartyDNInfo.unModifiedsipUrl.urlType), callingPartyDNInfo.partition, callingPartyDNInfo.voiceMailbox, callingPartyDNInfo.numberType);
			ccnCalledPartyDnInfo = new CCNPartyDnInfo(new CCNSipUrl(calledPartyDNInfo.sipUrl.user, calledPartyDNInfo.sipUrl.host, calledPartyDNInfo.sipUrl.port, calledPartyDNInfo.sipUrl.transportTye, calledPartyDNInfo.sipUrl.urlType), new CCNSipUrl(calledPartyDNInfo.unModifiedsipUrl.user, calledPartyDNInfo.unModifiedsipUrl.host, calledPartyDNInfo.unModifiedsipUrl.port, calledPartyDNInfo.unModifiedsipUrl.transportTye, calledPartyDNInfo.unModifiedsipUrl.urlType), calledPartyDNInfo.partition, calledPartyDNInfo.voiceMailbox, calledPartyDNInfo.numberType);
			ccnLastRedirectingPartyDnInfo = new CCNPartyDnInfo(new CCNSipUrl(lastRedirectingPartyDNInfo.sipUrl.user, lastRedirectingPartyDNInfo.sipUrl.host, lastRedirectingPartyDNInfo.sipUrl.port, lastRedirectingPartyDNInfo.sipUrl.transportTye, lastRedirectingPartyDNInfo.sipUrl.urlType), new CCNSipUrl(lastRedirectingPartyDNInfo.unModifiedsipUrl.user, lastRedirectingPartyDNInfo.unModifiedsipUrl.host, lastRedirectingPartyDNInfo.unModifiedsipUrl.port, lastRedirectingPartyDNInfo.unModifiedsipUrl.transportTye, lastRedirectingPartyDNInfo.unModifiedsipUrl.urlType), lastRedirectingPartyDNInfo.partition, lastRedirectingPartyDNInfo.voiceMailbox, lastRedirectingPartyDNInfo.numberType);
			ccnOriginalCalledPartyDnInfo = new CCNPartyDnInfo(new CCNSipUrl(originalCalledPartyDNInfo.sipUrl.user, originalCalledPartyDNInfo.sipUrl.host, originalCalledPartyDNInfo.sipUrl.port, originalCalledPartyDNInfo.sipUrl.transportTye, originalCalledPartyDNInfo.sipUrl.urlType), new CCNSipUrl(originalCalledPartyDNInfo.unModifiedsipUrl.user, originalCalledPartyDNInfo.unModifiedsipUrl.host, originalCalledPartyDNInfo.unModifiedsipUrl.port, originalCalledPartyDNInfo.unModifiedsipUrl.transportTye, originalCalledPartyDNInfo.unModifiedsipUrl.urlType), originalCalledPartyDNInfo.partition, originalCalledPartyDNInfo.voiceMailbox, originalCalledPartyDNInfo.numberType);
		}

		// Refreshes the forwarding, security, rollover-consult and hunt-list fields from a
		// state-changed event. It leaves the party numbers, names and the four main DN copies
		// untouched.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void updateCallInfo(CallStateChangedEvent_V2 cscev, ICCNCall iccnc)
		{
			this.call = iccnc;
			fwdDestinationAddress = cscev.fwdDestinationAddress;
			fwdDestinationPartyDNInfo = cscev.fwdDestinationPartyDNInfo;
			reason = cscev.reason;
			bRemoteInUse = cscev.bRemoteInUse;
			// Rebuilds the forward-destination copy on every state-changed event.
			// fwdDestinationPartyDNInfo and its sipUrl must therefore be non-null in each event,
			// or this line throws.
			ccnfwdDestinationPartyDNInfo = new CCNPartyDnInfo(new CCNSipUrl(fwdDestinationPartyDNInfo.sipUrl.user, fwdDestinationPartyDNInfo.sipUrl.host, fwdDestinationPartyDNInfo.sipUrl.port, fwdDestinationPartyDNInfo.sipUrl.transportTye, fwdDestinationPartyDNInfo.sipUrl.urlType), new CCNSipUrl(fwdDestinationPartyDNInfo.sipUrl.user, fwdDestinationPartyDNInfo.sipUrl.host, fwdDestinationPartyDNInfo.sipUrl.port, fwdDestinationPartyDNInfo.sipUrl.transportTye, fwdDestinationPartyDNInfo.sipUrl.urlType), fwdDestinationPartyDNInfo.partition, fwdDestinationPartyDNInfo.voiceMailbox, fwdDestinationPartyDNInfo.numberType);
			overallCallSecurityStatus = cscev.overallCallSecurityStatus;
			// This is one of two writers of the field read by consultSetupbyRollover; the
			// existing-call constructor is the other.
			ug = cscev.bIsConsultSetupByRollover;
			bCallClearedByHuntList = cscev.bCallClearedByHuntList;
			cgpnHuntMemberDN = cscev.cgpnHuntMemberDN;
			cgpnHuntMemberPartition = cscev.cgpnHuntMemberPartition;
			cdpnHuntMemberDN = cscev.cdpnHuntMemberDN;
			cdpnHuntMemberPartition = cscev.cdpnHuntMemberPartition;
		}

		// Ignores a null event and leaves all three fields as they were. Otherwise it replaces the
		// reroute DN, the partition and the disposition, which overwrites the initial -1.
		internal void updateHuntCallStatus(LineHuntCallStatusEvent lhcse)
		{
			if (lhcse != null)
			{
				routedDn = lhcse.reRouteDn;
				routedPartition = lhcse.reRoutePartition;
				huntListCallDispositionType = lhcse.huntCallDisposition;
			}
		}

		// Replaces the full party set from a global-handle change and rebuilds all four DN copies.
		// Unlike updatePartyInfo, it takes uniqueID but no far-end, hunt-member or device-name
		// fields.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void updateCallInfo(GlobalCallHandleChangedEvent gchce, ICCNCall iccnc)
		{
			this.call = iccnc;
			originalParty = gchce.originalParty;
			originalPartyName = gchce.originalPartyName;
			callingParty = gchce.callingParty;
			callingPartyName = gchce.callingPartyName;
			calledParty = gchce.calledParty;
			calledPartyName = gchce.calledPartyName;
			lastRedirectingParty = gchce.lastRedirectingParty;
			lastRedirectingPartyName = gchce.lastRedirectingPartyName;
			reason = gchce.reason;
			bPrivacy = gchce.bPrivacy;
			bRemoteInUse = gchce.bRemoteInUse;
			// Re-reads the select status from the new handle passed in, not from the event.
			callSelectStatus = iccnc.getCallSelectStatus();
			unModifiedCallingParty = gchce.unModifiedCallingParty;
			unModifiedCalledParty = gchce.unModifiedCalledParty;
			unModifiedOriginalCalledParty = gchce.unModifiedOriginalCalledParty;
			unModifiedLastRedirectingParty = gchce.unModifiedLastRedirectingParty;
			callingPartyPi = gchce.callingPartyPi;
			callingPartyNamePi = gchce.callingPartyNamePi;
			calledPartyPi = gchce.calledPartyPi;
			calledPartyNamePi = gchce.calledPartyNamePi;
			originalCalledPartyPi = gchce.originalCalledPartyPi;
			originalCalledPartyNamePi = gchce.originalCalledPartyNamePi;
			lastRedirectingPartyPi = gchce.lastRedirectingPartyPi;
			lastRedirectingPartyNamePi = gchce.lastRedirectingPartyNamePi;
			globalizedCallingParty = gchce.globalizedCallingParty;
			unicodeUnModifiedCallingPartyName = gchce.unicodeCallingPartyName.unicodedisplayName;
			unicodeUnModifiedCalledPartyName = gchce.unicodeCalledPartyName.unicodedisplayName;
			unicodeUnModifiedlastRedirectingPartyName = gchce.unicodelastRedirectingPartyName.unicodedisplayName;
			unicodeUnModifiedOriginalCalledPartyName = gchce.unicodeOriginalCalledPartyName.unicodedisplayName;
			unicodeCalledPartyLocale = gchce.unicodeCalledPartyLocale;
			unicodeCallingPartyLocale = gchce.unicodeCallingPartyLocale;
			unicodeLastRedirectingPartyLocale = gchce.unicodeLastRedirectingPartyLocale;
			unicodeOriginalCalledPartyLocale = gchce.unicodeOriginalCalledPartyLocale;
			callingPartyDNInfo = gchce.callingPartyDNInfo;
			calledPartyDNInfo = gchce.calledPartyDNInfo;
			originalCalledPartyDNInfo = gchce.originalCalledPartyDNInfo;
			lastRedirectingPartyDNInfo = gchce.lastRedirectingPartyDNInfo;
			uniqueID = gchce.uniqueProtocolCallReference;
			ccnCallingPartyDnInfo = new CCNPartyDnInfo(new CCNSipUrl(callingPartyDNInfo.sipUrl.user, callingPartyDNInfo.sipUrl.host, callingPartyDNInfo.sipUrl.port, callingPartyDNInfo.sipUrl.transportTye, callingPartyDNInfo.sipUrl.urlType), new CCNSipUrl(callingPartyDNInfo.unModifiedsipUrl.user, callingPartyDNInfo.unModifiedsipUrl.host, callingPartyDNInfo.unModifiedsipUrl.port, callingPartyDNInfo.unModifiedsipUrl.transportTye, callingPartyDNInfo.unModifiedsipUrl.urlType), callingPartyDNInfo.partition, callingPartyDNInfo.voiceMailbox, callingPartyDNInfo.numberType);
			ccnCalledPartyDnInfo = new CCNPartyDnInfo(new CCNSipUrl(calledPartyDNInfo.sipUrl.user, calledPartyDNInfo.sipUrl.host, calledPartyDNInfo.sipUrl.port, calledPartyDNInfo.sipUrl.transportTye, calledPartyDNInfo.sipUrl.urlType), new CCNSipUrl(calledPartyDNInfo.unModifiedsipUrl.user, calledPartyDNInfo.unModifiedsipUrl.host, calledPartyDNInfo.unModifiedsipUrl.port, calledPartyDNInfo.unModifiedsipUrl.transportTye, calledPartyDNInfo.unModifiedsipUrl.urlType), calledPartyDNInfo.partition, calledPartyDNInfo.voiceMailbox, calledPartyDNInfo.numberType);
			ccnLastRedirectingPartyDnInfo = new CCNPartyDnInfo(new CCNSipUrl(lastRedirectingPartyDNInfo.sipUrl.user, lastRedirectingPartyDNInfo.sipUrl.host, lastRedirectingPartyDNInfo.sipUrl.port, lastRedirectingPartyDNInfo.sipUrl.transportTye, lastRedirectingPartyDNInfo.sipUrl.urlType), new CCNSipUrl(lastRedirectingPartyDNInfo.unModifiedsipUrl.user, lastRedirectingPartyDNInfo.unModifiedsipUrl.host, lastRedirectingPartyDNInfo.unModifiedsipUrl.port, lastRedirectingPartyDNInfo.unModifiedsipUrl.transportTye, lastRedirectingPartyDNInfo.unModifiedsipUrl.urlType), lastRedirectingPartyDNInfo.partition, lastRedirectingPartyDNInfo.voiceMailbox, lastRedirectingPartyDNInfo.numberType);
			ccnOriginalCalledPartyDnInfo = new CCNPartyDnInfo(new CCNSipUrl(originalCalledPartyDNInfo.sipUrl.user, originalCalledPartyDNInfo.sipUrl.host, originalCalledPartyDNInfo.sipUrl.port, originalCalledPartyDNInfo.sipUrl.transportTye, originalCalledPartyDNInfo.sipUrl.urlType), new CCNSipUrl(originalCalledPartyDNInfo.unModifiedsipUrl.user, originalCalledPartyDNInfo.unModifiedsipUrl.host, originalCalledPartyDNInfo.unModifiedsipUrl.port, originalCalledPartyDNInfo.unModifiedsipUrl.transportTye, originalCalledPartyDNInfo.unModifiedsipUrl.urlType), originalCalledPartyDNInfo.partition, originalCalledPartyDNInfo.voiceMailbox, originalCalledPartyDNInfo.numberType);
			// Runs after the called and calling names above are replaced, so the park marker is
			// searched in the new names.
			updatePrefixCode();
		}

		// Applies a party-info change. It replaces the same party set as the global-handle update,
		// rebuilds the DN copies, and then takes the far-end, hunt-member, pattern-usage,
		// endpoint-type and current device-name fields.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void updatePartyInfo(CallPartyInfoChangedEvent cpice, ICCNCall iccnc)
		{
			call = iccnc;
			// The party-changed event names its fields originalCalledParty and
			// originalCalledPartyName, but they land in originalParty and originalPartyName.
			originalParty = cpice.originalCalledParty;
			originalPartyName = cpice.originalCalledPartyName;
			callingParty = cpice.callingParty;
			callingPartyName = cpice.callingPartyName;
			calledParty = cpice.calledParty;
			calledPartyName = cpice.calledPartyName;
			lastRedirectingParty = cpice.lastRedirectingParty;
			lastRedirectingPartyName = cpice.lastRedirectingPartyName;
			reason = cpice.reason;
			bPrivacy = cpice.bPrivacy;
			bRemoteInUse = cpice.bRemoteInUse;
			callSelectStatus = iccnc.getCallSelectStatus();
			unModifiedCallingParty = cpice.unModifiedCallingParty;
			unModifiedCalledParty = cpice.unModifiedCalledParty;
			unModifiedOriginalCalledParty = cpice.unModifiedOriginalCalledParty;
			unModifiedLastRedirectingParty = cpice.unModifiedLastRedirectingParty;
			callingPartyPi = cpice.callingPartyPi;
			callingPartyNamePi = cpice.callingPartyNamePi;
			calledPartyPi = cpice.calledPartyPi;
			calledPartyNamePi = cpice.calledPartyNamePi;
			originalCalledPartyPi = cpice.originalCalledPartyPi;
			originalCalledPartyNamePi = cpice.originalCalledPartyNamePi;
			lastRedirectingPartyPi = cpice.lastRedirectingPartyPi;
			lastRedirectingPartyNamePi = cpice.lastRedirectingPartyNamePi;
			unicodeUnModifiedCallingPartyName = cpice.unicodeCallingPartyName.unicodedisplayName;
			unicodeUnModifiedCalledPartyName = cpice.unicodeCalledPartyName.unicodedisplayName;
			unicodeUnModifiedlastRedirectingPartyName = cpice.unicodelastRedirectingPartyName.unicodedisplayName;
			unicodeUnModifiedOriginalCalledPartyName = cpice.unicodeOriginalCalledPartyName.unicodedisplayName;
			unicodeCalledPartyLocale = cpice.unicodeCalledPartyLocale;
			unicodeCallingPartyLocale = cpice.unicodeCallingPartyLocale;
			unicodeLastRedirectingPartyLocale = cpice.unicodeLastRedirectingPartyLocale;
			unicodeOriginalCalledPartyLocale = cpice.unicodeOriginalCalledPartyLocale;
			callingPartyDNInfo = cpice.callingPartyDNInfo;
			calledPartyDNInfo = cpice.calledPartyDNInfo;
			originalCalledPartyDNInfo = cpice.originalCalledPartyDNInfo;
			lastRedirectingPartyDNInfo = cpice.lastRedirectingPartyDNInfo;
			callingPartyDNInfo = cpice.callingPartyDNInfo;
			calledPartyDNInfo = cpice.calledPartyDNInfo;
			originalCalledPartyDNInfo = cpice.originalCalledPartyDNInfo;
			lastRedirectingPartyDNInfo = cpice.lastRedirectingPartyDNInfo;
			globalizedCallingParty = cpice.globalizedCallingParty;
			ccnCallingPartyDnInfo = new CCNPartyDnInfo(new CCNSipUrl(callingPartyDNInfo.sipUrl.user, callingPartyDNInfo.sipUrl.host, callingPartyDNInfo.sipUrl.port, callingPartyDNInfo.sipUrl.transportTye, callingPartyDNInfo.sipUrl.urlType), new CCNSipUrl(callingPartyDNInfo.unModifiedsipUrl.user, callingPartyDNInfo.unModifiedsipUrl.host, callingPartyDNInfo.unModifiedsipUrl.port, callingPartyDNInfo.unModifiedsipUrl.transportTye, callingPartyDNInfo.unModifiedsipUrl.urlType), callingPartyDNInfo.partition, callingPartyDNInfo.voiceMailbox, callingPartyDNInfo.numberType);
			ccnCalledPartyDnInfo = new CCNPartyDnInfo(new CCNSipUrl(calledPartyDNInfo.sipUrl.user, calledPartyDNInfo.sipUrl.host, calledPartyDNInfo.sipUrl.port, calledPartyDNInfo.sipUrl.transportTye, calledPartyDNInfo.sipUrl.urlType), new CCNSipUrl(calledPartyDNInfo.unModifiedsipUrl.user, calledPartyDNInfo.unModifiedsipUrl.host, calledPartyDNInfo.unModifiedsipUrl.port, calledPartyDNInfo.unModifiedsipUrl.transportTye, calledPartyDNInfo.unModifiedsipUrl.urlType), calledPartyDNInfo.partition, calledPartyDNInfo.voiceMailbox, calledPartyDNInfo.numberType);
			ccnLastRedirectingPartyDnInfo = new CCNPartyDnInfo(new CCNSipUrl(lastRedirectingPartyDNInfo.sipUrl.user, lastRedirectingPartyDNInfo.sipUrl.host, lastRedirectingPartyDNInfo.sipUrl.port, lastRedirectingPartyDNInfo.sipUrl.transportTye, lastRedirectingPartyDNInfo.sipUrl.urlType), new CCNSipUrl(lastRedirectingPartyDNInfo.unModifiedsipUrl.user, lastRedirectingPartyDNInfo.unModifiedsipUrl.host, lastRedirectingPartyDNInfo.unModifiedsipUrl.port, lastRedirectingPartyDNInfo.unModifiedsipUrl.transportTye, lastRedirectingPartyDNInfo.unModifiedsipUrl.urlType), lastRedirectingPartyDNInfo.partition, lastRedirectingPartyDNInfo.voiceMailbox, lastRedirectingPartyDNInfo.numberType);
			ccnOriginalCalledPartyDnInfo = new CCNPartyDnInfo(new CCNSipUrl(originalCalledPartyDNInfo.sipUrl.user, originalCalledPartyDNInfo.sipUrl.host, originalCalledPartyDNInfo.sipUrl.port, originalCalledPartyDNInfo.sipUrl.transportTye, originalCalledPartyDNInfo.sipUrl.urlType), new CCNSipUrl(originalCalledPartyDNInfo.unModifiedsipUrl.user, originalCalledPartyDNInfo.unModifiedsipUrl.host, originalCalledPartyDNInfo.unModifiedsipUrl.port, originalCalledPartyDNInfo.unModifiedsipUrl.transportTye, originalCalledPartyDNInfo.unModifiedsipUrl.urlType), originalCalledPartyDNInfo.partition, originalCalledPartyDNInfo.voiceMailbox, originalCalledPartyDNInfo.numberType);
			// Runs after all name fields are set. The far-end and hunt fields that follow are not
			// read by updatePrefixCode.
			updatePrefixCode();
			farEndLineIdDN = cpice.farEndLineIdDN;
			farEndLineIdPartition = cpice.farEndLineIdPartition;
			cgpnHuntMemberDN = cpice.cgpnHuntMemberDN;
			cgpnHuntMemberPartition = cpice.cgpnHuntMemberPartition;
			cdpnHuntMemberDN = cpice.cdpnHuntMemberDN;
			cdpnHuntMemberPartition = cpice.cdpnHuntMemberPartition;
			cdpnPatternUsage = cpice.cdpnPatternUsage;
			cgpnPatternUsage = cpice.cgpnPatternUsage;
			farEndpointType = cpice.farEndPointType;
			currentCallingPartyDeviceName = cpice.currentCallingPartyDeviceName;
			currentCalledPartyDeviceName = cpice.currentCalledPartyDeviceName;
		}

		// Updates only the calling and called party numbers, names, presentation flags, locales
		// and raw DN records, plus privacy, reason and globalized number. The original-called and
		// last-redirecting fields stay as they were. The CCNPartyDnInfo copies are not rebuilt
		// here, so the DN getters keep the values from the last full rebuild.
		public void updateCallInfo(CallPrivacyChangedEvent cpce)
		{
			bPrivacy = cpce.bPrivacy;
			bRemoteInUse = cpce.bPrivacy;
			callingParty = cpce.callingParty;
			callingPartyName = cpce.callingPartyName;
			calledParty = cpce.calledParty;
			calledPartyName = cpce.calledPartyName;
			unModifiedCallingParty = cpce.unModifiedCallingParty;
			unModifiedCalledParty = cpce.unModifiedCalledParty;
			reason = cpce.reason;
			callingPartyPi = cpce.callingPartyPi;
			callingPartyNamePi = cpce.callingPartyNamePi;
			calledPartyPi = cpce.calledPartyPi;
			calledPartyNamePi = cpce.calledPartyNamePi;
			unicodeCallingPartyLocale = cpce.unicodeCallingPartyLocale;
			unicodeCalledPartyLocale = cpce.unicodeCalledPartyLocale;
			callingPartyDNInfo = cpce.callingPartyDNInfo;
			calledPartyDNInfo = cpce.calledPartyDNInfo;
			globalizedCallingParty = cpce.globalizedCallingParty;
		}

		// Mirrors the privacy update and also takes callSelectStatus from the event. As there,
		// only the raw DN records change, and the copies returned by the getters are not rebuilt.
		public void updateCallInfo(CallSelectChangedEvent csce)
		{
			bPrivacy = csce.bPrivacy;
			bRemoteInUse = csce.bPrivacy;
			callSelectStatus = csce.callSelectStatus;
			callingParty = csce.callingParty;
			callingPartyName = csce.callingPartyName;
			calledParty = csce.calledParty;
			calledPartyName = csce.calledPartyName;
			unModifiedCallingParty = csce.unModifiedCallingParty;
			unModifiedCalledParty = csce.unModifiedCalledParty;
			reason = csce.reason;
			callingPartyPi = csce.callingPartyPi;
			callingPartyNamePi = csce.callingPartyNamePi;
			calledPartyPi = csce.calledPartyPi;
			calledPartyNamePi = csce.calledPartyNamePi;
			unicodeCallingPartyLocale = csce.unicodeCallingPartyLocale;
			unicodeCalledPartyLocale = csce.unicodeCalledPartyLocale;
			callingPartyDNInfo = csce.callingPartyDNInfo;
			calledPartyDNInfo = csce.calledPartyDNInfo;
			globalizedCallingParty = csce.globalizedCallingParty;
		}

		// Changes nothing but presentability.
		public void updateCallInfo(CallPresentEvent cpe)
		{
			callPresentable = cpe.bPresentable;
		}

		// Pulls the text between the park marker and the first ')' after it in a display name. The called
		// name is checked first; the calling name is used only if the called name lacks the
		// marker. If neither contains the marker, prefixCode is left unchanged. The marker "Park
		// Number:(" is 13 characters long, so the text starts 13 past its index. For example,
		// "Park Number:(4567)" gives start 13, ')' at 17, a length of 4 and the result "4567".
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void updatePrefixCode()
		{
			if (calledPartyName != null && calledPartyName.IndexOf("Park Number:(") >= 0)
			{
				int start = calledPartyName.IndexOf("Park Number:(") + 13;
				// The ')' is searched from start onward, so a ')' earlier in the name is ignored.
				// For "x) Park Number:(12)", the marker is at 3, start is 16 and end is 18, giving
				// "12".
				int end = calledPartyName.IndexOf(")", start);
				// With the marker present but no closing ')', end is -1 and prefixCode keeps its
				// earlier value. The calling name is not tried in that case, because the else
				// branch was already skipped.
				if (end >= 0)
				{
					// The name "Park Number:()" yields start 13 and end 13, so prefixCode becomes
					// a zero-length string rather than staying null.
					prefixCode = calledPartyName.Substring(start, end - start);
				}
			}
			else if (callingPartyName != null && callingPartyName.IndexOf("Park Number:(") >= 0)
			{
				int start = callingPartyName.IndexOf("Park Number:(") + 13;
				int end = callingPartyName.IndexOf(")", start);
				if (end >= 0)
				{
					prefixCode = callingPartyName.Substring(start, end - start);
				}
			}
		}

		// Builds the record from a new-call event. This is the only writer of the rollover-call
		// flag, farEndpointCallManagerID and the media fields. It leaves the called-side hunt
		// member fields null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CallInfo(NewCallEvent nce, ICCNCall iccnc, Provider provider)
		{
			call = iccnc;
			deviceName = nce.deviceName;
			originalParty = nce.originalCalledParty;
			originalPartyName = nce.originalPartyName;
			callingParty = nce.callingParty;
			callingPartyName = nce.callingPartyName;
			calledParty = nce.calledParty;
			calledPartyName = nce.calledPartyName;
			lastRedirectingParty = nce.lastRedirectingParty;
			lastRedirectingPartyName = nce.lastRedirectingPartyName;
			callingPartyDeviceName = nce.callingPartyDeviceName;
			reason = nce.reason;
			origin = nce.origin;
			bPrivacy = nce.bPrivacy;
			bRemoteInUse = nce.bRemoteInUse;
			callSelectStatus = iccnc.getCallSelectStatus();
			unModifiedCallingParty = nce.unModifiedCallingParty;
			unModifiedCalledParty = nce.unModifiedCalledParty;
			unModifiedOriginalCalledParty = nce.unModifiedOriginalCalledParty;
			unModifiedLastRedirectingParty = nce.unModifiedLastRedirectingParty;
			callingPartyPi = nce.callingPartyPi;
			callingPartyNamePi = nce.callingPartyNamePi;
			calledPartyPi = nce.calledPartyPi;
			calledPartyNamePi = nce.calledPartyNamePi;
			originalCalledPartyPi = nce.originalCalledPartyPi;
			originalCalledPartyNamePi = nce.originalCalledPartyNamePi;
			lastRedirectingPartyPi = nce.lastRedirectingPartyPi;
			lastRedirectingPartyNamePi = nce.lastRedirectingPartyNamePi;
			unicodeUnModifiedCallingPartyName = nce.unicodeCallingPartyName.unicodedisplayName;
			unicodeUnModifiedCalledPartyName = nce.unicodeCalledPartyName.unicodedisplayName;
			unicodeUnModifiedlastRedirectingPartyName = nce.unicodelastRedirectingPartyName.unicodedisplayName;
			unicodeUnModifiedOriginalCalledPartyName = nce.unicodeOriginalCalledPartyName.unicodedisplayName;
			unicodeCalledPartyLocale = nce.unicodeCalledPartyLocale;
			unicodeCallingPartyLocale = nce.unicodeCallingPartyLocale;
			unicodeLastRedirectingPartyLocale = nce.unicodeLastRedirectingPartyLocale;
			unicodeOriginalCalledPartyLocale = nce.unicodeOriginalCalledPartyLocale;
			callingPartyDNInfo = nce.callingPartyDNInfo;
			calledPartyDNInfo = nce.calledPartyDNInfo;
			originalCalledPartyDNInfo = nce.originalCalledPartyDNInfo;
			lastRedirectingPartyDNInfo = nce.lastRedirectingPartyDNInfo;
			globalizedCallingParty = nce.globalizedCallingParty;
			uniqueID = nce.uniqueProtocolCallReference;
			// This has to be assigned before the address conversions below, because their catch
			// blocks call traceModule.
			traceModule = provider.getTraceModule();
			// Mode 0 fills only callingPartyIpAddr, mode 1 fills only callingPartyIpAddr_v6, and
			// mode 2 fills both. Any other mode leaves both null.
			if (nce.callingPartyIpAddressingMode == 0 || nce.callingPartyIpAddressingMode == 2)
			{
				// A four-byte buffer is filled from the event's integer field through
				// Endian.toSwappedArray at offset 0. InetAddress.getByAddress turns four bytes
				// into an IPv4 address.
				byte[] array = new byte[4];
				Endian.toSwappedArray(nce.callingPartyIpAddr, array, 0);
				try
				{
					callingPartyIpAddr = InetAddress.getByAddress(array);
				}
				catch (UnknownHostException ex)
				{
					// A conversion failure is logged only when misc debug tracing is on. The field
					// stays null and construction continues.
					if (traceModule.miscDebugTraceEnabled())
					{
						traceModule.miscDebugTrace(new StringBuffer().append(this).append(" UnknownHostException:").append(array).append(" ").append(ex).toString());
					}
				}
			}
			if (nce.callingPartyIpAddressingMode == 1 || nce.callingPartyIpAddressingMode == 2)
			{
				try
				{
					// The event's byte array is passed as is. getByAddress accepts 4 or 16 bytes
					// and throws UnknownHostException for any other length.
					callingPartyIpAddr_v6 = InetAddress.getByAddress(nce.callingPartyIpAddr_v6);
				}
				catch (UnknownHostException ex)
				{
					if (traceModule.miscDebugTraceEnabled())
					{
						traceModule.miscDebugTrace(new StringBuffer().append(this).append(" UnknownHostException_v6:").append(nce.callingPartyIpAddr_v6).append(" ").append(ex).toString());
					}
				}
			}
			// The DN copies are built the same way as in the get-info constructor, so each raw
			// record and its two SIP URLs must be non-null.
			ccnCallingPartyDnInfo = new CCNPartyDnInfo(new CCNSipUrl(callingPartyDNInfo.sipUrl.user, callingPartyDNInfo.sipUrl.host, callingPartyDNInfo.sipUrl.port, callingPartyDNInfo.sipUrl.transportTye, callingPartyDNInfo.sipUrl.urlType), new CCNSipUrl(callingPartyDNInfo.unModifiedsipUrl.user, callingPartyDNInfo.unModifiedsipUrl.host, callingPartyDNInfo.unModifiedsipUrl.port, callingPartyDNInfo.unModifiedsipUrl.transportTye, callingPartyDNInfo.unModifiedsipUrl.urlType), callingPartyDNInfo.partition, callingPartyDNInfo.voiceMailbox, callingPartyDNInfo.numberType);
			ccnCalledPartyDnInfo = new CCNPartyDnInfo(new CCNSipUrl(calledPartyDNInfo.sipUrl.user, calledPartyDNInfo.sipUrl.host, calledPartyDNInfo.sipUrl.port, calledPartyDNInfo.sipUrl.transportTye, calledPartyDNInfo.sipUrl.urlType), new CCNSipUrl(calledPartyDNInfo.unModifiedsipUrl.user, calledPartyDNInfo.unModifiedsipUrl.host, calledPartyDNInfo.unModifiedsipUrl.port, calledPartyDNInfo.unModifiedsipUrl.transportTye, calledPartyDNInfo.unModifiedsipUrl.urlType), calledPartyDNInfo.partition, calledPartyDNInfo.voiceMailbox, calledPartyDNInfo.numberType);
			ccnLastRedirectingPartyDnInfo = new CCNPartyDnInfo(new CCNSipUrl(lastRedirectingPartyDNInfo.sipUrl.user, lastRedirectingPartyDNInfo.sipUrl.host, lastRedirectingPartyDNInfo.sipUrl.port, lastRedirectingPartyDNInfo.sipUrl.transportTye, lastRedirectingPartyDNInfo.sipUrl.urlType), new CCNSipUrl(lastRedirectingPartyDNInfo.unModifiedsipUrl.user, lastRedirectingPartyDNInfo.unModifiedsipUrl.host, lastRedirectingPartyDNInfo.unModifiedsipUrl.port, lastRedirectingPartyDNInfo.unModifiedsipUrl.transportTye, lastRedirectingPartyDNInfo.unModifiedsipUrl.urlType), lastRedirectingPartyDNInfo.partition, lastRedirectingPartyDNInfo.voiceMailbox, lastRedirectingPartyDNInfo.numberType);
			ccnOriginalCalledPartyDnInfo = new CCNPartyDnInfo(new CCNSipUrl(originalCalledPartyDNInfo.sipUrl.user, originalCalledPartyDNInfo.sipUrl.host, originalCalledPartyDNInfo.sipUrl.port, originalCalledPartyDNInfo.sipUrl.transportTye, originalCalledPartyDNInfo.sipUrl.urlType), new CCNSipUrl(originalCalledPartyDNInfo.unModifiedsipUrl.user, originalCalledPartyDNInfo.unModifiedsipUrl.host, originalCalledPartyDNInfo.unModifiedsipUrl.port, originalCalledPartyDNInfo.unModifiedsipUrl.transportTye, originalCalledPartyDNInfo.unModifiedsipUrl.urlType), originalCalledPartyDNInfo.partition, originalCalledPartyDNInfo.voiceMailbox, originalCalledPartyDNInfo.numberType);
			// Runs after the names are assigned in the event-copy steps above.
			updatePrefixCode();
			farEndLineIdDN = nce.farEndLineIdDN;
			farEndLineIdPartition = nce.farEndLineIdPartition;
			callPresentable = nce.callPresentable;
			featurePriority = nce.featurePriority;
			uh = nce.bIsRolloverCall;
			cgpnHuntMemberDN = nce.cgpnHuntMemberDN;
			cgpnHuntMemberPartition = nce.cgpnHuntMemberPartition;
			cgpnPatternUsage = nce.cgpnPatternUsage;
			cdpnPatternUsage = nce.cdpnPatternUsage;
			farEndpointType = nce.farEndpointType;
			farEndpointCallManagerID = nce.farEndpointCallManagerID;
			mediaDeviceName = nce.mediaDeviceName;
			mediaResourceId = nce.mediaResourceId;
		}

		// Builds the record from an existing-call event. Unlike the new-call constructor, it takes
		// callSelectStatus from the event, sets the rollover-consult flag instead of the
		// rollover-call flag, and fills the called-side hunt member fields. It does not set
		// farEndpointType, the CallManager ID or the media fields.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CallInfo(ExistingCallEvent ece, ICCNCall iccnc, Provider provider)
		{
			call = iccnc;
			deviceName = ece.deviceName;
			originalParty = ece.originalCalledParty;
			// This event supplies originalCalledPartyName, while the new-call event supplies
			// originalPartyName.
			originalPartyName = ece.originalCalledPartyName;
			callingParty = ece.callingParty;
			callingPartyName = ece.callingPartyName;
			calledParty = ece.calledParty;
			calledPartyName = ece.calledPartyName;
			lastRedirectingParty = ece.lastRedirectingParty;
			lastRedirectingPartyName = ece.lastRedirectingPartyName;
			callingPartyDeviceName = ece.callingPartyDeviceName;
			reason = ece.reason;
			origin = ece.origin;
			bPrivacy = ece.bPrivacy;
			bRemoteInUse = ece.bRemoteInUse;
			// The select status comes from the event here, not from the call handle as in the
			// other constructors.
			callSelectStatus = ece.callSelectStatus;
			unModifiedCallingParty = ece.unModifiedCallingParty;
			unModifiedCalledParty = ece.unModifiedCalledParty;
			unModifiedOriginalCalledParty = ece.unModifiedOriginalCalledParty;
			unModifiedLastRedirectingParty = ece.unModifiedLastRedirectingParty;
			callingPartyPi = ece.callingPartyPi;
			callingPartyNamePi = ece.callingPartyNamePi;
			calledPartyPi = ece.calledPartyPi;
			calledPartyNamePi = ece.calledPartyNamePi;
			originalCalledPartyPi = ece.originalCalledPartyPi;
			originalCalledPartyNamePi = ece.originalCalledPartyNamePi;
			lastRedirectingPartyPi = ece.lastRedirectingPartyPi;
			lastRedirectingPartyNamePi = ece.lastRedirectingPartyNamePi;
			unicodeUnModifiedCallingPartyName = ece.unicodeCallingPartyName.unicodedisplayName;
			unicodeUnModifiedCalledPartyName = ece.unicodeCalledPartyName.unicodedisplayName;
			unicodeUnModifiedlastRedirectingPartyName = ece.unicodelastRedirectingPartyName.unicodedisplayName;
			unicodeUnModifiedOriginalCalledPartyName = ece.unicodeOriginalCalledPartyName.unicodedisplayName;
			unicodeCalledPartyLocale = ece.unicodeCalledPartyLocale;
			unicodeCallingPartyLocale = ece.unicodeCallingPartyLocale;
			unicodeLastRedirectingPartyLocale = ece.unicodeLastRedirectingPartyLocale;
			unicodeOriginalCalledPartyLocale = ece.unicodeOriginalCalledPartyLocale;
			callingPartyDNInfo = ece.callingPartyDNInfo;
			calledPartyDNInfo = ece.calledPartyDNInfo;
			originalCalledPartyDNInfo = ece.originalCalledPartyDNInfo;
			lastRedirectingPartyDNInfo = ece.lastRedirectingPartyDNInfo;
			globalizedCallingParty = ece.globalizedCallingParty;
			uniqueID = ece.uniqueProtocolCallReference;
			traceModule = provider.getTraceModule();
			// The addressing-mode handling matches the new-call constructor: mode 2 fills both
			// address fields, and a failed conversion leaves its field null.
			if (ece.callingPartyIpAddressingMode == 0 || ece.callingPartyIpAddressingMode == 2)
			{
				byte[] array = new byte[4];
				Endian.toSwappedArray(ece.callingPartyIpAddr, array, 0);
				try
				{
					callingPartyIpAddr = InetAddress.getByAddress(array);
				}
				catch (UnknownHostException ex)
				{
					if (traceModule.miscDebugTraceEnabled())
					{
						traceModule.miscDebugTrace(new StringBuffer().append(this).append(" UnknownHostException:").append(array).append(" ").append(ex).toString());
					}
				}
			}
			if (ece.callingPartyIpAddressingMode == 1 || ece.callingPartyIpAddressingMode == 2)
			{
				try
				{
					callingPartyIpAddr_v6 = InetAddress.getByAddress(ece.callingPartyIpAddr_v6);
				}
				catch (UnknownHostException ex)
				{
					if (traceModule.miscDebugTraceEnabled())
					{
						traceModule.miscDebugTrace(new StringBuffer().append(this).append(" UnknownHostException_v6:").append(ece.callingPartyIpAddr_v6).append(" ").append(ex).toString());
					}
				}
			}
			ccnCallingPartyDnInfo = new CCNPartyDnInfo(new CCNSipUrl(callingPartyDNInfo.sipUrl.user, callingPartyDNInfo.sipUrl.host, callingPartyDNInfo.sipUrl.port, callingPartyDNInfo.sipUrl.transportTye, callingPartyDNInfo.sipUrl.urlType), new CCNSipUrl(callingPartyDNInfo.unModifiedsipUrl.user, callingPartyDNInfo.unModifiedsipUrl.host, callingPartyDNInfo.unModifiedsipUrl.port, callingPartyDNInfo.unModifiedsipUrl.transportTye, callingPartyDNInfo.unModifiedsipUrl.urlType), callingPartyDNInfo.partition, callingPartyDNInfo.voiceMailbox, callingPartyDNInfo.numberType);
			ccnCalledPartyDnInfo = new CCNPartyDnInfo(new CCNSipUrl(calledPartyDNInfo.sipUrl.user, calledPartyDNInfo.sipUrl.host, calledPartyDNInfo.sipUrl.port, calledPartyDNInfo.sipUrl.transportTye, calledPartyDNInfo.sipUrl.urlType), new CCNSipUrl(calledPartyDNInfo.unModifiedsipUrl.user, calledPartyDNInfo.unModifiedsipUrl.host, calledPartyDNInfo.unModifiedsipUrl.port, calledPartyDNInfo.unModifiedsipUrl.transportTye, calledPartyDNInfo.unModifiedsipUrl.urlType), calledPartyDNInfo.partition, calledPartyDNInfo.voiceMailbox, calledPartyDNInfo.numberType);
			ccnLastRedirectingPartyDnInfo = new CCNPartyDnInfo(new CCNSipUrl(lastRedirectingPartyDNInfo.sipUrl.user, lastRedirectingPartyDNInfo.sipUrl.host, lastRedirectingPartyDNInfo.sipUrl.port, lastRedirectingPartyDNInfo.sipUrl.transportTye, lastRedirectingPartyDNInfo.sipUrl.urlType), new CCNSipUrl(lastRedirectingPartyDNInfo.unModifiedsipUrl.user, lastRedirectingPartyDNInfo.unModifiedsipUrl.host, lastRedirectingPartyDNInfo.unModifiedsipUrl.port, lastRedirectingPartyDNInfo.unModifiedsipUrl.transportTye, lastRedirectingPartyDNInfo.unModifiedsipUrl.urlType), lastRedirectingPartyDNInfo.partition, lastRedirectingPartyDNInfo.voiceMailbox, lastRedirectingPartyDNInfo.numberType);
			ccnOriginalCalledPartyDnInfo = new CCNPartyDnInfo(new CCNSipUrl(originalCalledPartyDNInfo.sipUrl.user, originalCalledPartyDNInfo.sipUrl.host, originalCalledPartyDNInfo.sipUrl.port, originalCalledPartyDNInfo.sipUrl.transportTye, originalCalledPartyDNInfo.sipUrl.urlType), new CCNSipUrl(originalCalledPartyDNInfo.unModifiedsipUrl.user, originalCalledPartyDNInfo.unModifiedsipUrl.host, originalCalledPartyDNInfo.unModifiedsipUrl.port, originalCalledPartyDNInfo.unModifiedsipUrl.transportTye, originalCalledPartyDNInfo.unModifiedsipUrl.urlType), originalCalledPartyDNInfo.partition, originalCalledPartyDNInfo.voiceMailbox, originalCalledPartyDNInfo.numberType);
			updatePrefixCode();
			farEndLineIdDN = ece.farEndLineIdDN;
			farEndLineIdPartition = ece.farEndLineIdPartition;
			callPresentable = ece.callPresentable;
			featurePriority = ece.featurePriority;
			// Both constructors call updatePrefixCode before these assignments. That order is safe
			// because it reads only the name fields.
			ug = ece.consultSetupbyRollover;
			cgpnHuntMemberDN = ece.cgpnHuntMemberDN;
			cgpnHuntMemberPartition = ece.cgpnHuntMemberPartition;
			cdpnHuntMemberDN = ece.cdpnHuntMemberDN;
			cdpnHuntMemberPartition = ece.cdpnHuntMemberPartition;
			cgpnPatternUsage = ece.cgpnPatternUsage;
			cdpnPatternUsage = ece.cdpnPatternUsage;
		}

		// Returns the handle from the latest constructor or update method that takes an ICCNCall.
		public ICCNCall getCall()
		{
			return call;
		}

		public string getDeviceName()
		{
			return deviceName;
		}

		public string getOriginalParty()
		{
			return originalParty;
		}

		public string getOriginalPartyName()
		{
			return originalPartyName;
		}

		public string getCallingParty()
		{
			return callingParty;
		}

		public string getCallingPartyName()
		{
			return callingPartyName;
		}

		public string getCalledParty()
		{
			return calledParty;
		}

		public string getCalledPartyName()
		{
			return calledPartyName;
		}

		// Returns the reason from whichever event last overwrote it.
		public int getReason()
		{
			return reason;
		}

		public int getOrigin()
		{
			return origin;
		}

		// Returns 0 unless the record was built from a get-info response.
		public int getActiveTone()
		{
			return activeTone;
		}

		// Returns lastRedirectingParty despite the different wording in the method name.
		public string getLastRedirectedParty()
		{
			return lastRedirectingParty;
		}

		public string getLastRedirectedPartyName()
		{
			return lastRedirectingPartyName;
		}

		public string getCallingPartyDeviceName()
		{
			return callingPartyDeviceName;
		}

		public bool isRemoteInUse()
		{
			return bRemoteInUse;
		}

		public bool isPrivacyOn()
		{
			return bPrivacy;
		}

		// Returns the status from the call handle or from the event, depending on which writer ran
		// last.
		public int getCallSelectStatus()
		{
			return callSelectStatus;
		}

		public string getUnModifiedCallingParty()
		{
			return unModifiedCallingParty;
		}

		public string getUnModifiedCalledParty()
		{
			return unModifiedCalledParty;
		}

		public string getUnModifiedOriginalCalledParty()
		{
			return unModifiedOriginalCalledParty;
		}

		public string getUnModifiedLastRedirectedParty()
		{
			return unModifiedLastRedirectingParty;
		}

		public bool getCallingPartyPi()
		{
			return callingPartyPi;
		}

		public bool getCallingPartyNamePi()
		{
			return callingPartyNamePi;
		}

		public bool getCalledPartyPi()
		{
			return calledPartyPi;
		}

		public bool getCalledPartyNamePi()
		{
			return calledPartyNamePi;
		}

		public bool getOriginalCalledPartyPi()
		{
			return originalCalledPartyPi;
		}

		public bool getOriginalCalledPartyNamePi()
		{
			return originalCalledPartyNamePi;
		}

		public bool getLastRedirectingPartyPi()
		{
			return lastRedirectingPartyPi;
		}

		public bool getLastRedirectingPartyNamePi()
		{
			return lastRedirectingPartyNamePi;
		}

		public string getUnicodeUnModifiedCallingPartyDisplayName()
		{
			return unicodeUnModifiedCallingPartyName;
		}

		public string getUnicodeUnModifiedCalledPartyDisplayName()
		{
			return unicodeUnModifiedCalledPartyName;
		}

		public string getUnicodeUnModifiedOriginalCalledPartyDisplayName()
		{
			return unicodeUnModifiedOriginalCalledPartyName;
		}

		public string getUnicodeUnModifiedLastRedirectedPartyDisplayName()
		{
			return unicodeUnModifiedlastRedirectingPartyName;
		}

		public int getCallingPartyLocale()
		{
			return unicodeCallingPartyLocale;
		}

		public int getCalledPartyLocale()
		{
			return unicodeCalledPartyLocale;
		}

		public int getOriginalCalledPartyLocale()
		{
			return unicodeOriginalCalledPartyLocale;
		}

		public int getLastRedirectingPartyLocale()
		{
			return unicodeLastRedirectingPartyLocale;
		}

		// Returns the client copy, not the raw PartyDNInfo. The privacy and select updates do not
		// refresh it.
		public CCNPartyDnInfo getCallingPartyDnInfo()
		{
			return ccnCallingPartyDnInfo;
		}

		public CCNPartyDnInfo getCalledPartyDnInfo()
		{
			return ccnCalledPartyDnInfo;
		}

		public CCNPartyDnInfo getOriginalCalledPartyDnInfo()
		{
			return ccnOriginalCalledPartyDnInfo;
		}

		// Returns the last-redirecting copy, which only the constructors and the global-handle and
		// party-changed updates rebuild.
		public CCNPartyDnInfo getlastRedirectingPartyDnInfo()
		{
			return ccnLastRedirectingPartyDnInfo;
		}

		public string getGlobalizedCallingParty()
		{
			return globalizedCallingParty;
		}

		// Returns null until a state-changed event has been applied.
		public CCNPartyDnInfo getfwdDestinationPartyDnInfo()
		{
			return ccnfwdDestinationPartyDNInfo;
		}

		// Returns null unless the new-call or existing-call event used addressing mode 0 or 2 and
		// the conversion succeeded.
		public InetAddress getCallingPartyIpAddr()
		{
			return callingPartyIpAddr;
		}

		// Returns null until updatePrefixCode finds the marker with a closing ')'.
		public string getPrefixCode()
		{
			return prefixCode;
		}

		public string getFarEndLineIdDN()
		{
			return farEndLineIdDN;
		}

		public string getFarEndLineIdPartition()
		{
			return farEndLineIdPartition;
		}

		// Returns the value from construction or from the latest present event.
		public bool getCallPresentable()
		{
			return callPresentable;
		}

		// Returns 0 for a record built from a get-info response, since only the event constructors
		// set it.
		public int getFeaturePriority()
		{
			return featurePriority;
		}

		// Returns null unless addressing mode 1 or 2 was used and the conversion succeeded.
		public InetAddress getCallingPartyIpAddr_v6()
		{
			return callingPartyIpAddr_v6;
		}

		// Returns null on a record built from a get-info response until a global-handle change
		// arrives.
		public string getUniqueID()
		{
			return uniqueID;
		}

		// Returns the flag that only the new-call constructor sets. It is false on other records.
		public bool isRolloverCall()
		{
			return uh;
		}

		// Returns the flag set by the existing-call constructor or the latest state-changed event.
		public bool consultSetupbyRollover()
		{
			return ug;
		}

		public string getCgpnHuntMemberDN()
		{
			return cgpnHuntMemberDN;
		}

		public string getCgpnHuntMemberPartition()
		{
			return cgpnHuntMemberPartition;
		}

		public int getCgpnPatternUsage()
		{
			return cgpnPatternUsage;
		}

		// Returns null on a record built from a new-call event until a party-changed or
		// state-changed event supplies it.
		public string getCdpnHuntMemberDN()
		{
			return cdpnHuntMemberDN;
		}

		public string getCdpnHuntMemberPartition()
		{
			return cdpnHuntMemberPartition;
		}

		public int getCdpnPatternUsage()
		{
			return cdpnPatternUsage;
		}

		// Returns null until updateHuntCallStatus receives a non-null event.
		public string getRoutedDn()
		{
			return routedDn;
		}

		// Returns routedPartition, set only by updateHuntCallStatus.
		public string getRoutedPartiton()
		{
			return routedPartition;
		}

		// Returns -1 until a hunt-status event has been applied.
		public int getHuntListCallDispositionType()
		{
			return huntListCallDispositionType;
		}

		// Returns false until a state-changed event sets it.
		public bool isCallClearedByHuntList()
		{
			return bCallClearedByHuntList;
		}
	}
}
