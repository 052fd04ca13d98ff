/*
 * Reconciles a call's connections with a participant list and turns state codes into call and
 * connection event objects. callReason maps each participant to an address and then either
 * refreshes the party info of the connection already at that address or creates a new connection.
 * Afterwards it passes external connections that matched no participant to addConnection.
 * callStateChanged, firstElement and @get build events from state codes, and getAvailableTerminal
 * stamps a meta code on a batch of collected events and hands it to cnc for delivery.
 * clearWaitingSemaphores wakes threads blocked on cnc's conditions and on the semaphores of every
 * connection and terminal connection; callStateChanged calls it when a call reaches state 34. cnc
 * supplies the connections, addresses and conditions and receives delivered events, cnb takes the
 * trace output, and cnh collects call events.
 */
using System;
using com.calranex.jtapi;
using com.calranex.jtapi.extensions;
using javax.telephony;
using javax.telephony.events;

namespace com.calranex.jtapi
{
    public sealed partial class CallManager : java.lang.Object
    {
        /// <summary>
        /// Each participant in jtapiccnparticipantInfo2, plus the primary jtapiccnparticipantInfo,
        /// becomes an address that is either matched to an existing connection or given a new one.
        /// num is a reason code and also selects num2, the cause passed to addConnection. When the
        /// list is null or empty nothing is reconciled, not even the primary participant, and only
        /// setB(true) runs.
        /// </summary>
        internal void callReason(com.calranex.cti.client.ICCNCall iccnCall, AddressImpl addressImpl, JTAPICCNParticipantInfo jtapiccnparticipantInfo, JTAPICCNParticipantInfo[] jtapiccnparticipantInfo2, JTAPICCNParticipantInfo jtapiccnparticipantInfo3, int num)
        {
            AddressImpl[] array = null;
            JTAPICCNParticipantInfo[] inner2 = null;
            // num2 defaults to 31. Reasons 27 and 24 map to 512, 29 maps to 513 and 28 maps to
            // 514, so num = 28 gives num2 = 514, and any other reason keeps 31.
            var num2 = 31;
            if (num == 27 || num == 24) num2 = 512;
            if (num == 29) num2 = 513;
            if (num == 28) num2 = 514;

            if (jtapiccnparticipantInfo2 != null && jtapiccnparticipantInfo2.Length > 0)
            {
                // Both arrays get one slot more than the list so the primary participant can take
                // the last one. With three participants both arrays have length 4 and the primary
                // goes into index 3.
                array = new AddressImpl[jtapiccnparticipantInfo2.Length + 1];
                inner2 = new JTAPICCNParticipantInfo[jtapiccnparticipantInfo2.Length + 1];
                // index advances exactly once in each of the three branches below, so it equals k
                // at the top of every pass and the two arrays stay aligned slot for slot.
                var index = 0;
                for (var k = 0; k < jtapiccnparticipantInfo2.Length; k++)
                {
                    inner2[k] = jtapiccnparticipantInfo2[index];
                    var number = jtapiccnparticipantInfo2[k].number;
                    if (number == null || number.Length == 0)
                    {
                        inner2[index].name = "";
                        array[index] = Z(jtapiccnparticipantInfo2[k].endpointType);
                        inner2[index].numberPI = true;
                        inner2[index++].namePI = true;
                    }
                    else if (jtapiccnparticipantInfo2[k].huntMemberDn == null || jtapiccnparticipantInfo2[k].huntMemberDn.Length == 0)
                    {
                        array[index] = I(number, jtapiccnparticipantInfo2[k].partition, jtapiccnparticipantInfo2[k].endpointType, jtapiccnparticipantInfo2[k].name);
                        inner2[index].huntMemberDn = null;
                        inner2[index++].huntMemberPartition = null;
                    }
                    else
                    {
                        array[index] = I(number, jtapiccnparticipantInfo2[k].partition);
                        inner2[index].huntMemberDn = jtapiccnparticipantInfo2[k].huntMemberDn;
                        inner2[index++].huntMemberPartition = jtapiccnparticipantInfo2[k].huntMemberPartition;
                    }
                }

                // The primary participant is sorted by the same three rules as the list entries
                // and lands in the reserved last slot.
                if (jtapiccnparticipantInfo != null)
                {
                    inner2[index] = jtapiccnparticipantInfo;
                    if (jtapiccnparticipantInfo.number == null || jtapiccnparticipantInfo.number.Length == 0)
                    {
                        array[index] = Z(jtapiccnparticipantInfo.endpointType);
                        inner2[index].name = "";
                        inner2[index].numberPI = true;
                        inner2[index++].namePI = true;
                    }
                    else if (jtapiccnparticipantInfo.huntMemberDn == null || jtapiccnparticipantInfo.huntMemberDn.Length == 0)
                    {
                        array[index] = I(jtapiccnparticipantInfo.number, jtapiccnparticipantInfo.partition, jtapiccnparticipantInfo.endpointType, jtapiccnparticipantInfo.name);
                        inner2[index].huntMemberDn = null;
                        inner2[index++].huntMemberPartition = null;
                    }
                    else
                    {
                        array[index] = I(jtapiccnparticipantInfo.number, jtapiccnparticipantInfo.partition);
                        inner2[index].huntMemberDn = jtapiccnparticipantInfo.huntMemberDn;
                        inner2[index++].huntMemberPartition = jtapiccnparticipantInfo.huntMemberPartition;
                    }
                }
            }

            if (array != null)
            {
                // This is a working copy of the call's connections. Each connection matched below
                // is removed from it, so only unmatched ones remain for the final pass.
                var enumeration = new com.calranex.cti.util.ArrayList(cnc.getConnections());
                // A null primary participant leaves the last slot empty, which ends the loop.
                for (var l = 0; l < array.Length && array[l] != null; l++)
                {
                    var connectionImpl = (ConnectionImpl)cnc.getConnection(array[l]);
                    CalranexUrlInfoImpl calranexUrlInfoImpl = null;
                    // URL info is built only when the participant carries an unmodified SIP URL;
                    // otherwise null goes into the party info.
                    if (inner2[l] != null && inner2[l].partyDnInfo != null && inner2[l].partyDnInfo.unModifiedsipUrl != null)
                        calranexUrlInfoImpl = new CalranexUrlInfoImpl(inner2[l].partyDnInfo.unModifiedsipUrl.host, inner2[l].partyDnInfo.unModifiedsipUrl.user, inner2[l].partyDnInfo.unModifiedsipUrl.port, inner2[l].partyDnInfo.unModifiedsipUrl.transPortType, inner2[l].partyDnInfo.unModifiedsipUrl.urlType);

                    // Every slot the loop reaches is filled in inner2 as in array.
                    var participantInfo = new CalranexPartyInfoImpl(calranexUrlInfoImpl, array[l], inner2[l].name, inner2[l].I, inner2[l].Z, inner2[l].numberPI, inner2[l].namePI, inner2[l].partyDnInfo != null ? inner2[l].partyDnInfo.getVoiceMailBox() : null, inner2[l].partyDnInfo != null ? inner2[l].partyDnInfo.getNumberType() : 0, inner2[l].bridgeParticipantID);
                    // No connection exists yet for this address: one is created, unless
                    // array[l].isPartyInfoUpdatable() holds for the address.
                    if (connectionImpl == null)
                    {
                        if (!array[l].isPartyInfoUpdatable())
                        {
                            var conn = I(iccnCall, array[l], inner2[l].name, 100, 31, 0, num, false, inner2[l].numberPI, inner2[l].namePI, participantInfo, inner2[l].callId);
                            var calledAddress = getCalledAddress(inner2[l].name);
                            if (calledAddress != null && conn != null)
                            {
                                conn.setPrefixCode(calledAddress);
                                addConnection(array[l], 1, iccnCall, 20, 100, num2, num2, num);
                            }
                            else
                            {
                                addConnection(array[l], 1, iccnCall, 8, 100, 31, 209, 10);
                            }
                        }
                    }
                    else
                    {
                        // Removing the match keeps it out of the final pass over unmatched
                        // connections.
                        enumeration.removeElement(connectionImpl);
                        // For an address of type 6 the connection is cast to a hunt connection,
                        // and its agent connections are removed from the copy as well, so they are
                        // not treated as unmatched later.
                        if (((CalranexAddress)connectionImpl.getAddress()).getType() == 6)
                        {
                            var agentConnections = ((CalranexHuntConnection)connectionImpl).getAgentConnections();
                            for (int i = 0; agentConnections != null && i < agentConnections.Length; i++)
                            {
                                enumeration.removeElement(agentConnections[i]);
                            }
                        }

                        if (!array[l].isPartyInfoUpdatable())
                        {
                            // Party entries with a null call id are cleared first. The new party
                            // info is then added only if no entry holds this participant's callId
                            // as its value, so repeating the same callId adds nothing.
                            connectionImpl.clearPartyInfoWithNullCi();
                            if (!connectionImpl.partyInfoTable.containsValue(inner2[l].callId))
                            {
                                connectionImpl.addPartyInfo(participantInfo, inner2[l].callId);
                            }
                        }
                        else
                        {
                            // For an updatable address the party info goes through updatePartyInfo
                            // instead of being cleared and added.
                            connectionImpl.updatePartyInfo(participantInfo, inner2[l].callId);
                        }
                    }
                }

                // Connections left in the copy belong to no current participant. Those for which
                // isExternal() holds are passed to addConnection with state code 1 and the mapped cause.
                var elements = enumeration.elements();
                while (elements != null && elements.hasMoreElements())
                {
                    var connectionImpl = (ConnectionImpl)elements.nextElement();
                    if (connectionImpl != null && connectionImpl.isExternal())
                    {
                        addConnection((AddressImpl)connectionImpl.getAddress(), 1, iccnCall, 1, 100, 31, num2, num);
                    }
                }
            }

            // This runs on every path, including when no participant list was given.
            setB(true);
        }

