/*
 * AddressImpl is the abstract base for telephony addresses. It holds the name, partition, display
 * name and owning provider, and keeps a lock-guarded list of connections; subclasses supply the
 * terminal, observer, forwarding and messaging behaviour. Assert sends failed conditions to the
 * provider's exception handler instead of throwing. BargeFactory files each BargeManager under
 * three keys: an integer id, the target call id and the bridge id. Each BargeManager counts barge
 * start and end events, removes itself from the factory when the count returns to zero, and turns
 * conference and global-call-id changes into party-info and call-manager updates.
 */
using System;

namespace com.calranex.jtapi
{
	using StringBuffer = java.lang.StringBuffer;
	using CalranexAddress = com.calranex.jtapi.extensions.CalranexAddress;
	using CalranexAddrEvFilter = com.calranex.jtapi.extensions.CalranexAddrEvFilter;
	using CalranexAddressCallInfo = com.calranex.jtapi.extensions.CalranexAddressCallInfo;
	using CalranexConnection = com.calranex.jtapi.extensions.CalranexConnection;
	using CalranexForwarding = com.calranex.jtapi.extensions.CalranexForwarding;
	using CalranexObjectContainer = com.calranex.jtapi.extensions.CalranexObjectContainer;
	using CalranexPickupGroup = com.calranex.jtapi.extensions.CalranexPickupGroup;
	using CalranexTerminalObserver = com.calranex.jtapi.extensions.CalranexTerminalObserver;
	using ICCNCall = com.calranex.cti.client.ICCNCall;
	using ICCNLine = com.calranex.cti.client.ICCNLine;
	using ArrayList = com.calranex.cti.util.ArrayList;
	using Address = javax.telephony.Address;
	using AddressObserver = javax.telephony.AddressObserver;
	using CallObserver = javax.telephony.CallObserver;
	using Connection = javax.telephony.Connection;
	using Provider = javax.telephony.Provider;
	using Terminal = javax.telephony.Terminal;
	using AddressCapabilities = javax.telephony.capabilities.AddressCapabilities;
	using CallControlAddress = javax.telephony.callcontrol.CallControlAddress;
	using CallControlForwarding = javax.telephony.callcontrol.CallControlForwarding;

	/// <summary> An implementation of public interface javax.telephony.Address,
	/// and part of the CTI implementation of JTAPI.
	/// </summary>
	public abstract class AddressImpl:ObjectContainerImpl, CalranexAddress, Address, CalranexObjectContainer, CallControlAddress
	{
		abstract public bool isRestricted(javax.telephony.Terminal p0);

		internal ProviderImpl provider;

		/// <summary>
		/// Connections currently at this address; addConnection, removeConnection and
		/// getConnections all lock on this list itself, so any new access should take the same
		/// lock.
		/// </summary>
		internal ArrayList connections;
		internal string name;
		internal string displayName;
		/// <summary>
		/// Starts as 1 from InitBlock; BargeManager.conferenceStateChanged overwrites it with 6
		/// when the participant carries a non-empty huntMemberDn.
		/// </summary>
		internal int partyType;
		internal bool addressFlag = false;

		/// <summary>
		/// Reset to an empty string by InitBlock, then replaced by the provider's id in both
		/// constructors.
		/// </summary>
		private string providerId = "";

		/// <summary>
		/// Stays null when the two-argument constructor is used, so getPartition and toPrintString
		/// can see a null partition.
		/// </summary>
		internal string partition;

		public Provider getProvider()
		{
			return provider;
		}
		public abstract int getType();
		public String getName()
		{
			return name;
		}
		public abstract AddressCapabilities getCapabilities();
		public virtual String getPartition()
		{
			return partition;
		}
		/// <summary>
		/// The base class always reports 0; getRegistrationState delegates here, so a subclass that
		/// overrides getState changes both results.
		/// </summary>
		public virtual int getState()
		{
			return 0;
		}

