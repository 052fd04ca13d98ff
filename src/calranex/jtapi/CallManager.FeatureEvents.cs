/*
 * Handles feature-related events for one call: call-select changes, conference state changes, DTMF
 * completion, feature cancellation, media stream start and end, monitor updates, barge and drop
 * make-up, and call snapshots. Handlers find the call's objects in three shared Hashtables. cng
 * holds terminal connections keyed by device name followed by address name, cne maps an address to
 * its connection, and cnf maps a connection back to its address. Several handlers queue a new
 * event in the EventVector cnh and then call getCCNCallInfo(). The conference handler stores the
 * last handled event id in D, so a repeated id is skipped in most of its branches.
 */
using System.Runtime.CompilerServices;
using com.calranex.cti.client;
using com.calranex.cti.util;
using com.calranex.jtapi.extensions;
using java.util;
using javax.telephony;
using javax.telephony.callcontrol;
using javax.telephony.events;
using javax.telephony.media;
using javax.telephony.privatedata;

namespace com.calranex.jtapi
{
    public sealed partial class CallManager : java.lang.Object
    {
        /// <summary>
        /// Handles a call-select change for one address on this call. Nothing beyond the final
        /// getCCNCallInfo() happens unless a terminal connection is found for the call's device and
        /// this address. When one is found, the call becomes its active leg and a select-changed
        /// event is queued. Then either state 10 or the remote-in-use flag decides which codes are
        /// passed to clearWaitingSemaphores() and contains(). Only address, call and status are
        /// read here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Z(AddressImpl address, ICCNCall call, string text1, string text2, string text3, string text4, int status, bool flag1, bool flag2, bool flag3, bool flag4, string text5, string text6, int value1, int value2, string text7, string text8, string text9)
        {
            // The cng key is the device name and the address name joined with no separator. Every
            // cng lookup in this file builds its key the same way, so a change to the format must
            // be made in all of them.
            TerminalConnectionImpl terminalConnectionImpl = (TerminalConnectionImpl)this.cng.get(new java.lang.StringBuffer().append(call.getDeviceName()).append(address.getName()).toString());
            ConnectionImpl connectionImpl = (ConnectionImpl)this.cne.get(address);
            // num is worked out before the null check and passed unchanged to every contains()
            // call below, whichever branch runs.
            int num = this.getCallPresentable(100, status);
            if (terminalConnectionImpl != null)
            {
                terminalConnectionImpl.setActiveCallLeg(call);
                EventVector eventVector = this.cnh;
                CalranexTermConnSelectChangedEvImpl.cxq();
                // The event is queued before any branching, so a select-changed event goes out
                // even when neither the state-10 branch nor the remote-in-use branch applies.
                eventVector.addElement(new CalranexTermConnSelectChangedEvImpl(terminalConnectionImpl, 100, 100, this.getCallSecurityStatus(status)));
                // num2 is 1 when the call info says the call is presentable and 0 otherwise. A 0
                // sends the call down the same path as select status 2 or privacy on.
                int num2 = call.getCallInfo().getCallPresentable() ? 1 : 0;
                // In state 10, clearWaitingSemaphores() always runs before contains(), with 66
                // paired with 101 and 67 paired with 99. If the select status is neither 2 nor 0,
                // privacy is off and the call is presentable, neither is called.
                if (call.getState() == 10)
                {
                    if (call.getCallSelectStatus() == 2 || call.isPrivacyOn() || num2 == 0)
                    {
                        this.clearWaitingSemaphores(address, call, 66, 100, 0, connectionImpl, terminalConnectionImpl, status);
                        this.contains(address, call, 101, 100, 0, num, connectionImpl, terminalConnectionImpl, status);
                    }
                    else if (call.getCallSelectStatus() == 0)
                    {
                        this.clearWaitingSemaphores(address, call, 67, 100, 0, connectionImpl, terminalConnectionImpl, status);
                        this.contains(address, call, 99, 100, 0, num, connectionImpl, terminalConnectionImpl, status);
                    }
                }
                else if (call.isRemoteInUse())
                {
                    if (call.getCallSelectStatus() == 2 || call.isPrivacyOn() || num2 == 0)
                    {
                        this.contains(address, call, 101, 100, 0, num, connectionImpl, terminalConnectionImpl, status);
                    }
                    else
                    {
                        this.contains(address, call, 100, 100, 0, num, connectionImpl, terminalConnectionImpl, status);
                    }
                }
            }
            // This runs whether or not a terminal connection was found.
            this.getCCNCallInfo();
        }