        /// <summary>
        /// Maps a code: 0 stays 0, 1 becomes 515 and any other value, negatives included, becomes
        /// 100, so an input of 7 returns 100. No events are delivered here.
        /// </summary>
        internal int deliverEvents(int num)
        {
            switch (num)
            {
                case 0:
                    return 0;
                case 1:
                    return 515;
                default:
                    return 100;
            }
        }

        /// <summary>
        /// Hands a batch of collected events to cnc as one set. The meta code is stamped on the
        /// vector, the first event is marked as starting a new meta event, and the elements are
        /// wrapped in a JtapiCallEventSet. An empty vector is left untouched and nothing is
        /// delivered.
        /// </summary>
        internal void getAvailableTerminal(EventVector eventVector, int metaCode)
        {
            // Delivery happens inside the lock, so other code locking the same vector waits until
            // cnc.deliverEvents returns.
            lock (eventVector)
            {
                if (!eventVector.isEmpty())
                {
                    if (cnb.jtapiImplDebugTraceEnabled())
                    {
                        cnb.jtapiImplDebugTrace(cnc + "CallManager.deliverEvents: deliver " + eventVector.size() + " events with METACODE " + metaCode);
                    }
                    eventVector.setMetaCode(metaCode);
                    ((EvImpl)eventVector.firstElement()).markNewMetaEvent();
                    cnc.deliverEvents(new JtapiCallEventSet(eventVector.elements()));
                }
            }
        }