		public abstract Terminal[] getInServiceAddrTerminals();
		public abstract Terminal[] getTerminals();
		public abstract Terminal getTerminal(ICCNLine iccnl);
		public abstract void  addObserver(AddressObserver ao);
		public abstract AddressObserver[] getObservers();
		public abstract void  removeObserver(AddressObserver ao);
		public abstract void  addCallObserver(CallObserver co);
		public abstract CallObserver[] getCallObservers();
		public abstract void  removeCallObserver(CallObserver co);
		public abstract void  setRingerStatus(int i);
		public abstract void  clearCallConnections();
		public abstract void  setForwarding(CallControlForwarding[] ccfarr);
		public abstract CallControlForwarding[] getForwarding();
		public abstract void  cancelForwarding();
		public abstract bool getDoNotDisturb();
		public abstract void  setDoNotDisturb(bool b);
		public abstract bool getMessageWaiting();
		public abstract void  setMessageWaiting(bool b);
		public abstract CalranexAddressCallInfo getAddressCallInfo(Terminal t);
		public abstract void  setAutoAcceptStatus(int i, Terminal t);
		public abstract int getAutoAcceptStatus(Terminal t);
		public abstract int getRecordingConfig(Terminal t);
		public abstract int getMaxCalls(Terminal t);
		public abstract int getBusyTrigger(Terminal t);
		public abstract int getButtonPosition(Terminal t);
		public abstract string getVoiceMailPilot();
		public abstract string getAsciiLabel(Terminal t);
		public abstract string getUnicodeLabel(Terminal t);
		public abstract void  setMessageWaiting(String p0, bool p1);
		public abstract void  setMessageSummary(String p0, bool p1, bool p2, int p3, int p4, bool p5, int p6, int p7, bool p8, int p9, int p10, bool p11, int p12, int p13);
		public abstract void  setMessageSummary(bool p0, bool p1, int p2, int p3, bool p4, int p5, int p6, bool p7, int p8, int p9, bool p10, int p11, int p12);
		public abstract void  setFilter(CalranexAddrEvFilter p0);
		public abstract CalranexAddrEvFilter getFilter();
		public abstract CalranexPickupGroup getPickupGroup();
		public abstract Terminal[] getRestrictedAddrTerminals();
		public abstract int getAutoAnswerStatus(Terminal p0);
		
		/// <summary> Constructor for a Address, specifying the Address name, the 
		/// partition name, and the Provider.</summary>
		internal AddressImpl(String str1, String str2, ProviderImpl aprovider)
		{
			// These two assignments are repeated by InitBlock immediately afterwards, so the
			// values that matter are the ones InitBlock sets.
			connections = new ArrayList();
			partyType = 1;
			// InitBlock must run before providerId is assigned, because it resets providerId to an
			// empty string and would otherwise wipe the provider's id.
			InitBlock();
			name = str1;
			provider = aprovider;
			// The provider argument must be non-null here, since its id is read during
			// construction.
			providerId = aprovider.getProviderID();
			partition = str2;
		}
		
		/// <summary> Constructor for a Address, specifying the Address name and the
		/// Provider.</summary>
		internal AddressImpl(String str1, ProviderImpl aprovider)
		{
			// Same ordering rule as the other constructor: reset the defaults first, then fill in
			// the name, provider and provider id.
			InitBlock();
			name = str1;
			provider = aprovider;
			providerId = aprovider.getProviderID();
			// With no partition given, the partition is explicitly null rather than an empty
			// string.
			partition = null;
		}

		/// <summary>
		/// Puts every field to its default: an empty connection list, party type 1, the flag
		/// cleared and an empty provider id.
		/// </summary>
		private void  InitBlock()
		{
			connections = new ArrayList();
			partyType = 1;
			addressFlag = false;
			providerId = "";
		}

		/// <summary> Appends a connection to the list of connections at the
		/// Address.
		/// 
		/// </summary>
		internal void  addConnection(Connection connection)
		{
			lock (connections)
			{
                // Nothing prevents duplicates here, so adding the same connection twice lists it
                // twice.
                connections.addElement(connection);
			}
		}

		/// <summary> Remove a connection from the list of connections at the Address.
		/// 
		/// </summary>
		internal void  removeConnection(Connection connection)
		{
			lock (connections)
			{
				connections.removeElement(connection);
			}
		}
		