        /// <summary>
        /// Handles a conference state change for this call by dispatching on feature and state.
        /// Feature 9 in state 1 sets the conference flag, stores flag in cnq and calls callID().
        /// Feature 2 in state 1 calls callId() with the transfer controller's address and then ends
        /// the transfer. Features 15, 16, 10 and 27 in state 1, and 24 when the participant's name
        /// resolves, go to callReason() at the end. Every other case goes to the block that removes
        /// parties (state 2), adds one (state 3) or calls callID().
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void I(ICCNCall call, AddressImpl address, int eventId, CCNGlobalCallID globalCallId, int state, JTAPICCNParticipantInfo participant, JTAPICCNParticipantInfo[] participants, JTAPICCNParticipantInfo controller, int feature, JTAPICCNParticipantInfo otherParticipant, string text, string bridgeValue1, string bridgeValue2, bool flag, string bridgeValue3)
        {
            // flag is turned into an int only so it can be stored in cnq in the feature 9 branch.
            int num = flag ? 1 : 0;
            // The bridge ids are set before any branching, so even events that return early, such
            // as feature 20, update them.
            this.cnc.setLocalConferenceBridgeId(bridgeValue1, bridgeValue2, bridgeValue3);
            if (feature == 9 && state == 1)
            {
                this.cnc.setConference(true);
                this.cnq = (num != 0);
                if (this.cnm == null && this.cnb.jtapiImplDebugTraceEnabled())
                {
                    this.cnb.jtapiImplDebugTrace(new java.lang.StringBuffer().append("{").append(this.cnc).append("}CallManager:ConferenceStateChangedEv: is received for feature other than conference,ConferenceMgr is NULL !! ").toString());
                }
                // D makes each event id count once here. Example: two events arrive with eventId
                // 7. The first sets D to 7 and calls callID(). The second only sets the conference
                // flag and cnq again, because D already equals 7.
                if (this.D != eventId)
                {
                    this.D = eventId;
                    this.callID(call, address, participant, participants, controller, feature);
                }
            }
            else if (feature == 2 && state == 1)
            {
                this.cnc.setConference(true);
                if (this.D != eventId)
                {
                    this.D = eventId;
                    // When cnk is null, callId() gets null for the controller address, and the
                    // trace below is written when tracing is on.
                    this.callId(call, address, participant, participants, (this.cnk == null) ? null : this.cnk.getTransferControllerAddress());
                    // Both outcomes return. When eventId repeats D, this branch does nothing after
                    // setConference(true) and the method simply ends.
                    if (this.cnk != null)
                    {
                        this.cnk.setTransferEnded(true);
                    }
                    else if (this.cnb.jtapiImplDebugTraceEnabled())
                    {
                        this.cnb.jtapiImplDebugTrace(new java.lang.StringBuffer().append("{").append(this.cnc).append("}CallManager:ConferenceStateChangedEv: ERROR or conference chain scenario: Transfer Manager is null").toString());
                        return;
                    }
                    return;
                }
            }
            else if (((feature != 15 && feature != 16 && feature != 10 && 27 != feature) && (24 != feature || this.getCalledAddress(participant.name) == null)) || state != 1)
            {
                // Feature 2 in state 2, and feature 20 in any state, return before D is touched,
                // so a later event with the same id is still handled.
                if (feature == 2 && state == 2)
                {
                    return;
                }
                if (feature == 20)
                {
                    return;
                }
                if (state == 2)
                {
                    if (this.D != eventId)
                    {
                        this.D = eventId;
                        // Reason 100 is the default. It becomes 207 for feature 9 when inConference()
                        // holds, and 209 for feature 10. The chosen value is passed to every
                        // connection added below.
                        int num2 = 100;
                        if (feature == 9 && this.inConference())
                        {
                            num2 = 207;
                        }
                        else if (feature == 10)
                        {
                            num2 = 209;
                        }
                        // The party is handled only when it is not this address in a matching
                        // partition. When the numbers match and getCallSelectStatus() on the two
                        // partitions returns true, nothing else happens for this event except the
                        // update of D.
                        if ((participant != null && !java.lang.String.instancehelper_equals(address.getName(), participant.number)) || (java.lang.String.instancehelper_equals(address.getName(), participant.number) && !this.getCallSelectStatus(participant.partition, address.getPartition())))
                        {
                            AddressImpl addressImpl;
                            // With no hunt member DN, the four-argument I() below resolves the
                            // address, including the monitoring and unknown-address cases.
                            // Otherwise the two-argument overload is used.
                            if (participant.huntMemberDn == null || java.lang.String.instancehelper_length(participant.huntMemberDn) == 0)
                            {
                                addressImpl = I(participant.number, participant.partition, participant.endpointType, participant.name);
                            }
                            else
                            {
                                addressImpl = I(participant.number, participant.partition);
                            }
                            ConnectionImpl connectionImpl = null;
                            // When the address passes isPartyInfoUpdatable(), its connection is looked up directly in
                            // cne. Otherwise cnf, which maps connection to address, is scanned. If
                            // several entries match, the last one iterated wins.
                            if (addressImpl.isPartyInfoUpdatable())
                            {
                                connectionImpl = (ConnectionImpl)this.cne.get(addressImpl);
                            }
                            else
                            {
                                java.util.Iterator it = this.cnf.keySet().iterator();
                                while (it.hasNext())
                                {
                                    ConnectionImpl connectionImpl2 = (ConnectionImpl)it.next();
                                    AddressImpl addressImpl2 = (AddressImpl)this.cnf.get(connectionImpl2);
                                    if (addressImpl2.Equals(addressImpl))
                                    {
                                        connectionImpl = connectionImpl2;
                                    }
                                }
                            }
                            // partyDnInfo stays null unless the participant carries an unmodified
                            // SIP URL. In that case its host, user, port, transport type and URL
                            // type are copied.
                            CalranexUrlInfoImpl partyDnInfo = null;
                            if (participant != null && participant.partyDnInfo != null && participant.partyDnInfo.unModifiedsipUrl != null)
                            {
                                partyDnInfo = new CalranexUrlInfoImpl(participant.partyDnInfo.unModifiedsipUrl.host, participant.partyDnInfo.unModifiedsipUrl.user, participant.partyDnInfo.unModifiedsipUrl.port, participant.partyDnInfo.unModifiedsipUrl.transPortType, participant.partyDnInfo.unModifiedsipUrl.urlType);
                            }
                            // This party info is built only to be removed from the party's
                            // existing connection. It carries the resolved address, not the raw
                            // participant number.
                            CalranexPartyInfoImpl ccnPartyInfo = new CalranexPartyInfoImpl(partyDnInfo, addressImpl, participant.name, participant.I, participant.Z, participant.numberPI, participant.namePI, participant.partyDnInfo.getVoiceMailBox(), participant.partyDnInfo.getNumberType(), participant.bridgeParticipantID);
                            if (connectionImpl != null)
                            {
                                // The disconnect semaphore is set only when party info is still
                                // left on the connection after the removal.
                                connectionImpl.removePartyInfo(ccnPartyInfo);
                                if (!connectionImpl.isPartyInfoEmpty() && connectionImpl.disconnectCondition != null)
                                {
                                    connectionImpl.disconnectCondition.set();
                                }
                            }
                            // A connection is added for the party only when its address fails isPartyInfoUpdatable()
                            // and no party info is left on its existing connection, or no
                            // connection exists.
                            if (!addressImpl.isPartyInfoUpdatable())
                            {
                                if (connectionImpl == null || connectionImpl.isPartyInfoEmpty())
                                {
                                    // Every connection added in this block gets state 1, cause 100
                                    // and the reason chosen above, along with the original
                                    // feature.
                                    this.addConnection(addressImpl, 1, call, 1, 100, 0, num2, feature);
                                }
                            }
                            // Agent connections are read in order, and the loop stops at the first
                            // null slot, so agents after a null entry are not visited.
                            if (connectionImpl is CalranexHuntConnection)
                            {
                                CalranexConnection[] agentConnections = ((CalranexHuntConnection)connectionImpl).getAgentConnections();
                                if (agentConnections != null && agentConnections.Length > 0)
                                {
                                    for (int index = 0; index < agentConnections.Length; index++)
                                    {
                                        if (agentConnections[index] == null)
                                        {
                                            break;
                                        }
                                        if (((ConnectionImpl)agentConnections[index]).disconnectCondition != null)
                                        {
                                            ((ConnectionImpl)agentConnections[index]).disconnectCondition.set();
                                        }
                                        // Each hunt agent's semaphore is released, and an agent
                                        // whose address fails isPartyInfoUpdatable() gets its own connection with the
                                        // same reason.
                                        if (!((AddressImpl)agentConnections[index].getAddress()).isPartyInfoUpdatable())
                                        {
                                            this.addConnection((AddressImpl)agentConnections[index].getAddress(), 1, call, 1, 100, 0, num2, feature);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (state == 3)
                {
                    // State 3 adds a party. The address is resolved the same way as in the removal
                    // branch, but no party info is built.
                    if (this.D != eventId)
                    {
                        this.D = eventId;
                        AddressImpl addressImpl3;
                        if (participant.huntMemberDn == null || java.lang.String.instancehelper_length(participant.huntMemberDn) == 0)
                        {
                            addressImpl3 = I(participant.number, participant.partition, participant.endpointType, participant.name);
                        }
                        else
                        {
                            addressImpl3 = I(participant.number, participant.partition);
                        }
                        // For state 3, the connection is added only when addElement() returns a
                        // connection for an address that fails isPartyInfoUpdatable(). The participant's own state is
                        // used as the connection state.
                        if (!addressImpl3.isPartyInfoUpdatable())
                        {
                            // Only the null-ness of the returned connection is used. The new
                            // connection is made by addConnection(), not from this value.
                            ConnectionImpl connectionImpl3 = this.addElement(addressImpl3);
                            if (connectionImpl3 != null)
                            {
                                this.addConnection(addressImpl3, 1, call, participant.state, 100, 0, 100, feature);
                            }
                        }
                    }
                }
                else if (this.D != eventId)
                {
                    this.D = eventId;
                    // Any state other than 2 and 3 ends in callID() once per event id, the same
                    // call the feature 9 branch makes.
                    this.callID(call, address, participant, participants, controller, feature);
                    return;
                }
                return;
            }
            // This tail is reached by the state-1 features 15, 16, 10, 27 and qualifying 24.
            // Unlike the other branches, D is overwritten without a comparison, so a repeated
            // event id is handled again each time.
            this.cnc.setConference(true);
            this.D = eventId;
            this.callReason(call, address, participant, participants, controller, feature);
        }

        /// <summary>
        /// Handles a playDTMFCompleted event by releasing the call's m_conditionConnRemove
        /// semaphore. A result of 0 sets it. Any other result interrupts it and passes the result
        /// code to the waiter. When no semaphore is present the event is only traced and dropped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void I(ICCNCall call, int value, int result)
        {
            if (this.cnb.jtapiImplDebugTraceEnabled())
            {
                this.cnb.jtapiImplDebugTrace(new java.lang.StringBuffer().append("{").append(this.cnc).append("} Handling playDTMFCompleted event").toString());
            }
            if (this.cnc.m_conditionConnRemove != null)
            {
                if (0 == result)
                {
                    this.cnc.m_conditionConnRemove.set();
                    return;
                }
                this.cnc.m_conditionConnRemove.interrupt(result);
                return;
            }
            else if (this.cnb.jtapiImplDebugTraceEnabled())
            {
                this.cnb.jtapiImplDebugTrace(new java.lang.StringBuffer().append("{").append(this.cnc).append("} DTMFSemaphore not set - ignoring DTMFCompleteEvent").toString());
            }
        }

        /// <summary>
        /// Handles a remote-in-use change for one address. It acts only when a terminal connection
        /// exists and the call is flagged remote-in-use. Then the active leg is set,
        /// clearWaitingSemaphores() runs with 66, and contains() runs with 101 for select status 2,
        /// privacy on or a non-presentable call, and with 100 otherwise. Status 12 is passed
        /// throughout. Unlike the select-change handler, no select-changed event is queued and
        /// getCCNCallInfo() is not called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void I(AddressImpl address, ICCNCall call)
        {
            TerminalConnectionImpl terminalConnectionImpl = (TerminalConnectionImpl)this.cng.get(new java.lang.StringBuffer().append(call.getDeviceName()).append(address.getName()).toString());
            ConnectionImpl connectionImpl = (ConnectionImpl)this.cne.get(address);
            int num = call.getCallInfo().getCallPresentable() ? 1 : 0;
            if (terminalConnectionImpl != null)
            {
                terminalConnectionImpl.setActiveCallLeg(call);
                if (call.isRemoteInUse())
                {
                    this.clearWaitingSemaphores(address, call, 66, 100, 0, connectionImpl, terminalConnectionImpl, 12);
                    if (call.getCallSelectStatus() == 2 || call.isPrivacyOn() || num == 0)
                    {
                        this.contains(address, call, 101, 100, 0, ctiDebugTrace(0), connectionImpl, terminalConnectionImpl, 12);
                        return;
                    }
                    this.contains(address, call, 100, 100, 0, ctiDebugTrace(0), connectionImpl, terminalConnectionImpl, 12);
                }
            }
        }

        /// <summary>
        /// Queues a feature-cancelled event for this call. The related call is mapped through the
        /// call factory cnp by its global call id. When relatedCall is null, the event carries
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void I(ICCNCall call, ICCNCall relatedCall)
        {
            EventVector eventVector = this.cnh;
            CalranexCallFeatureCancelledEvImpl.ctx();
            eventVector.addElement(new CalranexCallFeatureCancelledEvImpl(this.cnc, 100, 12, (relatedCall != null) ? this.cnp.getCall(relatedCall.getGlobalCallID()) : null));
            this.getCCNCallInfo();
        }

        internal void I(ICCNCall call, int value)
        {
        }

        /// <summary>
        /// Queues a media-stream-started event for the terminal connection of this call's device
        /// and the given address. The event is queued whatever the cng lookup returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void I(ICCNCall call, javax.telephony.Address address)
        {
            TerminalConnectionImpl terminalConnectionImpl = (TerminalConnectionImpl)this.cng.get(new java.lang.StringBuffer().append(call.getDeviceName()).append(address.getName()).toString());
            CalranexMediaStreamStartedEvImpl calranexMediaStreamStartedEvImpl = new CalranexMediaStreamStartedEvImpl(terminalConnectionImpl, 100, 100, 44);
            this.cnh.addElement(calranexMediaStreamStartedEvImpl);
            this.getCCNCallInfo();
        }

        /// <summary>
        /// Queues a media-stream-ended event. num is passed as the first value after the terminal
        /// connection, and the other values match the started event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void I(ICCNCall call, javax.telephony.Address address, int num)
        {
            TerminalConnectionImpl terminalConnectionImpl = (TerminalConnectionImpl)this.cng.get(new java.lang.StringBuffer().append(call.getDeviceName()).append(address.getName()).toString());
            CalranexMediaStreamEndedEvImpl calranexMediaStreamEndedEvImpl = new CalranexMediaStreamEndedEvImpl(terminalConnectionImpl, num, 100, 100, 44);
            this.cnh.addElement(calranexMediaStreamEndedEvImpl);
            this.getCCNCallInfo();
        }

        /// <summary>
        /// Stores the new monitor type and tone direction on the terminal connection, then queues a
        /// monitor-updated event carrying the same two values. The event is queued even when no
        /// terminal connection is found. In that case only the stored info is left untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void I(ICCNCall call, javax.telephony.Address address, int monitorValue1, int monitorValue2)
        {
            TerminalConnectionImpl terminalConnectionImpl = (TerminalConnectionImpl)this.cng.get(new java.lang.StringBuffer().append(call.getDeviceName()).append(address.getName()).toString());
            if (terminalConnectionImpl != null)
            {
                // Both the monitor initiator and target info receive the same two monitor values, each only if present.
                if (terminalConnectionImpl.monitorInitiatorInfo != null)
                {
                    terminalConnectionImpl.monitorInitiatorInfo.monitorType = monitorValue1;
                    terminalConnectionImpl.monitorInitiatorInfo.toneDirection = monitorValue2;
                }
                if (terminalConnectionImpl.monitorTargetInfo != null)
                {
                    terminalConnectionImpl.monitorTargetInfo.monitorType = monitorValue1;
                    terminalConnectionImpl.monitorTargetInfo.toneDirection = monitorValue2;
                }
            }
            this.cnh.addElement(new CalranexTermConnMonitorUpdatedEvImpl(terminalConnectionImpl, 100, 100, 12, monitorValue1, monitorValue2));
            this.getCCNCallInfo();
        }

        /// <summary>
        /// Creates the connection for a barged party and makes up its call state. The display name
        /// and the two presentation flags come from the called party when the address matches it in
        /// a compatible partition, and otherwise from the calling party when that matches. If
        /// neither matches, the defaults stay: an empty name and both flags 1. The party info comes
        /// from the call's current calling or called address, and it is then passed to the
        /// connection-creating I() overload with cause 100 and reason 31.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Z(ICCNCall call, AddressImpl address, int featureReason, JTAPICallInfo callInfo, int stateCause)
        {
            int cause = 100;
            int reason = 31;
            ICCNCallInfo ccnCallInfo = callInfo.getCCNCallInfo();
            string calledPartyName = java.lang.String.newhelper("");
            int calledPartyPI = 1;
            int calledPartyNamePI = 1;
            // In the called-party branch both presentation flags are taken from
            // getCalledPartyPi(). The calling-party branch reads the name flag from
            // getCallingPartyNamePi().
            if (java.lang.String.instancehelper_equals(address.getName(), ccnCallInfo.getCalledParty()) && this.getCallSelectStatus(address.getPartition(), ccnCallInfo.getCalledPartyDnInfo().getPartition()))
            {
                calledPartyName = ccnCallInfo.getCalledPartyName();
                calledPartyPI = (ccnCallInfo.getCalledPartyPi() ? 1 : 0);
                calledPartyNamePI = (ccnCallInfo.getCalledPartyPi() ? 1 : 0);
            }
            else if (java.lang.String.instancehelper_equals(address.getName(), ccnCallInfo.getCallingParty()) && this.getCallSelectStatus(address.getPartition(), ccnCallInfo.getCallingPartyDnInfo().getPartition()))
            {
                calledPartyName = ccnCallInfo.getCallingPartyName();
                calledPartyPI = (ccnCallInfo.getCallingPartyPi() ? 1 : 0);
                calledPartyNamePI = (ccnCallInfo.getCallingPartyNamePi() ? 1 : 0);
            }
            CalranexUrlInfoImpl partyDnInfo = null;
            string callingParty = ccnCallInfo.getCallingParty();
            CalranexPartyInfoImpl ccnPartyInfo;
            // This test repeats the calling-party match above. Any address that is not the calling
            // party, including one that matches neither party, gets the called side's current
            // address and display names.
            if (java.lang.String.instancehelper_equals(address.getName(), callingParty) && this.getCallSelectStatus(address.getPartition(), ccnCallInfo.getCallingPartyDnInfo().getPartition()))
            {
                if (ccnCallInfo != null && ccnCallInfo.getCallingPartyDnInfo() != null && ccnCallInfo.getCallingPartyDnInfo().unModifiedsipUrl != null)
                {
                    partyDnInfo = new CalranexUrlInfoImpl(ccnCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.host, ccnCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.user, ccnCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.port, ccnCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.transPortType, ccnCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.urlType);
                }
                ccnPartyInfo = new CalranexPartyInfoImpl(partyDnInfo, this.cnc.getCurrentCallingAddress(), this.cnc.getCurrentCallingPartyDisplayName(), this.cnc.getCurrentCallingPartyUnicodeDisplayName(), this.cnc.getCurrentCallingPartyUnicodeDisplayNamelocale(), this.cnc.getCurrentCallingAddressPI(), this.cnc.getCurrentCallingDisplayNamePI(), ccnCallInfo.getCallingPartyDnInfo().getVoiceMailBox(), ccnCallInfo.getCallingPartyDnInfo().getNumberType());
            }
            else
            {
                if (ccnCallInfo != null && ccnCallInfo.getCalledPartyDnInfo() != null && ccnCallInfo.getCalledPartyDnInfo().unModifiedsipUrl != null)
                {
                    partyDnInfo = new CalranexUrlInfoImpl(ccnCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.host, ccnCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.user, ccnCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.port, ccnCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.transPortType, ccnCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.urlType);
                }
                ccnPartyInfo = new CalranexPartyInfoImpl(partyDnInfo, this.cnc.getCurrentCalledAddress(), this.cnc.getCurrentCalledPartyDisplayName(), this.cnc.getCurrentCalledPartyUnicodeDisplayName(), this.cnc.getCurrentCalledPartyUnicodeDisplayNamelocale(), this.cnc.getCurrentCalledAddressPI(), this.cnc.getCurrentCalledDisplayNamePI(), ccnCallInfo.getCalledPartyDnInfo().getVoiceMailBox(), ccnCallInfo.getCalledPartyDnInfo().getNumberType());
            }
            ConnectionImpl connectionImpl = this.I(call, address, calledPartyName, cause, reason, 0, featureReason, false, (calledPartyPI != 0), (calledPartyNamePI != 0), ccnPartyInfo, null);
            this.cnb.jtapiImplDebugTrace(new java.lang.StringBuffer().append("{").append(this.cnc).append(" DeviceName=").append(call.getDeviceName()).append("} CallManager.bargeConnection:Creating connection for barged party BargeConnection =").append(connectionImpl).toString());
            // State changes are made up only for addresses that pass isPartyInfoUpdatable(). The barged terminal
            // connection is then flagged with setInUseFlag(true).
            if (address.isPartyInfoUpdatable())
            {
                if (this.cnb.ctiDebugTraceEnabled())
                {
                    this.cnb.ctiDebugTrace(new java.lang.StringBuffer().append("{Barged Address:").append(address).append("|Call:").append(this.cnc.toString(call)).append("} MAKEUP CallStateChanged [").append(" state=").append(CTITrace.callState(call.getState())).append(" cause=").append(stateCause).append(" ]").toString());
                }
                // The made-up state change always uses state 8, whatever the call's current state.
                // It carries cause 100, the caller's stateCause and featureReason.
                this.CTQF(call, 8, 0, address, cause, stateCause, null, featureReason, callInfo, this.cnc.m_CallSecurityStatus);
                TerminalConnectionImpl terminalConnectionImpl = (TerminalConnectionImpl)this.cng.get(new java.lang.StringBuffer().append(call.getDeviceName()).append(address.getName()).toString());
                // When the terminal connection is found, it is flagged as in use and the method
                // returns. The error trace below runs only when the lookup fails.
                if (terminalConnectionImpl != null)
                {
                    terminalConnectionImpl.setInUseFlag(true);
                    return;
                }
                this.cnb.jtapiImplDebugTrace(new java.lang.StringBuffer().append("{").append(this.cnc).append("} CallManager.BargedCall: Error TerminalConnection in final call is null").toString());
            }
        }

        /// <summary>
        /// Makes up idle transitions for the call's parties. For each connection whose address
        /// passes isPartyInfoUpdatable(), it traces, adds a connection while cnf is not empty, and
        /// makes up state 1 with cause 500. Here num is the reason (it is traced as Reason) and
        /// num2 is the state cause. TYPE() runs at the end even when the call has no connections.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Z(ICCNCall call, int num, int num2)
        {
            // Every connection whose address passes isPartyInfoUpdatable() is driven to state 1 with cause 500. The
            // call info is built once, on the first such address, and reused for the rest.
            javax.telephony.Connection[] connections = this.cnc.getConnections();
            JTAPICallInfo callInfo = null;
            if (connections != null)
            {
                for (int i = 0; i < connections.Length; i++)
                {
                    ConnectionImpl connectionImpl = (ConnectionImpl)connections[i];
                    AddressImpl addressImpl = (AddressImpl)connectionImpl.getAddress();
                    if (addressImpl.isPartyInfoUpdatable())
                    {
                        if (callInfo == null)
                        {
                            callInfo = this.getJTAPICallInfo(call);
                        }
                        if (this.cnb.ctiDebugTraceEnabled())
                        {
                            this.cnb.ctiDebugTrace(new java.lang.StringBuffer().append("{Address:").append(addressImpl).append("|Call:").append(this.cnc.toString(call)).append("} MAKEUP CallStateChanged [").append(" state=").append("STATE_IDLE").append(" Reason=").append(num).append(" cause=").append("JTAPIINTERNALCAUSE ]").toString());
                        }
                        if (!this.cnf.isEmpty())
                        {
                            // addConnection() gets a null address, state 1, cause 100, 31 and the
                            // same num2 and num. It runs once per qualifying connection, for as
                            // long as cnf has entries.
                            this.addConnection(null, 1, call, 1, 100, 31, num2, num);
                        }
                        this.CTQF(call, 1, 500, addressImpl, 100, num2, null, num, callInfo, this.cnc.m_CallSecurityStatus);
                    }
                }
            }
            this.TYPE();
        }

        /// <summary>
        /// Creates the connection for a remote party and makes up its state change. It chooses the
        /// name, presentation flags and party info the same way as the barge handler. Unlike that
        /// handler, the made-up state is the call's current state rather than 8. The new connection
        /// is not kept, and no terminal connection is flagged as in use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void I(ICCNCall call, AddressImpl address, int featureReason, JTAPICallInfo callInfo, int stateCause)
        {
            int cause = 100;
            int reason = 31;
            string text = java.lang.String.newhelper("");
            int calledPartyPI = 1;
            int calledPartyNamePI = 1;
            ICCNCallInfo ccnCallInfo = callInfo.getCCNCallInfo();
            if (java.lang.String.instancehelper_equals(address.getName(), ccnCallInfo.getCalledParty()) && this.getCallSelectStatus(address.getPartition(), ccnCallInfo.getCalledPartyDnInfo().getPartition()))
            {
                text = ccnCallInfo.getCalledPartyName();
                calledPartyPI = (ccnCallInfo.getCalledPartyPi() ? 1 : 0);
                calledPartyNamePI = (ccnCallInfo.getCalledPartyPi() ? 1 : 0);
            }
            else if (java.lang.String.instancehelper_equals(address.getName(), ccnCallInfo.getCallingParty()) && this.getCallSelectStatus(address.getPartition(), ccnCallInfo.getCallingPartyDnInfo().getPartition()))
            {
                text = ccnCallInfo.getCallingPartyName();
                calledPartyPI = (ccnCallInfo.getCallingPartyPi() ? 1 : 0);
                calledPartyNamePI = (ccnCallInfo.getCallingPartyNamePi() ? 1 : 0);
            }
            CalranexUrlInfoImpl partyDnInfo = null;
            string callingParty = ccnCallInfo.getCallingParty();
            CalranexPartyInfoImpl ccnPartyInfo;
            if (java.lang.String.instancehelper_equals(address.getName(), callingParty) && this.getCallSelectStatus(address.getPartition(), ccnCallInfo.getCallingPartyDnInfo().getPartition()))
            {
                if (ccnCallInfo != null && ccnCallInfo.getCallingPartyDnInfo() != null && ccnCallInfo.getCallingPartyDnInfo().unModifiedsipUrl != null)
                {
                    partyDnInfo = new CalranexUrlInfoImpl(ccnCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.host, ccnCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.user, ccnCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.port, ccnCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.transPortType, ccnCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.urlType);
                }
                ccnPartyInfo = new CalranexPartyInfoImpl(partyDnInfo, this.cnc.getCurrentCallingAddress(), this.cnc.getCurrentCallingPartyDisplayName(), this.cnc.getCurrentCallingPartyUnicodeDisplayName(), this.cnc.getCurrentCallingPartyUnicodeDisplayNamelocale(), this.cnc.getCurrentCallingAddressPI(), this.cnc.getCurrentCallingDisplayNamePI(), ccnCallInfo.getCallingPartyDnInfo().getVoiceMailBox(), ccnCallInfo.getCallingPartyDnInfo().getNumberType());
            }
            else
            {
                if (ccnCallInfo != null && ccnCallInfo.getCalledPartyDnInfo() != null && ccnCallInfo.getCalledPartyDnInfo().unModifiedsipUrl != null)
                {
                    partyDnInfo = new CalranexUrlInfoImpl(ccnCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.host, ccnCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.user, ccnCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.port, ccnCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.transPortType, ccnCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.urlType);
                }
                ccnPartyInfo = new CalranexPartyInfoImpl(partyDnInfo, this.cnc.getCurrentCalledAddress(), this.cnc.getCurrentCalledPartyDisplayName(), this.cnc.getCurrentCalledPartyUnicodeDisplayName(), this.cnc.getCurrentCalledPartyUnicodeDisplayNamelocale(), this.cnc.getCurrentCalledAddressPI(), this.cnc.getCurrentCalledDisplayNamePI(), ccnCallInfo.getCalledPartyDnInfo().getVoiceMailBox(), ccnCallInfo.getCalledPartyDnInfo().getNumberType());
            }
            this.I(call, address, text, cause, reason, 0, featureReason, false, (calledPartyPI != 0), (calledPartyNamePI != 0), ccnPartyInfo, null);
            if (address.isPartyInfoUpdatable())
            {
                if (this.cnb.ctiDebugTraceEnabled())
                {
                    this.cnb.ctiDebugTrace(new java.lang.StringBuffer().append("{remoteaddress:").append(address).append("|Call:").append(this.cnc.toString(call)).append("} MAKEUP CallStateChanged [").append(" state=").append(CTITrace.callState(call.getState())).append(" cause=").append("CALLSTATECAUSE.NOERROR").append(" ]").toString());
                }
                this.CTQF(call, call.getState(), 0, address, cause, stateCause, null, featureReason, callInfo, this.cnc.m_CallSecurityStatus);
            }
        }

        /// <summary>
        /// Gives back the call's one shared unknown address, used when a party has no number. The
        /// mode is set on that shared object, so each call overwrites the mode set by the one
        /// before.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal AddressImpl Z(int endpointType)
        {
            // Endpoint types 0 and 1 set line type 4 on m_unknownAddress, and every other type sets 3. When it is
            // null nothing is set, and null is returned.
            if (this.cnc.m_unknownAddress != null)
            {
                int lineType;
                if (endpointType == 0 || endpointType == 1)
                {
                    lineType = 4;
                }
                else
                {
                    lineType = 3;
                }
                this.cnc.m_unknownAddress.setAddressMode(lineType);
            }
            return this.cnc.m_unknownAddress;
        }

        /// <summary>
        /// Resolves a party's number, partition, endpoint type and name to an address. A name
        /// starting with Monitoring or Coaching is checked first and is looked up with
        /// findMonitoringAddress() using type 5, even when the number is empty. Otherwise an empty
        /// or null number gives the unknown address, which is returned before the external-address
        /// check. Example: name "Coaching x" with number "" goes to the monitoring lookup, not to
        /// the unknown address. Any ExtraProviderAddress found is registered on the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal AddressImpl I(string text, string text2, int num, string text3)
        {
            AddressImpl addressImpl;
            if (text3 != null && (java.lang.String.instancehelper_startsWith(text3, "Monitoring") || java.lang.String.instancehelper_startsWith(text3, "Coaching")))
            {
                addressImpl = this.cnb.findMonitoringAddress(text, text2, 5);
            }
            else if (text == null || java.lang.String.instancehelper_length(text) == 0)
            {
                return this.Z(num);
            }
            else
            {
                addressImpl = this.cnb.findAddress(text, text2, num);
            }
            if (addressImpl is ExtraProviderAddress)
            {
                this.cnc.insertExternalAddress((ExtraProviderAddress)addressImpl);
            }
            return addressImpl;
        }

        /// <summary>
        /// Sets up a new manager for one call. It creates the three lookup tables and the event
        /// queue, and sets the flags and reference fields to fixed starting values: cnn starts
        /// true, the rest false or null, and cni 136. The call factory cnp and the
        /// modify-calling-party setting cnd are read from the provider once, here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CallManager(ProviderImpl providerImpl, CallImpl callImpl)
        {
            this.cne = new java.util.Hashtable();
            this.cnf = new java.util.Hashtable();
            this.cng = new java.util.Hashtable();
            this.cnh = new EventVector();
            this.cni = 136;
            this.cnj = false;
            this.cnk = null;
            this.B = false;
            this.cnl = false;
            this.cnm = null;
            this.cnn = true;
            this.cno = false;
            this.cnq = false;
            this.cnr = null;
            this.cns = null;
            this.cnb = providerImpl;
            this.cnc = callImpl;
            this.cnp = providerImpl.Get_callFactory();
            this.cnd = providerImpl.Get_modifyCallingParty();
        }

        /// <summary>
        /// Builds the list of events that describe the call's current state. The list starts with a
        /// call-active event. Then, for each connection, it adds a created event (hunt-connection
        /// type for address type 6), the two events from firstElement() and get(), and a
        /// conference-chain-added event when callState() holds for the address name. For each of
        /// that connection's terminal connections it adds a created event plus the results of
        /// getAddress() and getAgentConnections(). num2 selects the security status, and num is
        /// passed to decodeCallInfo().
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal com.calranex.cti.util.LinkedList I(int id, int cause, int num, int reason, int num2)
        {
            com.calranex.cti.util.LinkedList linkedList = new com.calranex.cti.util.LinkedList();
            javax.telephony.Connection[] connections = this.cnc.getConnections();
            // The caller's reason is overridden with 207 when inConference() holds, or with 212 when
            // getCallControlState() holds. Otherwise it is kept.
            if (this.inConference())
            {
                reason = 207;
            }
            else if (this.getCallControlState())
            {
                reason = 212;
            }
            // With no connections even the call-active event is left out, so decodeCallInfo() is
            // called on the head of an empty list.
            if (connections != null)
            {
                com.calranex.cti.util.LinkedList linkedList2 = linkedList;
                CallActiveEvImpl.ckn();
                linkedList2.addElement(new CallActiveEvImpl((javax.telephony.Call)this.cnc, id, cause, this.getCallSecurityStatus(num2)));
                for (int i = 0; i < connections.Length; i++)
                {
                    // The trace sits inside the loop, so the connection count is written once for
                    // each connection.
                    if (this.cnb.jtapiImplDebugTraceEnabled())
                    {
                        this.cnb.jtapiImplDebugTrace(new java.lang.StringBuffer().append("{").append(this.cnc).append("} CallManager.snapshotCall: ").append(connections.Length).append(" connections.").toString());
                    }
                    if (((CalranexAddress)connections[i].getAddress()).getType() == 6)
                    {
                        com.calranex.cti.util.LinkedList linkedList3 = linkedList;
                        CalranexHuntConnCreatedEvImpl.ctx();
                        linkedList3.addElement(new CalranexHuntConnCreatedEvImpl((CalranexHuntConnection)connections[i], id, cause, this.getCallSecurityStatus(num2)));
                    }
                    else
                    {
                        com.calranex.cti.util.LinkedList linkedList4 = linkedList;
                        ConnCreatedEvImpl.ctx();
                        linkedList4.addElement(new ConnCreatedEvImpl(connections[i], id, cause, this.getCallSecurityStatus(num2)));
                    }
                    linkedList.addElement(firstElement((ConnectionImpl)connections[i], id, cause, num2));
                    // get() and getAgentConnections() get the possibly overridden reason. The
                    // created events and firstElement() use only id and cause.
                    linkedList.addElement(get((ConnectionImpl)connections[i], id, cause, reason, num2));
                    if (callState(connections[i].getAddress().getName()))
                    {
                        CalranexConferenceChainImpl ccnChainedConnection = this.cnb.Get_conferenceChainFactory().getConferenceChain((ConnectionImpl)connections[i]);
                        com.calranex.cti.util.LinkedList linkedList5 = linkedList;
                        CalranexConferenceChainAddedEvImpl.ctx();
                        linkedList5.addElement(new CalranexConferenceChainAddedEvImpl(ccnChainedConnection, connections[i], id, cause));
                    }
                    javax.telephony.TerminalConnection[] terminalConnections = connections[i].getTerminalConnections();
                    if (terminalConnections != null)
                    {
                        for (int j = 0; j < terminalConnections.Length; j++)
                        {
                            com.calranex.cti.util.LinkedList linkedList6 = linkedList;
                            TermConnCreatedEvImpl.cxo();
                            linkedList6.addElement(new TermConnCreatedEvImpl(terminalConnections[j], id, cause, this.getCallSecurityStatus(num2)));
                            linkedList.addElement(this.getAddress((TerminalConnectionImpl)terminalConnections[j], id, cause, num2));
                            linkedList.addElement(this.getAgentConnections((TerminalConnectionImpl)terminalConnections[j], id, cause, reason, num2));
                        }
                    }
                }
            }
            this.decodeCallInfo(linkedList.head(), num);
            return linkedList;
        }

        /// <summary>
        /// Returns the flag that the conference handler stores for feature 9 in state 1. It keeps
        /// its value until the next such event.
        /// </summary>
        internal bool Z()
        {
            return this.cnq;
        }

        /// <summary>
        /// Lists the terminal connections stored in cng. The result is null only when cng is null,
        /// and the constructor always creates it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Enumeration C()
        {
            Enumeration result = null;
            if (this.cng != null)
            {
                result = this.cng.elements();
            }
            return result;
        }
    }
}
