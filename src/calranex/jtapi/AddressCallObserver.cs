/*
 * Receives call, line, transfer, conference and barge events for one address and routes each one
 * to the object that holds its state. Per-call events are keyed by the call's global call ID and
 * go to a CallManager found through the provider's call factory. Multi-call operations are keyed
 * by transaction ID and go to transfer, conference or barge managers from the matching factories.
 * Line-level events pass straight to the address. The provider, the address and the four factories
 * are fixed at construction, while the table of per-line observers and the list of call-filter
 * lines change as lines are added, removed or closed. When a needed manager is not found, most
 * handlers write a debug trace and return.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using javax.telephony;
using javax.telephony.events;
using com.calranex.cti.client;
using com.calranex.cti.util;

namespace com.calranex.jtapi {
	/// <summary>
	/// Each instance serves one address. It caches that address's provider and the provider's call,
	/// transfer, conference and barge factories, so every handler resolves managers through the
	/// same factories the provider uses. The internal constructor needs the address to already have
	/// a provider.
	/// </summary>
	[SourceFile("CTQF")]
	public class AddressCallObserver : java.lang.Object {
		/// <summary>
		/// The address's provider, cast to ProviderImpl in the constructor. It supplies debug
		/// tracing, the exception handler, the JTAPI properties, the configured progress causes and
		/// the global call change manager.
		/// </summary>
		internal ProviderImpl provider;
		
		/// <summary>
		/// The single address this observer reports for. Handlers cast it to AddressImpl or Address
		/// to choose a manager overload, and line-level events are forwarded to it directly.
		/// </summary>
		internal IntraProviderAddress address;
		
		/// <summary>
		/// Looked up by global call ID in the party-info and conference-state handlers, and by
		/// transaction ID, with or without both call IDs, in the barge handlers. In the first two
		/// handlers, a barge manager that is found takes the event away from the call manager.
		/// </summary>
		internal BargeFactory bargeFactory;
		
		/// <summary>
		/// Starts true. Both addLine and the enable and disable methods overwrite it, so it holds
		/// whichever of these ran last. isActive requires it to be true.
		/// </summary>
		internal bool eventsEnabled;
		
		/// <summary>
		/// Lines with call filtering enabled. The add method's contains check keeps each line in
		/// the list at most once.
		/// </summary>
		internal ArrayList callFilterLines;
		
		/// <summary>
		/// Maps each opened line to its LineObserverImpl. enableEvents and disableEvents lock this
		/// table while they walk it, and isActive treats an empty table as inactive.
		/// </summary>
		internal java.util.Hashtable lineObservers;
		
		/// <summary>
		/// Resolves the CallImpl or CallManager for a global call ID. getCallManager goes through
		/// its getCallManager, while most event handlers use its findCallManager.
		/// </summary>
		internal CallFactory callFactory;
		
		/// <summary>
		/// Supplies transfer managers by transaction ID: obtainTransferManager when a transfer
		/// starts or a type 2 conference state arrives, and getTransferManager when a transfer
		/// ends.
		/// </summary>
		internal TransferFactory transferFactory;
		
		/// <summary>
		/// Used through getOrCreateConferenceManager at conference start, getConferenceManager at
		/// conference end, and removeConferenceManager once the end handler reports completion.
		/// </summary>
		internal ConferenceFactory conferenceFactory;
		
		/// <summary>
		/// Synchronized on this observer instance, so concurrent lookups through this method run
		/// one at a time. The result can be null; newCall, existingCall and callClosed check for
		/// that.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public CallManager getCallManager(ICCNCall call) {
			return this.callFactory.getCallManager(call.getGlobalCallID());
		}
		
		/// <summary>
		/// The main new-call path. The other two newCall overloads pass the reason from
		/// callInfo.getReason() instead. The raw callInfo is wrapped in a new JTAPICallInfo bound
		/// to the provider before it is handed on. If no manager exists for the call's global ID,
		/// only a trace is written.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void newCall(ICCNCall call, ICCNCallInfo callInfo, int type, byte[] data, int state, int origin, int reason) {
			CallManager callManager = this.getCallManager(call);
			if (callManager == null) {
				this.provider.jtapiImplDebugTrace("AddressCallObserver.newCall(): CallManager not found");
			} else {
				callManager.I(call, (AddressImpl)this.address, new JTAPICallInfo(callInfo, this.provider), type, data, state, origin, reason);
			}
		}
		
		/// <summary>
		/// Copies the 15 fields of one participant record, in order, into a
		/// JTAPICCNParticipantInfo. A null record gives null, so converted arrays keep null entries
		/// at the same positions as the source.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private JTAPICCNParticipantInfo toParticipantInfo(CCNParticipantInfo info) {
			if (info != null) {
				return new JTAPICCNParticipantInfo(info.number, info.unModifiedNumber, info.name, info.numberPI, info.namePI, info.endpointType, info.state, info.partition, info.unicodeUnModifiedNumberDisplayName, info.locale, info.partyDnInfo, info.callId, info.huntMemberDN, info.huntMemberPartition, info.bridgeParticipantID);
			}
			return null;
		}
		
		/// <summary>
		/// Returns the stored address typed as AddressImpl. The hold, recording, monitoring and
		/// attribute handlers pass the address through this method rather than a cast.
		/// </summary>
		public AddressImpl getAddress() {
			return this.address;
		}
		
		/// <summary>
		/// The provider has to be read from the address first, because all four factory fields come
		/// from it. The line table and the filter list start empty and events start enabled, so a
		/// new observer is not active until addLine puts a line in the table.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal AddressCallObserver(IntraProviderAddress address) {
			this.eventsEnabled = true;
			this.callFilterLines = new ArrayList();
			this.provider = (ProviderImpl)address.getProvider();
			this.address = address;
			this.lineObservers = new java.util.Hashtable();
			this.callFactory = this.provider.Get_callFactory();
			this.transferFactory = this.provider.Get_transferFactory();
			this.conferenceFactory = this.provider.Get_conferenceFactory();
			this.bargeFactory = this.provider.Get_bargeFactory();
		}
		
		/// <summary>
		/// True only when events are enabled and at least one line observer exists. Example: after
		/// addLine(A, true) then addLine(B, false), eventsEnabled is false, so this returns false
		/// even though A's observer was created with events on.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool isActive() {
			return this.eventsEnabled && !this.lineObservers.isEmpty();
		}
		
		/// <summary>
		/// The flag is stored before the observer is built, so it changes even if construction
		/// fails. The line is placed in the table before address.lineOpened runs, so a failure
		/// inside lineOpened leaves the observer registered.
		/// </summary>
		[Throws(new string[]{
			"com.calranex.jtapi.LineOpenFailedException"
		}), MethodImpl(MethodImplOptions.NoInlining)]
		internal void addLine(ICCNLine line, bool enableEvents) {
			try {
				this.eventsEnabled = enableEvents;
				LineObserverImpl lineObserver = new LineObserverImpl(this.provider, this, line, enableEvents);
				// Putting the same line twice replaces its earlier observer in the table without
				// calling close() on the replaced one.
				this.lineObservers.put(line, lineObserver);
				this.address.lineOpened(line);
			} catch (System.Exception ex) {
				// MapException turns the caught exception into its Java form. A null result means
				// it is not a java.lang.Exception, and it is rethrown unchanged. Otherwise it is
				// wrapped in a LineOpenFailedException with a message starting "caught " and
				// passed to the provider's exception handler instead of leaving this method.
				java.lang.Exception mapped = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (mapped == null) {
					throw;
				}
				this.provider.getExHandler().handle(this, new LineOpenFailedException("caught " + mapped));
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void removeLine(ICCNLine line) {
			// Removing an unknown line is a no-op. Otherwise the removed observer has close() called
			// on it after it leaves the table.
			LineObserverImpl lineObserverImpl = (LineObserverImpl)this.lineObservers.remove(line);
			if (lineObserverImpl != null) {
				lineObserverImpl.close();
			}
		}
		
		/// <summary>
		/// The walk holds the table's monitor, which java.util.Hashtable's own synchronized methods
		/// also use. Puts and removes from other threads therefore wait until every observer has
		/// been switched. With an empty table only the flag changes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void enableEvents() {
			java.util.Hashtable obj = this.lineObservers;
			lock (obj) {
				this.eventsEnabled = true;
				if (!this.lineObservers.isEmpty()) {
					java.util.Enumeration enumeration = this.lineObservers.elements();
					while (enumeration.hasMoreElements()) {
						LineObserverImpl lineObserverImpl = (LineObserverImpl)enumeration.nextElement();
						lineObserverImpl.enableEvents();
					}
				}
			}
		}
		
		/// <summary>
		/// Mirrors enableEvents. Clearing the flag is enough to make isActive return false, even
		/// before any observer is visited.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void disableEvents() {
			java.util.Hashtable obj = this.lineObservers;
			lock (obj) {
				this.eventsEnabled = false;
				if (!this.lineObservers.isEmpty()) {
					java.util.Enumeration enumeration = this.lineObservers.elements();
					while (enumeration.hasMoreElements()) {
						LineObserverImpl lineObserverImpl = (LineObserverImpl)enumeration.nextElement();
						lineObserverImpl.disableEvents();
					}
				}
			}
		}
		
		/// <summary>
		/// Adding a line that is already listed does nothing. The remove method below likewise
		/// ignores a line that is not listed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void addOpenedLineWithCallFilterEnable(ICCNLine line) {
			if (!this.callFilterLines.contains(line)) {
				this.callFilterLines.addElement(line);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void removeOpenedLineWithCallFilterEnable(ICCNLine line) {
			if (this.callFilterLines.contains(line)) {
				this.callFilterLines.removeElement(line);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getLineCallFilterEnabledSize() {
			return this.callFilterLines.size();
		}
		
		/// <summary>
		/// Returns the list field itself, so a caller that changes it changes this observer's
		/// filter set and the count reported by getLineCallFilterEnabledSize.
		/// </summary>
		public ArrayList getLinesWithCallFilterEnabled() {
			return this.callFilterLines;
		}
		
		/// <summary>
		/// Enumerates the same list that the add and remove methods maintain.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Iterator getLinesCallFilterEnabledElements() {
			return this.callFilterLines.elements();
		}
		
		/// <summary>
		/// Checks for a CallImpl through findCall before any manager is involved. Only a known call
		/// can reach the state rewrite and the manager below.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void callStateChanged(ICCNCall call, ICCNCallInfo callInfo, int state, int cause, string info, int reason) {
			CCNGlobalCallID globalCallID = call.getGlobalCallID();
			CallImpl callImpl = this.callFactory.findCall(globalCallID);
			// A call with no CallImpl is not forwarded. The factory's removeAlias is called with its
			// global call ID, and the event stops here.
			if (callImpl == null) {
				this.callFactory.removeAlias(globalCallID);
				return;
			}
			// State 17 is replaced by 14 when the cause appears in the provider's configured list,
			// and the loop stops at the first match. Example: with a list of {5, 9}, state 17 with
			// cause 9 becomes 14, while cause 7 leaves it at 17. Other states, or a null list,
			// pass through unchanged.
			if (state == 17 && this.provider.getUseProgressAsDisconnectedCauses() != null) {
				int[] useProgressAsDisconnectedCauses = this.provider.getUseProgressAsDisconnectedCauses();
				for (int i = 0; i < useProgressAsDisconnectedCauses.Length; i++) {
					if (cause == useProgressAsDisconnectedCauses[i]) {
						state = 14;
						break;
					}
				}
			}
			// The manager receives the state after any rewrite, not the value that arrived,
			// together with the call info wrapped in a new JTAPICallInfo.
			this.getCallManager(call).I(call, state, cause, (AddressImpl)this.address, info, new JTAPICallInfo(callInfo, this.provider), reason);
		}
		
		/// <summary>
		/// Delegates to the seven-argument overload with the reason from callInfo.getReason().
		/// callInfo is dereferenced here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void newCall(ICCNCall call, ICCNCallInfo callInfo, int type, byte[] data, int state, int origin) {
			this.newCall(call, callInfo, type, data, state, origin, callInfo.getReason());
		}
		
		/// <summary>
		/// A null originalCall skips the copy, and the call is then handled the same way as in the
		/// six-argument overload.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void newCall(ICCNCall call, ICCNCallInfo callInfo, int type, byte[] data, int state, int origin, CallImpl originalCall) {
			CallManager callManager = this.getCallManager(call);
			if (callManager == null) {
				this.provider.jtapiImplDebugTrace("AddressCallObserver.newCall(): CallManager not found");
			} else {
				// When an original call is given, its called and calling addresses, the fields
				// passed alongside them and the called party info are copied onto the new call's
				// manager. This happens before the manager handles the new call, so that handling
				// sees them. The called party info is wrapped in a new CalranexPartyInfoImpl.
				if (originalCall != null) {
					callManager.cnc.setCalledAddress(originalCall.getCalledAddress(), originalCall.isCalledAddressPI, originalCall.isCalledDisplayNamePI);
					callManager.cnc.setCalledPartyInfo(new CalranexPartyInfoImpl(originalCall.getCalledPartyInfo()));
					callManager.cnc.setCallingAddress(originalCall.getCallingAddress(), originalCall.isCallingAddressPI, originalCall.isCallingDisplayNamePI);
				}
				callManager.I(call, (AddressImpl)this.address, new JTAPICallInfo(callInfo, this.provider), type, data, state, origin, callInfo.getReason());
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void callSecurityStatusUpdateEvent(ICCNCall call, int status) {
			// Most per-call events look the manager up through the factory's findCallManager rather than
			// getCallManager. When it is absent they only trace and return.
			CallManager callManager = this.callFactory.findCallManager(call.getGlobalCallID());
			if (callManager == null) {
				this.provider.jtapiImplDebugTrace("AddressCallObserver.SecurityStatusUpdateEvent(): CallManager not found");
			} else {
				callManager.I((AddressImpl)this.address, call, status);
			}
		}
		
		/// <summary>
		/// Converts the participant array element by element into a new array of the same length. A
		/// null array is passed on as null. All other arguments go to the manager unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void existingCall(ICCNCall call, ICCNCallInfo callInfo, int type, byte[] data, int state, int origin, int reason, CCNParticipantInfo[] participants, bool flag1, string info1, string info2, bool flag2, int value, string info3) {
			CallManager callManager = this.getCallManager(call);
			if (callManager == null) {
				this.provider.jtapiImplDebugTrace("AddressCallObserver.existingCall(): CallManager not found");
			} else {
				JTAPICCNParticipantInfo[] array = null;
				if (participants != null) {
					array = new JTAPICCNParticipantInfo[participants.Length];
					for (int num = 0; num < array.Length; num++) {
						array[num] = this.toParticipantInfo(participants[num]);
					}
				}
				callManager.I(call, (AddressImpl)this.address, new JTAPICallInfo(callInfo, this.provider), type, data, state, origin, reason, array, flag1, info1, info2, flag2, value, info3);
			}
		}
		
		/// <summary>
		/// Two lookups happen here: findCall by global ID, then getCallManager. A call unknown to
		/// findCall is dropped without any trace, and only a known call whose manager is then
		/// missing gets traced.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void callClosed(ICCNCall call, int cause) {
			if (this.callFactory.findCall(call.getGlobalCallID()) != null) {
				CallManager callManager = this.getCallManager(call);
				if (callManager == null) {
					this.provider.jtapiImplDebugTrace("AddressCallObserver.callClosed(): CallManager not found");
				} else {
					callManager.I(call, (AddressImpl)this.address, cause);
				}
			}
		}
		
		/// <summary>
		/// The manager receives the fixed values 100 and 100 together with the reason read from the
		/// call's own call info. call.getCallInfo() is dereferenced.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void callHoldReversionEvent(ICCNCall call) {
			CallManager callManager = this.callFactory.findCallManager(call.getGlobalCallID());
			if (callManager == null) {
				this.provider.jtapiImplDebugTrace("AddressCallObserver.holdReversionEvent(): CallManager not found");
			} else {
				callManager.I(call, this.getAddress(), 100, 100, call.getCallInfo().getReason());
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void callRecordingStartedEvent(ICCNCall call) {
			CallManager callManager = this.callFactory.findCallManager(call.getGlobalCallID());
			if (callManager == null) {
				this.provider.jtapiImplDebugTrace("AddressCallObserver.callRecordingStartedEvent(): CallManager not found");
			} else {
				callManager.I(call, this.getAddress());
			}
		}
		
		/// <summary>
		/// Both integers go to the manager in the order received, as they do in the two monitoring
		/// handlers below.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void callRecordingEndedEvent(ICCNCall call, int value1, int value2) {
			CallManager callManager = this.callFactory.findCallManager(call.getGlobalCallID());
			if (callManager == null) {
				this.provider.jtapiImplDebugTrace("AddressCallObserver.callRecordingEndedEvent(): CallManager not found");
			} else {
				callManager.I(call, this.getAddress(), value1, value2);
			}
		}
		
		/// <summary>
		/// Monitoring start goes to the manager's Z overload with the same argument shape that
		/// recording end passes to I.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void callMonitoringStartedEvent(ICCNCall call, int value1, int value2) {
			CallManager callManager = this.callFactory.findCallManager(call.getGlobalCallID());
			if (callManager == null) {
				this.provider.jtapiImplDebugTrace("AddressCallObserver.callMonitoringStartedEvent(): CallManager not found");
			} else {
				callManager.Z(call, this.getAddress(), value1, value2);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void callMonitoringEndedEvent(ICCNCall call, int value1, int value2, int value3, int value4) {
			CallManager callManager = this.callFactory.findCallManager(call.getGlobalCallID());
			if (callManager == null) {
				this.provider.jtapiImplDebugTrace("AddressCallObserver.callMonitoringEndedEvent(): CallManager not found");
			} else {
				callManager.I(call, this.getAddress(), value1, value2, value3, value4);
			}
		}
		
		/// <summary>
		/// The attribute info object is handed on unchanged with the address from getAddress.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void callAttributeInfoEvent(ICCNCall call, CCNCallAttributeInfo attributeInfo) {
			CallManager callManager = this.callFactory.findCallManager(call.getGlobalCallID());
			if (callManager == null) {
				this.provider.jtapiImplDebugTrace("AddressCallObserver.callAttributeInfoEvent(): CallManager not found");
			} else {
				callManager.I(call, this.getAddress(), attributeInfo);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void dtmfEvent(ICCNCall call, int digit) {
			CallManager callManager = this.callFactory.findCallManager(call.getGlobalCallID());
			if (callManager == null) {
				this.provider.jtapiImplDebugTrace("AddressCallObserver.dtmfEvent(): CallManager not found");
			} else {
				callManager.Z((AddressImpl)this.address, call, digit);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void toneChanged(ICCNCall call, int tone, int value1, int value2) {
			CallManager callManager = this.callFactory.findCallManager(call.getGlobalCallID());
			if (callManager == null) {
				this.provider.jtapiImplDebugTrace("AddressCallObserver.toneChanged(): CallManager not found");
			} else {
				callManager.I((AddressImpl)this.address, call, tone, value1, value2);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void globalCallIDChanged(ICCNCall call, ICCNCallInfo callInfo, CCNGlobalCallID oldCallID, CCNGlobalCallID newCallID) {
			// A change of global call ID is handed to the provider's global call change manager rather than to
			// a call manager, since the lookup key itself is changing.
			this.provider.Get_globalCallChangeMgr().I(call, callInfo, oldCallID, newCallID, (AddressImpl)this.address);
		}
		
		/// <summary>
		/// A call manager must exist before the barge manager is looked up, even though a barge
		/// manager that is found receives the event in its place. The call info is wrapped in a new
		/// JTAPICallInfo on either path.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void callPartyInfoChanged(ICCNCall call, ICCNCallInfo callInfo, bool flag1, bool flag2, int reason) {
			CallManager callManager = this.callFactory.findCallManager(call.getGlobalCallID());
			if (callManager == null) {
				this.provider.jtapiImplDebugTrace("AddressCallObserver.existingCall(): CallManager not found");
			} else {
				BargeManager bargeManager = this.bargeFactory.getBargeManager(call.getGlobalCallID());
				if (bargeManager != null) {
					bargeManager.callPartyInfoChanged(this.address, call, new JTAPICallInfo(callInfo, this.provider), flag1, flag2, reason);
				} else {
					callManager.I((AddressImpl)this.address, call, new JTAPICallInfo(callInfo, this.provider), flag1, flag2, reason);
				}
			}
		}
		
		/// <summary>
		/// The manager receives info5, info2, info6 and info4 in that order, followed by every
		/// argument from value1 onward. info1 and info3 are not forwarded.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void callPrivacyChangedEvent(ICCNCall call, string info1, string info2, string info3, string info4, string info5, string info6, int value1, bool flag1, bool flag2, bool flag3, bool flag4, string info7, string info8, int value2, int value3, string info9, string info10, string info11) {
			CallManager callManager = this.callFactory.findCallManager(call.getGlobalCallID());
			if (callManager == null) {
				this.provider.jtapiImplDebugTrace("AddressCallObserver.existingCall(): CallManager not found");
			} else {
				callManager.I((AddressImpl)this.address, call, info5, info2, info6, info4, value1, flag1, flag2, flag3, flag4, info7, info8, value2, value3, info9, info10, info11);
			}
		}
		
		/// <summary>
		/// Takes and arranges its arguments exactly as callPrivacyChangedEvent does, but sends them
		/// to the manager's Z overload.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void callSelectChangedEvent(ICCNCall call, string info1, string info2, string info3, string info4, string info5, string info6, int value1, bool flag1, bool flag2, bool flag3, bool flag4, string info7, string info8, int value2, int value3, string info9, string info10, string info11) {
			CallManager callManager = this.callFactory.findCallManager(call.getGlobalCallID());
			if (callManager == null) {
				this.provider.jtapiImplDebugTrace("AddressCallObserver.existingCall(): CallManager not found");
			} else {
				callManager.Z((AddressImpl)this.address, call, info5, info2, info6, info4, value1, flag1, flag2, flag3, flag4, info7, info8, value2, value3, info9, info10, info11);
			}
		}
		
		/// <summary>
		/// Routing order: a call manager must exist first. If a barge manager exists for the call's
		/// global ID, it alone takes the event. Otherwise a type 2 event first reaches a transfer
		/// manager, if one is found or obtained, and then every event on this path reaches the call
		/// manager.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void conferenceStateChanged(ICCNCall call, int transactionId, CCNGlobalCallID globalCallID, int state, CCNParticipantInfo controller, CCNParticipantInfo[] participants, CCNParticipantInfo participant, int type, ICCNCall[] calls, CCNParticipantInfo otherParticipant, string info1, string info2, string info3, bool flag, string info4) {
			CallManager callManager = this.callFactory.findCallManager(call.getGlobalCallID());
			if (callManager == null) {
				this.provider.jtapiImplDebugTrace("AddressCallObserver.existingCall(): CallManager not found");
			} else {
				JTAPICCNParticipantInfo[] array = null;
				if (participants != null) {
					array = new JTAPICCNParticipantInfo[participants.Length];
					for (int num = 0; num < array.Length; num++) {
						array[num] = this.toParticipantInfo(participants[num]);
					}
				}
				// The single participants are converted the same way as the array, and any of them
				// may come out null.
				JTAPICCNParticipantInfo controllerInfo = this.toParticipantInfo(controller);
				JTAPICCNParticipantInfo participantInfo = this.toParticipantInfo(participant);
				JTAPICCNParticipantInfo otherParticipantInfo = this.toParticipantInfo(otherParticipant);
				BargeManager bargeManager = this.bargeFactory.getBargeManager(call.getGlobalCallID());
				if (bargeManager != null) {
					bargeManager.conferenceStateChanged(call, this.address, transactionId, globalCallID, state, controllerInfo, array, participantInfo, type);
				} else {
					// For type 2, the transfer manager already held in the call manager's cnk is
					// preferred. A new one is obtained by transaction ID only when cnk is null
					// and, with hunt lists enabled, the call has no hunt connections. Example:
					// hunt lists on, cnk null, two hunt connections: no transfer manager is used,
					// a trace is written, and only the call manager gets the event.
					if (type == 2) {
						TransferManager transferManager = callManager.cnk;
						if (transferManager == null) {
							if (this.provider.getJTAPIProperties().getHuntListEnabled()) {
								// Here a null or an empty hunt connection array both count as
								// none. In conferenceStartedEvent, any non-null array counts.
								if (callManager.cnc.getHuntConnections() != null && callManager.cnc.getHuntConnections().Length > 0) {
									this.provider.jtapiImplDebugTrace("Call :" + call + "HuntConnections - not creating TM");
								} else {
									transferManager = this.transferFactory.obtainTransferManager(transactionId);
								}
							} else {
								transferManager = this.transferFactory.obtainTransferManager(transactionId);
							}
						}
						if (transferManager != null) {
							this.provider.jtapiImplDebugTrace("Call :" + call + "AddressCallObserver.conferenceStateChanged()");
							transferManager.conferenceStateChanged(call, (AddressImpl)this.address, transactionId, globalCallID, state, controllerInfo, array, participantInfo, type);
						}
					}
					callManager.I(call, (AddressImpl)this.address, transactionId, globalCallID, state, controllerInfo, array, participantInfo, type, otherParticipantInfo, info1, info2, info3, flag, info4);
				}
			}
		}
		
		/// <summary>
		/// When the final and other call IDs are non-null and equal, the event is traced and
		/// skipped. A null finalCallID always goes on to transfer handling.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void transferStartedEvent(ICCNLine line, int transactionId, string info1, string info2, CCNGlobalCallID finalCallID, CCNGlobalCallID otherCallID, int value, int type, bool flag, string info3, string info4, string info5, string info6, CCNCallID callID1, CCNCallID callID2) {
			if (finalCallID != null && finalCallID.equals(otherCallID)) {
				this.provider.jtapiImplDebugTrace("Line :" + line + "AddressCallObserver.transferStartedEvent():  Ignoring for SIP Barge scenario FinalCall=" + finalCallID + " OtherCall=" + otherCallID);
			} else {
				TransferManager transferManager = null;
				// For type 1, the transfer manager already attached to the other call's manager is
				// reused when that call is known. Any other type, or a miss, falls back to
				// obtainTransferManager by transaction ID, and a null result ends the event
				// silently.
				if (type == 1) {
					CallImpl callImpl = this.callFactory.findCall(otherCallID);
					if (callImpl != null) {
						transferManager = callImpl.m_callManager.cnk;
					}
				}
				if (transferManager == null) {
					transferManager = this.transferFactory.obtainTransferManager(transactionId);
				}
				if (transferManager != null) {
					transferManager.transferStartedEvent(this, line, transactionId, info1, info2, finalCallID, otherCallID, value, type, flag, info3, info4, callID1, callID2);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void transferEndedEvent(ICCNLine line, int transactionId, bool flag1, bool flag2, ICCNCall[] calls) {
			// Transfer end uses the factory's getTransferManager lookup by transaction ID, while transfer start
			// uses obtainTransferManager. A missing manager is only traced.
			TransferManager transferManager = this.transferFactory.getTransferManager(transactionId);
			if (transferManager != null) {
				transferManager.transferEndedEvent(this.address, line, transactionId, flag1, flag2, calls);
			} else {
				this.provider.jtapiImplDebugTrace("Line :" + line + "AddressCallObserver.TransferEndedEvent(): TxMgr not found !!");
			}
		}
		
		/// <summary>
		/// The hunt checks run only when hunt lists are enabled. A known controller call, or any
		/// known listed call, with a non-null hunt connection array marks the event as a hunt case,
		/// and the loop stops at the first hit. Example: with three call IDs where the second has
		/// hunt connections, the third is never looked up, and the event is traced and ignored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void conferenceStartedEvent(ICCNLine line, int transactionId, string info1, string info2, CCNGlobalCallID controllerCallID, CCNGlobalCallID[] callIDs, bool flag, string info3, string info4, string info5, int value1, int[] values, string info6, int value2, CCNPartyDnInfo partyDnInfo, string info7, string info8, string info9, string info10, string info11, string info12) {
			bool huntConnection = false;
			if (this.provider.getJTAPIProperties().getHuntListEnabled()) {
				CallImpl controllerCall = this.callFactory.findCall(controllerCallID);
				if (controllerCall != null && controllerCall.getHuntConnections() != null) {
					huntConnection = true;
				}
				if (callIDs != null && callIDs.Length > 0) {
					for (int i = 0; i < callIDs.Length; i++) {
						CallImpl callImpl = this.callFactory.findCall(callIDs[i]);
						if (callImpl != null && callImpl.getHuntConnections() != null) {
							huntConnection = true;
							break;
						}
					}
				}
			}
			if (!huntConnection) {
				// Uses getOrCreateConferenceManager, so the start event may create the manager
				// that conferenceEndedEvent later fetches and removes under the same transaction
				// ID.
				ConferenceManager conferenceManager = this.conferenceFactory.getOrCreateConferenceManager(transactionId);
				if (conferenceManager != null) {
					conferenceManager.conferenceStartedEvent(this, line, transactionId, info1, info2, controllerCallID, callIDs, flag, info3, info4, info5, value1, values, info6, value2, partyDnInfo, info7, info8);
				}
			} else {
				this.provider.jtapiImplDebugTrace("Line :" + line + "Ignoring conferenceStartedEvent() for huntConnection");
			}
		}
		
		/// <summary>
		/// The manager is removed from the factory only when its end handler returns true. On false
		/// it stays registered under the transaction ID, so a later end event for that ID still
		/// finds it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void conferenceEndedEvent(ICCNLine line, int transactionId, bool flag1, bool flag2, ICCNCall[] calls, string info1, string info2, string info3, string info4) {
			ConferenceManager conferenceManager = this.conferenceFactory.getConferenceManager(transactionId);
			if (conferenceManager != null) {
				this.provider.jtapiImplDebugTrace("Line :" + line + "AddressCallObserver.conferenceEndedEvent()");
				if (conferenceManager.conferenceEndedEvent(this.address, line, transactionId, flag1, flag2, calls)) {
					this.conferenceFactory.removeConferenceManager(transactionId);
				}
			} else {
				this.provider.jtapiImplDebugTrace("Line :" + line + "AddressCallObserver.conferenceEndedEvent(): ConferenceManager Not found !!");
			}
		}
		
		/// <summary>
		/// Looks the manager up by transaction ID plus both call IDs, while bargeEndedEvent uses
		/// the transaction ID alone. Unlike the end handler, a missing manager here leaves no
		/// trace.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void bargeStartedEvent(ICCNLine line, int transactionId, string cgpn, string unmodifiedCgpn, CCNGlobalCallID prev, CCNGlobalCallID newcc, bool security, string calltype) {
			BargeManager bargeManager = this.bargeFactory.getBargeManager(transactionId, prev, newcc);
			if (bargeManager != null) {
				this.provider.jtapiImplDebugTrace("Line :" + line + "AddressCallObserver.bargeStartedEvent()");
				bargeManager.bargeStartedEvent(this, line, transactionId, cgpn, unmodifiedCgpn, prev, newcc, security, calltype);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void bargeEndedEvent(ICCNLine line, int transactionId, bool flag1, bool flag2) {
			BargeManager bargeManager = this.bargeFactory.getBargeManager(transactionId);
			if (bargeManager != null) {
				this.provider.jtapiImplDebugTrace("Line :" + line + "AddressCallObserver.bargeEndedEvent()");
				bargeManager.bargeEndedEvent(line, transactionId, flag1, flag2);
			} else {
				this.provider.jtapiImplDebugTrace("Line :" + line + "AddressCallObserver.bargeEndedEvent(): BargeManager not found !!");
			}
		}
		
		/// <summary>
		/// Routed the same way as bargeStartedEvent, but to the barge manager's cBarge methods, and
		/// its end event uses the matching cBarge end method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void cBargeStartedEvent(ICCNLine line, int transactionId, string cgpn, string unmodifiedCgpn, CCNGlobalCallID prev, CCNGlobalCallID newcc, bool security, string fn, string swi, string mediaTransportType) {
			BargeManager bargeManager = this.bargeFactory.getBargeManager(transactionId, prev, newcc);
			if (bargeManager != null) {
				this.provider.jtapiImplDebugTrace("Line :" + line + "AddressCallObserver.cBargeStartedEvent()");
				bargeManager.cBargeStartedEvent(this, line, transactionId, cgpn, unmodifiedCgpn, prev, newcc, security, fn);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void cBargeEndedEvent(ICCNLine line, int transactionId, bool flag1, bool flag2) {
			BargeManager bargeManager = this.bargeFactory.getBargeManager(transactionId);
			if (bargeManager != null) {
				this.provider.jtapiImplDebugTrace("Line :" + line + "AddressCallObserver.cBargeEndedEvent()");
				bargeManager.cBargeEndedEvent(line, transactionId, flag1, flag2);
			} else {
				this.provider.jtapiImplDebugTrace("Line :" + line + "AddressCallObserver.cBargeEndedEvent(): BargeManager not found !!");
			}
		}
		
		/// <summary>
		/// Unlike most per-call handlers, this one passes no address. Only the call and the two
		/// values go to the manager.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void playDTMFComplete(ICCNCall call, int value1, int value2) {
			CallManager callManager = this.callFactory.findCallManager(call.getGlobalCallID());
			if (callManager == null) {
				this.provider.jtapiImplDebugTrace("AddressCallObserver.playDTMFComplete(): CallManager not found");
			} else {
				callManager.I(call, value1, value2);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void callPresentEvent(ICCNCall call) {
			CallManager callManager = this.callFactory.findCallManager(call.getGlobalCallID());
			if (callManager == null) {
				this.provider.jtapiImplDebugTrace("AddressCallObserver.callPresentEvent(): CallManager not found");
			} else {
				callManager.I((AddressImpl)this.address, call);
			}
		}
		
		/// <summary>
		/// Forwarding information goes straight to the address, with no call or line lookup and no
		/// enabled check.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void lineCallForwardChanged(CCNCallForwardInformation[] forwardInfo) {
			this.address.lineCallForwardChanged(forwardInfo);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void lineClosed(ICCNLine line, int code) {
			// Unlike removeLine, a closed line is dropped from the table without calling close() on
			// its observer, before the address is told about the close.
			this.lineObservers.remove(line);
			this.address.lineClosed(line, code);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void lineInService(ICCNLine line) {
			this.address.lineInService(line);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void lineOutOfService(ICCNLine line, int code) {
			this.address.lineOutOfService(line, code);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AutoAcceptStatusChanged(ICCNLine line, int status) {
			this.address.AutoAcceptStatusChanged(line, status);
		}
		
		/// <summary>
		/// The two lineEvent overloads differ only in the code argument. With a code, the address
		/// hears that intercom info restoration failed; without one, it hears that intercom info
		/// changed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void lineEvent(ICCNLine line, int code) {
			this.address.intercomInfoRestorationFailed(line, code);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void lineEvent(ICCNLine line) {
			this.address.intercomInfoChanged(line);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void lineRecordingConfigChanged(ICCNLine line, int config) {
			this.address.LineRecordingConfigChanged(line, config);
		}
		
		/// <summary>
		/// The four strings reach the address in the order received.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void linePickupGroupChanged(ICCNLine line, string info1, string info2, string info3, string info4) {
			this.address.LinePickupGroupChanged(line, info1, info2, info3, info4);
		}
		
		/// <summary>
		/// Only the first call is used for the manager lookup. otherCall is passed along as it is
		/// and needs no manager of its own.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CallFeatureCancelledEvent(ICCNCall call, ICCNCall otherCall) {
			CallManager callManager = this.callFactory.findCallManager(call.getGlobalCallID());
			if (callManager != null) {
				callManager.I(call, otherCall);
			} else {
				this.provider.jtapiImplDebugTrace("AddressCallObserver.callFeatureCancelledEvent(): CallManager not found");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LineAssociatedInfoChanged(ICCNLine line, string info) {
			this.address.LineAssociatedInfoChanged(line, info);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CallOrphanStatusEvent(ICCNCall call, int status) {
			CallManager callManager = this.callFactory.findCallManager(call.getGlobalCallID());
			if (callManager != null) {
				callManager.I(call, status);
			} else {
				this.provider.jtapiImplDebugTrace("AddressCallObserver.CallOrphanStatusEvent(): CallManager not found");
			}
		}
		
		/// <summary>
		/// Casting the address to the Address interface selects the manager overload that takes an
		/// Address rather than an AddressImpl. The BIB ended and monitor-updated handlers do the
		/// same.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CallSendMediaToBIBStartedEvent(ICCNCall call) {
			CallManager callManager = this.callFactory.findCallManager(call.getGlobalCallID());
			if (callManager != null) {
				callManager.I(call, (Address)this.address);
			} else {
				this.provider.jtapiImplDebugTrace("AddressCallObserver.CallSendMediaToBIBStartedEvent(): CallManager not found");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CallSendMediaToBIBEndedEvent(ICCNCall call, int cause) {
			CallManager callManager = this.callFactory.findCallManager(call.getGlobalCallID());
			if (callManager != null) {
				callManager.I(call, (Address)this.address, cause);
			} else {
				this.provider.jtapiImplDebugTrace("AddressCallObserver.CallSendMediaToBIBEndedEvent(): CallManager not found");
			}
		}
		
		/// <summary>
		/// Forwards to the address exactly as received. This method does not consult
		/// isParkStatusEventEnabled itself.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void lineParkStatusEvent(ICCNLine line, CCNGlobalCallID globalCallID, string info1, int status, string info2, string info3, string info4, string info5, bool flag) {
			this.address.LineParkStatusEvent(line, globalCallID, info1, status, info2, info3, info4, info5, flag);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void lineMonitorTerminatedEvent(ICCNLine line, int value1, int value2, string info1, string info2, int value3, string info3) {
			this.address.LineMonitorTerminatedEvent(line, value1, value2, info1, info2, value3, info3);
		}
		
		/// <summary>
		/// The two values go to the manager in the order received, with the address cast to Address
		/// as in the BIB handlers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CallMonitorUpdatedEvent(ICCNCall call, int value1, int value2) {
			CallManager callManager = this.callFactory.findCallManager(call.getGlobalCallID());
			if (callManager != null) {
				callManager.I(call, (Address)this.address, value1, value2);
			} else {
				this.provider.jtapiImplDebugTrace("AddressCallObserver.CallMonitorUpdatedEvent(): CallManager not found");
			}
		}
		
		/// <summary>
		/// These four checks read the address's setting each time they run. A change made on the
		/// address takes effect at the next check, with no copy held in this observer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool isParkStatusEventEnabled() {
			return this.address.getParkStatusEventEnabled();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool isIntercomInfoChangedEnabled() {
			return this.address.getIntercomInfoChangedEnabled();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool isIntercomInfoRestorationFailedEnabled() {
			return this.address.getIntercomInfoRestorationFailedEnabled();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool isMonitoringTerminatedEventEnabled() {
			return this.address.getMonitoringTerminatedEventEnabled();
		}
	}
}