		/// <summary> Returns name the Address is known by. It returns
		/// null if the object has no name assigned to it.
		/// 
		/// </summary>
		public sealed override System.String toString()
		{
			// This can return null when no name has been assigned, which differs from the usual
			// expectation that a string conversion never returns null.
			return getName();
		}

		/// <summary> Print string (name string) for debugging.
		/// 
		/// </summary>
		public String toPrintString()
		{
			// Builds a string of the form "name:partition:type" by joining the three getters with
			// colons; the type part comes from the subclass's getType.
			return (new StringBuffer()).append(getName()).append(":").append(getPartition()).append(":").append(getType()).toString();
		}

		internal abstract bool isPartyInfoUpdatable();

		internal void  setAddressFlag(bool flag)
		{
			// Going from bool to int and back leaves addressFlag equal to flag: true gives 1 and
			// so true, false gives 0 and so false.
			int i = flag?1:0;
			addressFlag = i != 0;
		}

		internal abstract void  setAddressMode(int i);

		/// <summary>
		/// Returns the display name for this Address
		/// </summary>
		/// <returns>the display name</returns>
		public String getDisplayName()
		{
			return displayName;
		}

		/// <summary>
		/// Configures the display name for the current Address.
		/// </summary>
		/// <param name="str">the display name</param>
		public void  setDisplayName(String str)
		{
			displayName = str;
		}

		public Connection[] getConnections()
		{
			// Callers get null, not an empty array, when the address has no connections.
			Connection[] aconnection = null;
			lock (connections)
			{
				// Size and copy happen under one lock, so the returned array is a consistent
				// snapshot even while other threads add or remove connections.
				int i = connections.size();
				if (i > 0)
				{
					aconnection = new Connection[i];
					connections.copyInto(aconnection);
				}
			}
			return aconnection;
		}

		public AddressCapabilities getAddressCapabilities(Terminal t)
		{
			// The terminal argument is ignored; every terminal gets the same capabilities from
			// getCapabilities.
			return getCapabilities();
		}
		public virtual int getRegistrationState()
		{
			return getState();
		}
	}

	/// <summary>
	/// Static helpers that check a condition and report a failure through the provider's exception
	/// handler, with the checked object as context.
	/// </summary>
	public sealed class Assert:java.lang.Object
	{
		private static void  check(System.Object obj, bool flag, System.String s, System.String s1, ProviderImpl aprovider)
		{
			int i = flag?1:0;
			// Only a false flag is reported; when i is 0 the message always reads condition=false,
			// followed by the caller's description s1.
			if (i == 0)
			{
			    // Whether the failure stops the caller depends on the handler returned by
			    // getExHandler; check itself does not throw.
			    aprovider.getExHandler().handle(obj, new PlatformExceptionImpl("Assertion failed: (condition=" + (i == 1 ? "true" : "false") + ", description=" + s1 + ")"));
			}
		}

		internal static void  preCondition(System.Object obj, bool flag, System.String s, ProviderImpl aprovider)
		{
			int i = flag?1:0;
			// Forwards the condition and the description to check with a precondition prefix;
			// postCondition below does the same with its own prefix.
			check(obj, i == 1, "PreCondition failed: ", s, aprovider);
		}

		internal static void  postCondition(System.Object obj, bool flag, System.String s, ProviderImpl aprovider)
		{
			int i = flag?1:0;
			check(obj, i == 1, "PostCondition failed: ", s, aprovider);
		}
	}

	public sealed class BargeFactory:java.lang.Object
	{
		internal ProviderImpl provider;
		/// <summary>
		/// Managers keyed by their integer id, boxed as java.lang.Integer so the hashtable can use
		/// them as keys.
		/// </summary>
		internal java.util.Hashtable managersById;
		/// <summary>
		/// The same managers keyed by target call id; the next table keys them by bridge
		/// (initiator) id. A manager sits in all three tables or in none.
		/// </summary>
		internal java.util.Hashtable managersByCallId;
		internal java.util.Hashtable managersByBridgeId;

