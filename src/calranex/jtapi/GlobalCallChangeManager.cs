using com.calranex.cti.client;
using com.calranex.cti.util;
using com.calranex.jtapi;
using com.calranex.jtapi.extensions;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace com.calranex.jtapi
{
    [SourceFile("CTQF")]
    public sealed class GlobalCallChangeManager : java.lang.Object
    {
        internal ProviderImpl provider;
        internal CallFactory callFactory;

        /// <summary>
        /// The address must be an IntraProviderAddress, because the cast that fetches its call
        /// observer throws for any other type. The address's observer is fetched before any branch
        /// runs, so that cast happens for every event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void I(
          ICCNCall call,
          ICCNCallInfo callInfo,
          CCNGlobalCallID oldGlobalCallID,
          CCNGlobalCallID newGlobalCallID,
          AddressImpl address)
        {
            // The alias is registered before either lookup. finalCall is then looked up under the
            // new ID and thisCall under the old ID.
            this.callFactory.addAlias(call, oldGlobalCallID, newGlobalCallID);
            int reason = callInfo.getReason();
            CallImpl finalCall = this.callFactory.findCall(newGlobalCallID);
            CallImpl thisCall = this.callFactory.findCall(oldGlobalCallID);
            AddressCallObserver callObserver = ((IntraProviderAddress)address).getCallObserver();
            JTAPICallInfo jtapiCallInfo = new JTAPICallInfo(callInfo, this.provider);
            bool newCallCreated = false;
            // No call is held under the new ID yet. With a non-null new ID a call is created and
            // newCallCreated is set; with a null new ID, finalCall stays null for every branch
            // that follows.
            if (finalCall == null)
            {
                if (this.provider.ctiDebugTraceEnabled())
                    this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("GlobalCallChangeManager:globalCallIDChanged{Address:").append(address.toPrintString()).append(" thisCall=").append((object)thisCall).append("} MAKEUP NewCall [").append(" state=").append(CTITrace.callState(call.getState())).append(CTITrace.decodeCallInfo(callInfo)).append(" ]").toString());
                if (newGlobalCallID != null)
                {
                    newCallCreated = true;
                    finalCall = this.provider.Get_callFactory().createCall(newGlobalCallID);
                    // For reason 23 the observer learns of the new call before the old call's
                    // manager transmits the event, and it receives thisCall as an extra argument.
                    // For other reasons the newCall notice comes after callEventTransmit below.
                    if (reason == 23)
                        callObserver.newCall(call, callInfo, call.getState(), call.getUserData(), 0, 0, thisCall);
                }
            }
            // When no call is held under the old ID, no event is transmitted from it.
            if (thisCall != null)
                thisCall.m_callManager.callEventTransmit(call, finalCall, address, reason, jtapiCallInfo);
            // Tracing the order when no call exists under the new ID: reason 2 gives create,
            // transmit, then newCall; reason 23 gives create, newCall, then transmit, with no
            // second newCall.
            if (23 != reason && newCallCreated)
                callObserver.newCall(call, callInfo, call.getState(), call.getUserData(), 0, 0);
            // The barge manager is looked up by call.getGlobalCallID(). When one exists it takes
            // the event and neither handler below runs, even if thisCall is null.
            BargeManager bargeManager = this.provider.Get_bargeFactory().getBargeManager(call.getGlobalCallID());
            if (bargeManager != null)
            {
                bargeManager.globalCallIDChanged(call, jtapiCallInfo, address, finalCall, thisCall);
            }
            else if (thisCall == null)
            {
                if (this.provider.jtapiImplDebugTraceEnabled())
                    this.provider.jtapiImplDebugTrace("GlobalCallChangeManager.HandleEvent(): thisCall is null, CallManager not found");
                // With no call under the old ID, the connection goes straight into finalCall;
                // handleCallIDChange is not used.
                this.handleRemoteConnection(call, jtapiCallInfo, address, finalCall, reason);
            }
            else
            {
                this.handleCallIDChange(call, jtapiCallInfo, oldGlobalCallID, newGlobalCallID, address, finalCall, thisCall, reason);
            }
        }

        /// <summary>
        /// Synchronized on this manager, like handleCallIDChange, so calls into these two handlers
        /// run one at a time. When finalCall is null it only traces and returns. Otherwise it takes
        /// finalCall's own JTAPICallInfo for the call, not the jtapiCallInfo argument, and passes
        /// it to finalCall's manager with the reason and the constant below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        internal void handleRemoteConnection(
          ICCNCall call,
          JTAPICallInfo jtapiCallInfo,
          AddressImpl address,
          CallImpl finalCall,
          int reason)
        {
            const int fEAT_CT_ENHANCE = 100;
            if (finalCall == null)
            {
                this.provider.jtapiImplDebugTrace("GlobalCallChangeManager:GlobalCallIDChanged() calling remoteConnection: finalCall is null, possible error !!");
                return;
            }
            JTAPICallInfo onHookCallInfo = finalCall.m_callManager.getJTAPICallInfo(call);
            finalCall.m_callManager.I(call, address, reason, onHookCallInfo, fEAT_CT_ENHANCE);
            // The temp feature flag on finalCall is cleared only after its manager has taken the
            // connection. The reason 2 and 9 branches and the move step in handleCallIDChange
            // follow the same order.
            finalCall.setTempFeatureCallObject(false);
        }

        /// <summary>
        /// When called from I, thisCall is non-null and no barge manager exists, yet it still
        /// checks thisCall. It branches on reason into 2, 9, 16 or 29, and everything else. A
        /// branch that returns early because finalCall is null also skips the semaphore clearing at
        /// the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        internal void handleCallIDChange(
          ICCNCall call,
          JTAPICallInfo jtapiCallInfo,
          CCNGlobalCallID oldGlobalCallID,
          CCNGlobalCallID newGlobalCallID,
          AddressImpl address,
          CallImpl finalCall,
          CallImpl thisCall,
          int reason)
        {
            if (thisCall == null)
            {
                this.provider.jtapiImplDebugTrace("GlobalCallChangeManager:GlobalCallIDChanged(): thisCall is null, possible Error !!");
            }
            else
            {
                // The same ID on both sides means nothing moved. This also skips the semaphore
                // clearing at the end. The old ID, under which thisCall was found, makes the
                // comparison, so a null new ID goes on as a change.
                if (oldGlobalCallID.equals(newGlobalCallID))
                    return;
                // The new connection for the address is made in finalCall, linked to thisCall,
                // before the old call's manager converts the address to external. The new
                // connection is then handed to setHuntMemberRelation.
                if (reason == 2)
                {
                    if (finalCall == null)
                    {
                        this.provider.jtapiImplDebugTrace("GlobalCallChangeManager:GlobalCallIDChanged(): Transfer scenario, finalCall is null, possible Error !!");
                        return;
                    }
                    ConnectionImpl ci1 = finalCall.m_callManager.newConnection(call, address, 2, jtapiCallInfo, call.getState(), thisCall, (CalranexPartyInfo)null, (CCNCallID)null);
                    finalCall.setTempFeatureCallObject(false);
                    thisCall.m_callManager.conversionToExternal(call, address, 2);
                    this.setHuntMemberRelation(ci1, finalCall, call, jtapiCallInfo, address, reason);
                }
                else if (reason == 9)
                {
                    if (finalCall == null)
                    {
                        this.provider.jtapiImplDebugTrace("GlobalCallChangeManager:GlobalCallIDChanged(): Conference scenario, finalCall is null, possible Error !!");
                        return;
                    }
                    finalCall.m_callManager.B = true;
                    // These defaults apply when the address matches neither party in
                    // jtapiCallInfo: an empty name and both flags true. For example, address
                    // "2000" with a null partition matching calling party "2000" with a null
                    // partition takes the calling name and its two flags.
                    string str = "";
                    int num1 = 1;
                    int num2 = 1;
                    // A match needs both an equal name and matching partitions. partitionsMatch
                    // treats two nulls as a match.
                    if (java.lang.String.instancehelper_equals(address.getName(), (object)jtapiCallInfo.getCallingParty()) && this.partitionsMatch(address.getPartition(), jtapiCallInfo.getCallingPartyPartition()))
                    {
                        str = jtapiCallInfo.getCallingPartyName();
                        num1 = jtapiCallInfo.getCallingPartyPi() ? 1 : 0;
                        num2 = jtapiCallInfo.getCallingPartyNamePi() ? 1 : 0;
                    }
                    else if (java.lang.String.instancehelper_equals(address.getName(), (object)jtapiCallInfo.getCalledParty()) && this.partitionsMatch(address.getPartition(), jtapiCallInfo.getCalledPartyPartition()))
                    {
                        str = jtapiCallInfo.getCalledPartyName();
                        num1 = jtapiCallInfo.getCalledPartyPi() ? 1 : 0;
                        num2 = jtapiCallInfo.getCalledPartyNamePi() ? 1 : 0;
                    }
                    int state = call.getState();
                    CalranexUrlInfoImpl cUrlImpl = null;
                    ICCNCallInfo info = call.getCallInfo();
                    string callingParty = info.getCallingParty();
                    CalranexPartyInfoImpl current;
                    // This second match reads the call's current call info rather than
                    // jtapiCallInfo. With no match it falls back to the called side, so the party
                    // info defaults to the called party, whereas the name and flags above default
                    // to empty and true.
                    if (java.lang.String.instancehelper_equals(address.getName(), (object)callingParty) && this.partitionsMatch(address.getPartition(), info.getCallingPartyDnInfo().getPartition()))
                    {
                        // A URL info is built only when the DN info carries an unmodified SIP URL.
                        // Otherwise cUrlImpl stays null and the party info is built without one.
                        if (info != null && info.getCallingPartyDnInfo() != null && info.getCallingPartyDnInfo().unModifiedsipUrl != null)
                            cUrlImpl = new CalranexUrlInfoImpl(info.getCallingPartyDnInfo().unModifiedsipUrl.host, info.getCallingPartyDnInfo().unModifiedsipUrl.user, info.getCallingPartyDnInfo().unModifiedsipUrl.port, info.getCallingPartyDnInfo().unModifiedsipUrl.transPortType, info.getCallingPartyDnInfo().unModifiedsipUrl.urlType);
                        current = new CalranexPartyInfoImpl((CalranexUrlInfo)cUrlImpl, address, jtapiCallInfo.getCallingPartyName(), jtapiCallInfo.getCurrentCallingPartyUnicodeDisplayName(), jtapiCallInfo.getCurrentCallingPartyUnicodeDisplayNamelocale(), jtapiCallInfo.getCallingPartyPi(), jtapiCallInfo.getCallingPartyNamePi(), info.getCallingPartyDnInfo().getVoiceMailBox(), info.getCallingPartyDnInfo().getNumberType());
                    }
                    else
                    {
                        if (info != null && info.getCalledPartyDnInfo() != null && info.getCalledPartyDnInfo().unModifiedsipUrl != null)
                            cUrlImpl = new CalranexUrlInfoImpl(info.getCalledPartyDnInfo().unModifiedsipUrl.host, info.getCalledPartyDnInfo().unModifiedsipUrl.user, info.getCalledPartyDnInfo().unModifiedsipUrl.port, info.getCalledPartyDnInfo().unModifiedsipUrl.transPortType, info.getCalledPartyDnInfo().unModifiedsipUrl.urlType);
                        current = new CalranexPartyInfoImpl((CalranexUrlInfo)cUrlImpl, address, jtapiCallInfo.getCalledPartyName(), jtapiCallInfo.getCurrentCalledPartyUnicodeDisplayName(), jtapiCallInfo.getCurrentCalledPartyUnicodeDisplayNamelocale(), jtapiCallInfo.getCalledPartyPi(), jtapiCallInfo.getCalledPartyNamePi(), info.getCalledPartyDnInfo().getVoiceMailBox(), info.getCalledPartyDnInfo().getNumberType());
                    }
                    // finalCall receives the conference connection and has its temp feature flag
                    // cleared before thisCall's manager is called with 9.
                    ConnectionImpl ci1 = finalCall.m_callManager.conferenceConnection(call, address, str, reason, jtapiCallInfo, num1 != 0, num2 != 0, state, call.getCallID(), (CalranexPartyInfo)current, (AddressImpl)null);
                    finalCall.setTempFeatureCallObject(false);
                    thisCall.m_callManager.I(9);
                    this.setHuntMemberRelation(ci1, finalCall, call, jtapiCallInfo, address, reason);
                }
                else if (reason == 16 || reason == 29)
                {
                    // The old call is prepared first, even when finalCall later turns out to be
                    // null. The returned connection ID is stored on finalCall before
                    // conversionToInternal, which also receives the old global ID.
                    ConnectionIDImpl connectionId = thisCall.m_callManager.setupCallsForUpdateToInternal(call, address, reason, jtapiCallInfo);
                    this.provider.jtapiDebugTrace(new java.lang.StringBuffer().append("::: ParkedParty ConnectionID Storing = ").append((object)connectionId).toString());
                    if (finalCall == null)
                    {
                        this.provider.jtapiImplDebugTrace("GlobalCallChangeManager:Unpark, finalCall is null, possible Error !!");
                        return;
                    }
                    finalCall.setLastConfigureConnectionID(connectionId);
                    finalCall.m_callManager.conversionToInternal(call, address, reason, jtapiCallInfo, oldGlobalCallID);
                }
                else
                {
                    if (finalCall == null)
                    {
                        this.provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append("GlobalCallChangeManager:GlobalCallIDChanged(): finalCall is null, possible Error !! reason = ").append(reason).toString());
                        return;
                    }
                    // For reason 23, finalCall's existing connection for the address is passed,
                    // together with thisCall, to convInIntConv before the move below.
                    if (23 == reason)
                    {
                        ConnectionImpl connection = (ConnectionImpl)finalCall.getConnection(address);
                        finalCall.m_callManager.convInIntConv(call, thisCall, address, connection, reason, jtapiCallInfo);
                    }
                    // The move happens only when the old call still holds a connection for the
                    // address, and that connection's ID is carried over to the connection in
                    // finalCall.
                    javax.telephony.Connection connection3 = thisCall.getConnection(address);
                    if (connection3 != null)
                    {
                        CalranexConnectionID origConnId = ((ConnectionImpl)connection3).getConnectionID();
                        finalCall.m_callManager.conversionToInternalOnMove(call, address, reason, jtapiCallInfo, call.getState(), (ConnectionIDImpl)origConnId);
                        finalCall.setTempFeatureCallObject(false);
                    }
                    if (this.provider.ctiDebugTraceEnabled())
                        this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("{Address:").append(address.toPrintString()).append(" Call:").append((object)thisCall).append("} MAKEUP CallStateChanged [ state=IDLE").append(CTITrace.decodeCallInfo(jtapiCallInfo.getCCNCallInfo())).append(" ]").toString());
                    // Runs whether or not a move happened, passing 1 and 0 for the address to
                    // thisCall's manager. The trace just above records this as a made-up IDLE
                    // state change.
                    thisCall.m_callManager.I(call, 1, 0, address, (string)null, jtapiCallInfo, thisCall.m_CallSecurityStatus);
                }
                // Reached by every branch that did not return early. The call is looked up again
                // under the old ID rather than reusing thisCall, and only a call with a manager
                // has its semaphores cleared.
                this.provider.jtapiDebugTrace("Trying to clear the semaphores");
                CallImpl callImpl = this.callFactory.findCall(oldGlobalCallID);
                if (callImpl != null && callImpl.m_callManager != null)
                    callImpl.m_callManager.clearWaitingSemaphores(CountedCondition.INITIAL_CAUSE);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setHuntMemberRelation(
          ConnectionImpl ci1,
          CallImpl ci2,
          ICCNCall iccnc,
          JTAPICallInfo jtapici,
          AddressImpl ai,
          int i)
        {
            if (!this.provider.getJTAPIProperties().getHuntListEnabled())
                return;
            AddressImpl calledHuntAddress = (AddressImpl)null;
            AddressImpl callingHuntAddress = (AddressImpl)null;
            ConnectionImpl calledHuntConnection = (ConnectionImpl)null;
            ConnectionImpl callingHuntConnection = (ConnectionImpl)null;
            // Only pattern usage 4 leads to a lookup. With 4 on the called side alone,
            // callingHuntAddress stays null and no calling hunt connection is made.
            if (jtapici.getCCNCallInfo().getCdpnPatternUsage() == 4)
                calledHuntAddress = ci2.m_callManager.I(jtapici.getCCNCallInfo().getUnModifiedCalledParty(), jtapici.getCCNCallInfo().getCalledPartyDnInfo().getPartition());
            if (jtapici.getCCNCallInfo().getCgpnPatternUsage() == 4)
                callingHuntAddress = ci2.m_callManager.I(jtapici.getCCNCallInfo().getUnModifiedCallingParty(), jtapici.getCCNCallInfo().getCallingPartyDnInfo().getPartition());
            CalranexHuntConnectionImpl huntConnectionImpl = (CalranexHuntConnectionImpl)ci2.m_callManager.Z(iccnc);
            if (calledHuntAddress != null)
            {
                if (huntConnectionImpl != null && java.lang.Object.instancehelper_equals((object)huntConnectionImpl.getAddress(), (object)calledHuntAddress))
                    calledHuntConnection = huntConnectionImpl;
                else
                    calledHuntConnection = ci2.m_callManager.I(iccnc, calledHuntAddress, jtapici.getCalledPartyName(), 0, 31, 9, i, false, jtapici.getCallingPartyPi(), jtapici.getCallingPartyNamePi(), ci2.getCurrentCallingPartyInfo(), (CCNCallID)null);
            }
            if (callingHuntAddress != null)
            {
                if (huntConnectionImpl != null && java.lang.Object.instancehelper_equals((object)huntConnectionImpl.getAddress(), (object)callingHuntAddress))
                    callingHuntConnection = huntConnectionImpl;
                else
                    callingHuntConnection = ci2.m_callManager.I(iccnc, callingHuntAddress, jtapici.getCallingPartyName(), 0, 31, 9, i, false, jtapici.getCalledPartyPi(), jtapici.getCalledPartyNamePi(), ci2.getCurrentCalledPartyInfo(), (CCNCallID)null);
            }
            if (!ci2.m_callManager.I(ai, iccnc, jtapici))
            {
                if (ci1 != null)
                    ci1.setCalranexHuntConnection((CalranexHuntConnection)calledHuntConnection);
                // When the chosen side has no hunt connection, the method returns after setting
                // null on ci1.
                if (calledHuntConnection == null)
                    return;
                ((CalranexHuntConnectionImpl)calledHuntConnection).addAgentConn(ci1);
            }
            else
            {
                if (ci1 != null)
                    ci1.setCalranexHuntConnection((CalranexHuntConnection)callingHuntConnection);
                if (callingHuntConnection == null)
                    return;
                ((CalranexHuntConnectionImpl)callingHuntConnection).addAgentConn(ci1);
            }
        }

        /// <summary>
        /// Two nulls match and a single null never does; otherwise this is case-sensitive string
        /// equality. For example, ("P1","P1") is true, (null,null) is true, and (null,"") is false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool partitionsMatch(string first, string second) => (first != null && second != null && java.lang.String.instancehelper_equals(first, (object)second)) || (first == null && second == null);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GlobalCallChangeManager(ProviderImpl provider)
        {
            this.provider = provider;
            // Needs provider.Get_callFactory() ready at construction, because the factory is captured once here.
            this.callFactory = provider.Get_callFactory();
        }
    }
}