        /// <summary>
        /// Derives the trace flag and trace prefix from cti and forwards them to CTQF together with
        /// cnc's current call security status and the remaining arguments unchanged.
        /// </summary>
        internal void I(com.calranex.cti.client.ICCNCall iccnCall, int callID, int cti, AddressImpl addressImpl, string str, int privilege, JTAPICallInfo jtapicallInfo)
        {
            var dbTrEnabled = ctiDebugTraceEnabled(cti);
            var strDebug = ctiDebugTrace(cti);
            CTQF(iccnCall, callID, cti, addressImpl, dbTrEnabled, strDebug, str, privilege, jtapicallInfo, cnc.m_CallSecurityStatus);
        }

        /// <summary>
        /// Records a new call state and builds the matching event; nothing happens for a null call
        /// or when the state is already i. State 33 yields an active event, and state 34 yields an
        /// invalid event carrying cause and also wakes waiting threads. For 32 and any other value
        /// no event is built, and callEvImpl is still null when it is added to cnh.
        /// </summary>
        internal void callStateChanged(CallImpl callImpl, int i, int cause, int cti, int num)
        {
            CallEvImpl callEvImpl = null;
            if (callImpl != null && callImpl.getState() != i)
            {
                callImpl.setState(i);
                switch (i)
                {
                    case 32:
                        callImpl.setState(32);
                        break;
                    case 33:
                        var terminalConnection = callImpl.getConsultingTerminalConnectionImpl();
                        // A consult-style active event is built when the call has a terminal
                        // connection from getConsultingTerminalConnectionImpl() or a non-null getXferInitTerminalConnection(). Otherwise a plain active event is
                        // built.
                        if (terminalConnection != null || callImpl.getXferInitTerminalConnection() != null)
                        {
                            CalranexConsultCallActiveEvImpl.ckn();
                            // Both active events get 106 as their cause, whatever cause the caller
                            // passed.
                            callEvImpl = new CalranexConsultCallActiveEvImpl(callImpl, terminalConnection, 106, cti, getCallSecurityStatus(num));
                        }
                        else
                        {
                            CallActiveEvImpl.ckn();
                            callEvImpl = new CallActiveEvImpl(callImpl, 106, cti, getCallSecurityStatus(num));
                        }
                        break;
                    case 34:
                        CallInvalidEvImpl.cna();
                        callEvImpl = new CallInvalidEvImpl(callImpl, cause, cti, getCallSecurityStatus(num));
                        // Waiters are woken with the event's cause, except when num is 9, where
                        // 207 is used; for example, cause 100 with num 9 interrupts them with 207.
                        if (num != 9)
                        {
                            clearWaitingSemaphores(cause);
                        }
                        else
                        {
                            clearWaitingSemaphores(207);
                        }
                        break;
                    default:
                        break;
                }
                cnh.addElement(callEvImpl);
            }
        }