		internal BargeManager getBargeManager(com.calranex.cti.client.CCNGlobalCallID ccngcid)
		{
			// The lookup tries the target call id first and falls back to the bridge id, so one
			// global call id can find a manager from either side; it returns null when neither
			// matches.
			BargeManager bargemanager = (BargeManager) managersByCallId.get(ccngcid);
			if (bargemanager == null)
			{
				bargemanager = (BargeManager) managersByBridgeId.get(ccngcid);
			}
			return bargemanager;
		}

		internal BargeManager getBargeManager(int i, com.calranex.cti.client.CCNGlobalCallID callId, com.calranex.cti.client.CCNGlobalCallID bridgeid)
		{
			java.lang.Integer integer = new java.lang.Integer(i);
			// An existing manager is returned as it is when its id matches, even if the callId and
			// bridgeid passed now differ from the ones it was registered with.
			BargeManager bargemanager = (BargeManager) managersById.get(integer);
			if (bargemanager == null)
			{
				// A new manager is created and then registered under all three keys, so the later
				// single-key lookups and removeBargeManager stay consistent.
				bargemanager = new BargeManager(provider, i, this, callId, bridgeid);
				managersById.put(integer, bargemanager);
				managersByCallId.put(callId, bargemanager);
				managersByBridgeId.put(bridgeid, bargemanager);
				provider.jtapiImplDebugTrace("BargeFactory:getBargeManager Creating BargeManager BargeManagerID=" + integer + " Target=" + callId + " Initiator=" + bridgeid);
			}
			return bargemanager;
		}

		internal BargeManager getBargeManager(int i)
		{
			java.lang.Integer integer = new java.lang.Integer(i);
			BargeManager bargemanager = (BargeManager) managersById.get(integer);
			return bargemanager;
		}

		internal BargeFactory(ProviderImpl aprovider)
		{
			managersById = new java.util.Hashtable();
			managersByCallId = new java.util.Hashtable();
			managersByBridgeId = new java.util.Hashtable();
			provider = aprovider;
		}

		/// <summary>
		/// Removes the entries under all three keys; the caller must pass the same id, call id and
		/// bridge id used at creation for every entry to be cleared.
		/// </summary>
		internal void  removeBargeManager(int i, com.calranex.cti.client.CCNGlobalCallID callId, com.calranex.cti.client.CCNGlobalCallID bridgeid)
		{
			managersById.remove(new java.lang.Integer(i));
			managersByCallId.remove(callId);
			managersByBridgeId.remove(bridgeid);
		}

		/// <summary>
		/// Drops every manager from all three tables at once.
		/// </summary>
		internal void  reset()
		{
			managersById.clear();
			managersByCallId.clear();
			managersByBridgeId.clear();
		}
	}

	/// <summary>
	/// Tracks one barge or cBarge session. It counts nested start and end events and relays
	/// conference and call-id changes to the call managers of the calls involved.
	/// </summary>
	public sealed class BargeManager:java.lang.Object
	{
		public void  callPartyInfoChanged(AddressImpl ai, com.calranex.cti.client.ICCNCall iccnc, JTAPICallInfo jtapici, bool b1, bool b2, int i)
		{
		}

		public void  conferenceStateChanged(ICCNCall iccnc, AddressImpl ai, int i1, com.calranex.cti.client.CCNGlobalCallID ccngcid, int i2, JTAPICCNParticipantInfo jtapiccnpi1, JTAPICCNParticipantInfo[] jtapiccnpiarr, JTAPICCNParticipantInfo jtapiccnpi2, int i3)
		{
			// conferenceCall must already be set by bargeStartedEvent or cBargeStartedEvent before
			// this runs.
			conferenceCall.setConference(true);
			CallManager callmanager = callFactory.findCallManager(iccnc.getGlobalCallID());
			// Work goes on only when a call manager exists for the call's global id and that
			// manager's D differs from i1.
			if (callmanager != null && callmanager.D != i1)
			{
				AddressImpl[] addressarr = null;
				JTAPICCNParticipantInfo[] ajtapiccnparticipantinfo = null;
				int i4;
				if (jtapiccnpiarr != null && jtapiccnpiarr.Length > 0)
				{
					// The arrays get one slot more than the participant list to hold jtapiccnpi1;
					// for example 3 participants give arrays of length 4, with the extra
					// participant at index 3.
					addressarr = new AddressImpl[jtapiccnpiarr.Length + 1];
					ajtapiccnparticipantinfo = new JTAPICCNParticipantInfo[jtapiccnpiarr.Length + 1];
					i4 = 0;
					for (int j = 0; j < jtapiccnpiarr.Length; j++)
					{
						System.String s = jtapiccnpiarr[j].number;
						ajtapiccnparticipantinfo[i4] = jtapiccnpiarr[j];
						// A participant with no number gets its address from callmanager.Z using
						// only the endpoint type, and its name is cleared with both presentation
						// flags set to true.
						if (s == null || s.Length == 0)
						{
							addressarr[i4] = callmanager.Z(jtapiccnpiarr[j].endpointType);
							ajtapiccnparticipantinfo[i4].name = "";
							ajtapiccnparticipantinfo[i4].numberPI = true;
							ajtapiccnparticipantinfo[i4++].namePI = true;
						}
						else
						{
							// A participant with a number gets its address from callmanager.I
							// using its number, partition, endpoint type and name.
							addressarr[i4++] = callmanager.I(s, jtapiccnpiarr[j].partition, jtapiccnpiarr[j].endpointType, jtapiccnpiarr[j].name);
						}
					}
					if (jtapiccnpi1 != null)
					{
						ajtapiccnparticipantinfo[i4] = jtapiccnpi1;
						if (jtapiccnpi1.number == null || jtapiccnpi1.number.Length == 0)
						{
							addressarr[i4] = callmanager.Z(jtapiccnpi1.endpointType);
							ajtapiccnparticipantinfo[i4].name = "";
							ajtapiccnparticipantinfo[i4].numberPI = true;
							ajtapiccnparticipantinfo[i4++].namePI = true;
						}
						else
						{
							addressarr[i4++] = callmanager.I(jtapiccnpi1.number, jtapiccnpi1.partition, jtapiccnpi1.endpointType, jtapiccnpi1.name);
						}
					}
				}
				// i4 is reset so the second pass walks every built slot from index 0.
				i4 = 0;
				while (addressarr != null && i4 < addressarr.Length)
				{
					CalranexPartyInfoImpl ciscopartyinfoimpl = null;
					// Party info is built only when the participant has a partyDnInfo with an
					// unmodified SIP URL; otherwise ciscopartyinfoimpl stays null and null is
					// passed on below.
					if (ajtapiccnparticipantinfo[i4] != null && ajtapiccnparticipantinfo[i4].partyDnInfo != null && ajtapiccnparticipantinfo[i4].partyDnInfo.unModifiedsipUrl != null)
					{
						CalranexUrlInfoImpl ciscourlinfoimpl = new CalranexUrlInfoImpl(ajtapiccnparticipantinfo[i4].partyDnInfo.unModifiedsipUrl.host, ajtapiccnparticipantinfo[i4].partyDnInfo.unModifiedsipUrl.user, ajtapiccnparticipantinfo[i4].partyDnInfo.unModifiedsipUrl.port, ajtapiccnparticipantinfo[i4].partyDnInfo.unModifiedsipUrl.transPortType, ajtapiccnparticipantinfo[i4].partyDnInfo.unModifiedsipUrl.urlType);
						ciscopartyinfoimpl = new CalranexPartyInfoImpl(ciscourlinfoimpl, addressarr[i4], ajtapiccnparticipantinfo[i4].name, ajtapiccnparticipantinfo[i4].I, ajtapiccnparticipantinfo[i4].Z, ajtapiccnparticipantinfo[i4].numberPI, ajtapiccnparticipantinfo[i4].namePI, ajtapiccnparticipantinfo[i4].partyDnInfo.getVoiceMailBox(), ajtapiccnparticipantinfo[i4].partyDnInfo.getNumberType(), ajtapiccnparticipantinfo[i4].bridgeParticipantID);
					}
					if (ajtapiccnparticipantinfo[i4] != null && ajtapiccnparticipantinfo[i4].huntMemberDn != null && !ajtapiccnparticipantinfo[i4].huntMemberDn.Equals(""))
					{
						addressarr[i4].partyType = 6;
					}
					ConnectionImpl connectionimpl = (ConnectionImpl) callmanager.cnc.getConnection(addressarr[i4]);
					// An address with no connection on this call is skipped.
					if (connectionimpl == null)
					{
						i4++;
						continue;
					}
					// When the address does not allow party-info updates, entries with a null call
					// info are cleared first, and a new entry is added only if this participant's
					// callId is not already a value in the table.
					if (!addressarr[i4].isPartyInfoUpdatable())
					{
						connectionimpl.clearPartyInfoWithNullCi();
						if (!connectionimpl.partyInfoTable.containsValue(ajtapiccnparticipantinfo[i4].callId))
						{
							connectionimpl.addPartyInfo(ciscopartyinfoimpl, ajtapiccnparticipantinfo[i4].callId);
						}
						i4++;
						continue;
					}
					// Updatable addresses have their existing party info replaced through
					// updatePartyInfo.
					connectionimpl.updatePartyInfo(ciscopartyinfoimpl, ajtapiccnparticipantinfo[i4].callId);
					i4++;
				}
			}
		}