        /// <summary>
        /// Wakes every waiter that cnc and its connections expose: four conditions on cnc first,
        /// then each connection's alerting condition and each terminal connection's active, held
        /// and talking semaphores. Each interrupt sits in its own try, so a failure is traced and
        /// the rest still run. A null cnc, condition, connection or terminal connection is skipped.
        /// </summary>
        public void clearWaitingSemaphores(int i)
        {
            if (cnc != null && cnc.m_conditionConnCreated != null)
            {
                if (cnb.jtapiImplDebugTraceEnabled())
                {
                    cnb.jtapiImplDebugTrace(cnc + "CallManager.clearWaitingSemaphores: interrupting semaphores with cause = " + i);
                }
                try
                {
                    cnc.m_conditionConnCreated.interrupt(i);
                }
                catch (Exception exception)
                {
                    // The exception is always traced. The detail line after it is written only
                    // when tracing is on and separates Java or .NET null-reference failures from
                    // others.
                    cnb.jtapiDebugTrace("clearWaitingSemaphoses: Exception caught" + exception);
                    if (exception is java.lang.NullPointerException || exception is NullReferenceException)
                    {
                        if (cnb.jtapiDebugTraceEnabled())
                        {
                            cnb.jtapiDebugTrace("[" + cnc + "]Null pointer exception when interrupting connsAddedSemaphore in clearWaitingSemaphores()");
                        }
                    }
                    else if (cnb.jtapiDebugTraceEnabled())
                    {
                        cnb.jtapiDebugTrace("[" + cnc + "]Exception when interrupting connsAddedSemaphore in clearWaitingSemaphores()");
                    }
                }
            }

            if (cnc != null && cnc.m_conditionConnReady != null)
            {
                if (cnb.jtapiImplDebugTraceEnabled())
                {
                    cnb.jtapiImplDebugTrace(cnc + "CallManager.clearWaitingSemaphores: interrupting semaphores with cause = " + i);
                }
                try
                {
                    // Unlike the other three conditions, this one is interrupted with
                    // CountedCondition.INITIAL_CAUSE rather than the cause i.
                    cnc.m_conditionConnReady.interrupt(com.calranex.cti.util.CountedCondition.INITIAL_CAUSE);
                }
                catch (Exception exception)
                {
                    cnb.jtapiDebugTrace("clearwaitingSemaphore: Exception caught" + exception);
                    if (exception is java.lang.NullPointerException || exception is NullReferenceException)
                    {
                        if (cnb.jtapiDebugTraceEnabled())
                        {
                            cnb.jtapiDebugTrace("[" + cnc + "] CallManager.clearWaitingSemaphores: Null pointer exception when interrupting redirectConnAddedSemaphore ");
                        }
                    }
                    else if (cnb.jtapiDebugTraceEnabled())
                    {
                        cnb.jtapiDebugTrace("[" + cnc + "]CallManager.clearWaitingSemaphores: Exception when interrupting redirectConnAddedSemaphore ");
                    }
                }
            }

            if (cnc != null && cnc.m_conditionTermConnsReady != null)
            {
                if (cnb.jtapiImplDebugTraceEnabled())
                {
                    cnb.jtapiImplDebugTrace(cnc + "CallManager.clearWaitingSemaphores: interrupting semaphores with cause = " + i);
                }
                try
                {
                    cnc.m_conditionTermConnsReady.interrupt(i);
                }
                catch (Exception exception)
                {
                    cnb.jtapiDebugTrace("ClearWaitingSemaPhore: Exception caught" + exception);
                    if (exception is java.lang.NullPointerException || exception is NullReferenceException)
                    {
                        if (cnb.jtapiDebugTraceEnabled())
                        {
                            cnb.jtapiDebugTrace("[" + cnc + "]Null pointer exception when interrupting termConnAddedSemaphore in clearWaitingSemaphores()");
                        }
                    }
                    else if (cnb.jtapiDebugTraceEnabled())
                    {
                        cnb.jtapiDebugTrace("[" + cnc + "]Exception when interrupting termConnAddedSemaphore in clearWaitingSemaphores()");
                    }
                }
            }

            if (cnc != null && cnc.m_conditionConferenceDone != null)
            {
                if (cnb.jtapiImplDebugTraceEnabled())
                {
                    cnb.jtapiImplDebugTrace(cnc + "CallManager.clearWaitingSemaphores: interrupting conferenceEnded semaphores with cause = " + i);
                }
                try
                {
                    cnc.m_conditionConferenceDone.interrupt(i);
                }
                catch (Exception exception)
                {
                    cnb.jtapiDebugTrace("ClearWaitingSemaPhore: Exception caught" + exception);
                    if (exception is java.lang.NullPointerException || exception is NullReferenceException)
                    {
                        if (cnb.jtapiDebugTraceEnabled())
                        {
                            cnb.jtapiDebugTrace("[" + cnc + "]Null pointer exception when interrupting conferenceEndedSemaphore in clearWaitingSemaphores()");
                        }
                    }
                    else if (cnb.jtapiDebugTraceEnabled())
                    {
                        cnb.jtapiDebugTrace("[" + cnc + "]Exception when interrupting conferenceEndedSemaphore in clearWaitingSemaphores()");
                    }
                }
            }

            // The per-connection pass follows the call-wide conditions; if cnc is null or yields
            // no connections, the method ends here.
            Connection[] array = null;
            if (cnc != null)
            {
                array = cnc.getConnections();
            }
            if (array != null)
            {
                for (var j = 0; j < array.Length; j++)
                {
                    var connectionImpl = (ConnectionImpl)array[j];
                    if (connectionImpl == null)
                    {
                        continue;
                    }
                    try
                    {
                        try
                        {
                            if (connectionImpl.alertingCondition != null)
                            {
                                connectionImpl.alertingCondition.interrupt(i);
                            }
                        }
                        catch (Exception alertingException)
                        {
                            cnb.jtapiDebugTrace("ClearWaitingSemaphore: Exception caught" + alertingException);
                            if (alertingException is java.lang.NullPointerException || alertingException is NullReferenceException)
                            {
                                if (cnb.jtapiDebugTraceEnabled())
                                {
                                    cnb.jtapiDebugTrace("[" + cnc + "]Null pointer exception when interrupting connAlertingSemaphore in clearWaitingSemaphores()");
                                }
                            }
                            else if (cnb.jtapiDebugTraceEnabled())
                            {
                                cnb.jtapiDebugTrace("[" + cnc + "]Exception when interrupting connAlertingSemaphore in clearWaitingSemaphores()");
                            }
                        }

                        TerminalConnection[] terminalConnections = null;
                        try
                        {
                            // If the terminal connections cannot be read, the failure is traced
                            // and this connection's terminal semaphores are skipped.
                            terminalConnections = ((javax.telephony.Connection)connectionImpl).getTerminalConnections();
                        }
                        catch (Exception terminalConnectionsException)
                        {
                            cnb.jtapiDebugTrace("ClearWaitingSemaphore: Exception caught" + terminalConnectionsException);
                        }

                        if (terminalConnections != null)
                        {
                            for (var k = 0; k < terminalConnections.Length; k++)
                            {
                                var terminalConnectionImpl = (TerminalConnectionImpl)terminalConnections[k];
                                if (terminalConnectionImpl == null)
                                {
                                    continue;
                                }
                                // Each of the three semaphores has its own try, so one failure
                                // does not stop the others; these failures are traced only when
                                // tracing is on.
                                try
                                {
                                    if (terminalConnectionImpl.tcActiveSemaphore != null)
                                    {
                                        terminalConnectionImpl.tcActiveSemaphore.interrupt(i);
                                    }
                                }
                                catch (Exception activeException)
                                {
                                    if (cnb.jtapiDebugTraceEnabled())
                                    {
                                        cnb.jtapiDebugTrace("[" + cnc + "]Exception when interrupting tcActiveSemaphore in clearWaitingSemaphores() exception=" + activeException);
                                    }
                                }
                                try
                                {
                                    if (terminalConnectionImpl.tcHeldSemaphore != null)
                                    {
                                        terminalConnectionImpl.tcHeldSemaphore.interrupt(i);
                                    }
                                }
                                catch (Exception heldException)
                                {
                                    if (cnb.jtapiDebugTraceEnabled())
                                    {
                                        cnb.jtapiDebugTrace("[" + cnc + "]Exception when interrupting tcHeldSemaphore in clearWaitingSemaphores() exception=" + heldException);
                                    }
                                }
                                try
                                {
                                    if (terminalConnectionImpl.tcTalkingSemaphore != null)
                                    {
                                        terminalConnectionImpl.tcTalkingSemaphore.interrupt(i);
                                    }
                                }
                                catch (Exception talkingException)
                                {
                                    if (cnb.jtapiDebugTraceEnabled())
                                    {
                                        cnb.jtapiDebugTrace("[" + cnc + "]Exception when interrupting tcTalkingSemaphore in clearWaitingSemaphores() exception=" + talkingException);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception connectionException)
                    {
                        // Any other failure on one connection is traced only when tracing is on,
                        // and the loop goes on to the next connection.
                        if (cnb.jtapiDebugTraceEnabled())
                        {
                            cnb.jtapiDebugTrace("[" + cnc + "]Exception when interrupting semaphores on connection in clearWaitingSemaphores() exception=" + connectionException);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the core connection event for the connection's current state: 49 in progress, 50
        /// alerting, 51 connected, 52 disconnected, 53 failed and 54 unknown. Any other state
        /// returns null. cause and num go into the event unchanged, and num2 selects the security
        /// status.
        /// </summary>
        internal ConnEvImpl firstElement(ConnectionImpl connectionImpl, int cause, int num, int num2)
        {
            var callControlState = connectionImpl.getState();
            switch (callControlState)
            {
                case 49:
                    ConnInProgressEvImpl.ctx();
                    return new ConnInProgressEvImpl(connectionImpl, cause, num, getCallSecurityStatus(num2));
                case 50:
                    ConnAlertingEvImpl.ctx();
                    return new ConnAlertingEvImpl(connectionImpl, cause, num, getCallSecurityStatus(num2));
                case 51:
                    ConnConnectedEvImpl.ctx();
                    return new ConnConnectedEvImpl(connectionImpl, cause, num, getCallSecurityStatus(num2));
                case 52:
                    ConnDisconnectedEvImpl.ctx();
                    return new ConnDisconnectedEvImpl(connectionImpl, cause, num, getCallSecurityStatus(num2));
                case 53:
                    ConnFailedEvImpl.ctx();
                    return new ConnFailedEvImpl(connectionImpl, cause, num, getCallSecurityStatus(num2));
                case 54:
                    ConnUnknownEvImpl.ctx();
                    return new ConnUnknownEvImpl(connectionImpl, cause, num, getCallSecurityStatus(num2));
                default:
                    return null;
            }
        }

        /// <summary>
        /// Builds the call-control connection event for states 81 through 91; any other state
        /// returns null. Each event carries cnc's calling address, calling terminal, called address
        /// and last redirected address plus metaCode. These four values are read before the switch,
        /// so they are fetched even when no event results.
        /// </summary>
        internal javax.telephony.events.ConnEv @get(ConnectionImpl connectionImpl, int cause, int num, int metaCode, int num2)
        {
            var address = cnc.getCallingAddress();
            var address2 = cnc.getCalledAddress();
            var callingTerminal = cnc.getCallingTerminal();
            var lastRedirectedAddress = cnc.getLastRedirectedAddress();
            switch (connectionImpl.getCallControlState())
            {
                case 81:
                    java.net.InetAddress inetAddress = null;
                    java.net.InetAddress inetAddress2 = null;
                    // Both calling-party IP addresses come from the active call's call info. An
                    // exception is traced, and whatever was not yet read stays null, so the
                    // offered event is still built. With no active call both are null.
                    try
                    {
                        inetAddress = connectionImpl.getActiveCall() != null ? connectionImpl.getActiveCall().getCallInfo().getCallingPartyIpAddr() : null;
                        inetAddress2 = connectionImpl.getActiveCall() != null ? connectionImpl.getActiveCall().getCallInfo().getCallingPartyIpAddr_v6() : null;
                    }
                    catch (Exception ex)
                    {
                        cnb.jtapiImplDebugTrace("Exception caught while getting calling party IP Address : " + ex);
                    }
                    CallCtlConnOfferedEvImpl.cla();
                    return new CallCtlConnOfferedEvImpl(connectionImpl, cause, num, address, callingTerminal, address2, lastRedirectedAddress, metaCode, getCallSecurityStatus(num2), inetAddress, inetAddress2);
                case 82:
                    CallCtlConnQueuedEvImpl.clb();
                    // The queued event takes an extra argument, passed here as 0, between the
                    // redirected address and metaCode.
                    return new CallCtlConnQueuedEvImpl(connectionImpl, cause, num, address, callingTerminal, address2, lastRedirectedAddress, 0, metaCode, getCallSecurityStatus(num2));
                case 83:
                    CallCtlConnAlertingEvImpl.ckr();
                    return new CallCtlConnAlertingEvImpl(connectionImpl, cause, num, address, callingTerminal, address2, lastRedirectedAddress, metaCode, getCallSecurityStatus(num2));
                case 84:
                    CallCtlConnInitiatedEvImpl.ckx();
                    return new CallCtlConnInitiatedEvImpl(connectionImpl, cause, num, address, callingTerminal, address2, lastRedirectedAddress, metaCode, getCallSecurityStatus(num2));
                case 85:
                    // The dialing event is the only one that carries getInfo() from the connection.
                    var b = connectionImpl.getInfo();
                    CallCtlConnDialingEvImpl.cks();
                    return new CallCtlConnDialingEvImpl(connectionImpl, cause, num, address, callingTerminal, address2, lastRedirectedAddress, b, metaCode, getCallSecurityStatus(num2));
                case 86:
                    CallCtlConnNetworkReachedEvImpl.ckz();
                    return new CallCtlConnNetworkReachedEvImpl(connectionImpl, cause, num, address, callingTerminal, address2, lastRedirectedAddress, metaCode, getCallSecurityStatus(num2));
                case 87:
                    CallCtlConnNetworkAlertingEvImpl.cky();
                    return new CallCtlConnNetworkAlertingEvImpl(connectionImpl, cause, num, address, callingTerminal, address2, lastRedirectedAddress, metaCode, getCallSecurityStatus(num2));
                case 88:
                    CallCtlConnEstablishedEvImpl.cku();
                    return new CallCtlConnEstablishedEvImpl(connectionImpl, cause, num, address, callingTerminal, address2, lastRedirectedAddress, metaCode, getCallSecurityStatus(num2));
                case 89:
                    CallCtlConnDisconnectedEvImpl.ckt();
                    return new CallCtlConnDisconnectedEvImpl(connectionImpl, cause, num, address, callingTerminal, address2, lastRedirectedAddress, metaCode, getCallSecurityStatus(num2));
                case 90:
                    CallCtlConnFailedEvImpl.ckw();
                    return new CallCtlConnFailedEvImpl(connectionImpl, cause, num, address, callingTerminal, address2, lastRedirectedAddress, metaCode, getCallSecurityStatus(num2));
                case 91:
                    CallCtlConnUnknownEvImpl.clc();
                    return new CallCtlConnUnknownEvImpl(connectionImpl, cause, num, address, callingTerminal, address2, lastRedirectedAddress, metaCode, getCallSecurityStatus(num2));
                default:
                    return null;
            }
        }
    }
}