		public void  bargeStartedEvent(AddressCallObserver aco, ICCNLine iccnl, int i, System.String str1, System.String str2, com.calranex.cti.client.CCNGlobalCallID ccngcid1, com.calranex.cti.client.CCNGlobalCallID ccngcid2, bool b, System.String str3)
		{
			int j = b?1:0;
			// ccngcid2 names the barge call and ccngcid1 the conference call;
			// conferenceStateChanged later depends on conferenceCall.
			bargeCall = callFactory.findCall(ccngcid2);
			conferenceCall = callFactory.findCall(ccngcid1);
			bargeContext = str3;
			// This plain barge start sets endpointType to 509, while cBargeStartedEvent keeps
			// whatever was there, which is 100 from the constructor unless a barge start ran
			// earlier.
			endpointType = 509;
			bargeCount++;
			provider.jtapiImplDebugTrace("BargeManager:BargeStartedEvent(): bargeStartEndCount=" + bargeCount + " bRemoteInUse=" + (j == 1 ? "true" : "false") + " controllerName=" + str1 + " controllerNumber=" + str2 + " addressCallObserver=" + aco + " ccnLine=" + iccnl + " transactionID=" + i);
		}

		public void  bargeEndedEvent(ICCNLine iccnl, int i, bool b1, bool b2)
		{
			int j = b1?1:0;
			int k = b2?1:0;
			// Each end balances one start. After two starts and two ends the count goes 2, then 1,
			// then 0, and the manager is removed only at the second end.
			bargeCount--;
			if (bargeCount == 0)
			{
				// The removal key is the event's transaction argument i, together with this
				// manager's own callId and bridgeParticipantID.
				bargeFactory.removeBargeManager(i, callId, bridgeParticipantID);
				provider.jtapiImplDebugTrace("BargeManager:BargeEndedEvent(): removing the BargeManager from BargeFactory");
			}
			provider.jtapiImplDebugTrace("BargeManager:BargeEndedEvent(): bargeStartEndCount=" + bargeCount + " transactonID=" + i + " success=" + (j == 1 ? "true" : "false") + " bRemoteInUse=" + (k == 1 ? "true" : "false") + " ccnLine=" + iccnl);
		}

		public void  cBargeStartedEvent(AddressCallObserver aco, ICCNLine iccnl, int i, System.String str1, System.String str2, com.calranex.cti.client.CCNGlobalCallID ccngcid1, com.calranex.cti.client.CCNGlobalCallID ccngcid2, bool b, System.String str3)
		{
			int j = b?1:0;
			// Same bookkeeping as bargeStartedEvent, except that endpointType is left unchanged.
			bargeCall = callFactory.findCall(ccngcid2);
			conferenceCall = callFactory.findCall(ccngcid1);
			bargeContext = str3;
			bargeCount++;
			provider.jtapiImplDebugTrace("BargeManager:CBargeStartedEvent(): bargeStartEndCount=" + bargeCount + " controllerName=" + str1 + " controllerNumber=" + str2 + " addressCallObserver=" + aco + " ccnLine=" + iccnl + " transactionID=" + i + " bRemoteInUse=" + (j == 1 ? "true" : "false"));
		}

		public void  cBargeEndedEvent(ICCNLine iccnl, int i, bool b1, bool b2)
		{
			int j = b2?1:0;
			int k = b1?1:0;
			// Shares the one counter with the plain barge events, so mixed barge and cBarge starts
			// and ends are balanced together.
			bargeCount--;
			if (bargeCount == 0)
			{
				bargeFactory.removeBargeManager(i, callId, bridgeParticipantID);
				provider.jtapiImplDebugTrace("BargeManager:CargeEndedEvent(): removing the BargeManager from BargeFactory");
			}
			provider.jtapiImplDebugTrace("BargeManager:CBargeEndedEvent(): bargeStartEndCount=" + bargeCount + " ccnLine=" + iccnl + " bRemoteInUse=" + (j == 1 ? "true" : "false") + " success=" + (k == 1 ? "true" : "false"));
		}

		internal ProviderImpl provider;
		internal CallFactory callFactory;
		internal BargeFactory bargeFactory;
		/// <summary>
		/// Number of start events not yet matched by an end event; when it returns to 0 the manager
		/// removes itself from bargeFactory.
		/// </summary>
		internal int bargeCount;
		internal int transactionId;
		internal com.calranex.cti.client.CCNGlobalCallID bridgeParticipantID;
		internal com.calranex.cti.client.CCNGlobalCallID callId;
		internal CallImpl bargeCall;
		internal CallImpl conferenceCall;
		/// <summary>
		/// Passed to the call-manager calls in globalCallIDChanged; it is 100 from the constructor
		/// and 509 after bargeStartedEvent.
		/// </summary>
		internal int endpointType;
		internal System.String bargeContext;

		/// <summary>
		/// A constructor for BargeManager
		/// </summary>
		/// <param name="aprovider">provider for this BargeManager</param>
		/// <param name="i">transaction</param>
		/// <param name="bargefactory">BargeFactory</param>
		/// <param name="callID">the target call id</param>
		/// <param name="bridgeParticipantID">the initiator call id</param>
		internal BargeManager(ProviderImpl aprovider, int i, BargeFactory bargefactory, com.calranex.cti.client.CCNGlobalCallID callID, com.calranex.cti.client.CCNGlobalCallID bridgeParticipantID)
		{
			// The call factory is taken from the provider once at construction, and every later
			// findCall and findCallManager uses it.
			endpointType = 100;
			bargeFactory = bargefactory;
			callFactory = aprovider.Get_callFactory();
			transactionId = i;
			this.callId = callID;
			this.bridgeParticipantID = bridgeParticipantID;
			provider = aprovider;
		}
		
		public void  globalCallIDChanged(ICCNCall iccnc, JTAPICallInfo jtapici, AddressImpl ai, CallImpl ci1, CallImpl ci2)
		{
			// A null ci1 is only traced, and no call manager is notified.
			if (ci1 == null)
			{
				provider.jtapiImplDebugTrace("BargeManager:GlobalCallIDChanged(): finalCall is null, possible error !!");
			}
			else
			{
				provider.jtapiImplDebugTrace("BargeManager:GlobalCallIDChanged(): Address=" + ai.toPrintString() + " FinalCall=" + ci1 + " ThisCall=" + ci2 + " Reason=" + jtapici.getReason());
				if (ci2 != null)
				{
					ci1.m_callManager.Z(iccnc, ai, jtapici.getReason(), jtapici, endpointType);
					ci2.m_callManager.Z(iccnc, jtapici.getReason(), endpointType);
				}
				else
				{
					ci1.m_callManager.I(iccnc, ai, jtapici.getReason(), jtapici, endpointType);
				}
			}
		}
	}
}
