/*
 * Converts call-control events into JTAPI connection state and event objects for CallManager.
 * callStateCause finds or creates a TerminalConnectionImpl, cached in cng under the device name
 * joined to the address name. getAddress and getAgentConnections turn a terminal connection's
 * current state into the matching event object. The conversion methods move an address's
 * connection between internal and external handling. Each builds a CalranexPartyInfoImpl from the
 * calling or called side of the call info, then hands it to the shared I(...) and addConnection
 * helpers or queues events on cnh. Many methods read party data from cnc, the call that getCall
 * returns.
 */
using System;
using System.Runtime.CompilerServices;

using com.calranex.cti.client;
using com.calranex.cti.util;
using com.calranex.jtapi.extensions;
using javax.telephony;
using javax.telephony.events;

namespace com.calranex.jtapi
{
	public sealed partial class CallManager : java.lang.Object
	{
        /// <summary>
        /// Returns the terminal connection for this device on this address, reusing the cached one
        /// when present. On a miss it creates one only if the terminal is known and a connection
        /// was supplied; it then queues a TermConnCreatedEvImpl on cnh and caches the result. In
        /// every other miss case it returns null. For example, device "A" on address "1000" is
        /// cached under the key "A1000".
        /// </summary>
        internal TerminalConnectionImpl callStateCause(ICCNCall call, int state, int lastCause, AddressImpl address, Connection connection, int lastETCause)
        {
            System.String termName = call.getDeviceName();
            TerminalConnectionImpl termConnection;
            // The key is rebuilt the same way when storing below, so lookup and store must keep
            // the same concatenation order or cached entries will never be found again.
            termConnection = (TerminalConnectionImpl)cng.get(new System.Text.StringBuilder().Append(termName).Append(address.getName()).ToString());
            if (termConnection == null)
            {
                TerminalImpl terminal = cnb.findTerminal(termName);
                if (terminal != null)
                {
                    // With a null connection nothing is created or cached and null is returned, so
                    // a later event for the same device and address will try creation again.
                    if (connection != null)
                    {
                        termConnection = new TerminalConnectionImpl(cnb, connection, terminal, call, 64);
                        // The creation event is queued before the object is cached; both happen
                        // only inside this branch, so at most one creation event is queued per
                        // cached key.
                        cnh.addElement(new TermConnCreatedEvImpl(termConnection, state, lastCause, getCallSecurityStatus(lastETCause)));
                        cng.put(new System.Text.StringBuilder().Append(termName).Append(address.getName()).ToString(), termConnection);
                    }
                }
                else if (cnb.jtapiImplDebugTraceEnabled())
                {
                    // No Terminal matches the device name, so nothing is created and the caller
                    // receives null; the trace is written only when implementation tracing is on.
                    cnb.jtapiImplDebugTrace(new System.Text.StringBuilder().Append("{").Append(cnc).Append("} CallManager.getTerminalConnection: did not find Terminal for this event.").ToString());
                }
            }
            else
            {
                // A cached terminal connection is re-bound to the call leg of this event instead
                // of being recreated, so no second creation event is queued.
                termConnection.setActiveCallLeg(call);
            }
            return termConnection;
        }

        /// <summary>
        /// Picks the event class from the terminal connection's own getState(), not from the state
        /// argument, which is only copied into the event with lastCause and the security status
        /// derived from lastETCause. For example, getState() returning 67 yields a
        /// TermConnActiveEvImpl. Any value outside 65 to 69 returns null, so callers must cope with
        /// a missing event.
        /// </summary>
        internal TermConnEv getAddress(TerminalConnectionImpl termConn, int state, int lastCause, int lastETCause)
        {
            switch (termConn.getState())
            {
                case 65:
                    return new TermConnRingingEvImpl(termConn, state, lastCause, getCallSecurityStatus(lastETCause)); 
                case 66:
                    return new TermConnPassiveEvImpl(termConn, state, lastCause, getCallSecurityStatus(lastETCause)); 
                case 67:
                    return new TermConnActiveEvImpl(termConn, state, lastCause, getCallSecurityStatus(lastETCause)); 
                case 68:
                    return new TermConnDroppedEvImpl(termConn, state, lastCause, getCallSecurityStatus(lastETCause)); 
                case 69:
                    return new TermConnUnknownEvImpl(termConn, state, lastCause, getCallSecurityStatus(lastETCause)); 
            }
            return null;
        }

        /// <summary>
        /// Same kind of mapping as getAddress, but keyed on getCallControlState() values 97 to 103,
        /// with the cse value passed through. For example, 99 yields a CallCtlTermConnHeldEvImpl;
        /// any other value returns null.
        /// </summary>
        internal TermConnEv getAgentConnections(TerminalConnectionImpl termConn, int state, int lastCause, int cse, int lastETCause)
        {
            // The four party values are read from cnc once, before the switch, so whichever branch
            // runs gets the same snapshot taken at the time of the call.
            Address callingAddress = cnc.getCallingAddress();
            Address calledAddress = cnc.getCalledAddress();
            Terminal callingTerminal = cnc.getCallingTerminal();
            Address redirectedAddress = cnc.getLastRedirectedAddress();
            switch (termConn.getCallControlState())
            {

                case 97: return new CallCtlTermConnRingingEvImpl(termConn, state, lastCause, callingAddress, callingTerminal, calledAddress, redirectedAddress, cse, getCallSecurityStatus(lastETCause));
                case 98: return new CallCtlTermConnTalkingEvImpl(termConn, state, lastCause, callingAddress, callingTerminal, calledAddress, redirectedAddress, cse, getCallSecurityStatus(lastETCause));
                case 99: return new CallCtlTermConnHeldEvImpl(termConn, state, lastCause, callingAddress, callingTerminal, calledAddress, redirectedAddress, cse, getCallSecurityStatus(lastETCause));
                case 100: return new CallCtlTermConnBridgedEvImpl(termConn, state, lastCause, callingAddress, callingTerminal, calledAddress, redirectedAddress, cse, getCallSecurityStatus(lastETCause));
                case 101: return new CallCtlTermConnInUseEvImpl(termConn, state, lastCause, callingAddress, callingTerminal, calledAddress, redirectedAddress, cse, getCallSecurityStatus(lastETCause));
                case 102: return new CallCtlTermConnDroppedEvImpl(termConn, state, lastCause, callingAddress, callingTerminal, calledAddress, redirectedAddress, cse, getCallSecurityStatus(lastETCause));
                case 103: return new CallCtlTermConnUnknownEvImpl(termConn, state, lastCause, callingAddress, callingTerminal, calledAddress, redirectedAddress, cse, getCallSecurityStatus(lastETCause));
            }
            return null;
        }

        /// <summary>
        /// Compares nothing and returns nothing. It stores on cnc a called-party info built from
        /// the original called-party fields of cd, keeping the current called address from cnc.
        /// </summary>
        private void  equals(JTAPICallInfo cd)
        {
            CalranexUrlInfoImpl unmodlUrl = null;
            // The URL part is optional: it stays null when cd, its CCN call info, the original
            // called DN info or its unmodified SIP URL is null.
            if (cd != null && cd.getCCNCallInfo() != null && cd.getCCNCallInfo().getOriginalCalledPartyDnInfo() != null && cd.getCCNCallInfo().getOriginalCalledPartyDnInfo().unModifiedsipUrl != null)
            {
                // Copies host, user, port, transport type and URL type field by field into a new
                // CalranexUrlInfoImpl.
                unmodlUrl = new CalranexUrlInfoImpl(cd.getCCNCallInfo().getOriginalCalledPartyDnInfo().unModifiedsipUrl.host, cd.getCCNCallInfo().getOriginalCalledPartyDnInfo().unModifiedsipUrl.user, cd.getCCNCallInfo().getOriginalCalledPartyDnInfo().unModifiedsipUrl.port, cd.getCCNCallInfo().getOriginalCalledPartyDnInfo().unModifiedsipUrl.transPortType, cd.getCCNCallInfo().getOriginalCalledPartyDnInfo().unModifiedsipUrl.urlType);
            }
            // The party info is set whenever cd and its CCN call info exist, even when no URL
            // could be built above.
            if (cd != null && cd.getCCNCallInfo() != null)
            {
                cnc.setCalledPartyInfo(new CalranexPartyInfoImpl(unmodlUrl, cnc.getCalledAddress(), cd.getCCNCallInfo().getOriginalPartyName(), cd.getCCNCallInfo().getUnicodeUnModifiedOriginalCalledPartyDisplayName(), cd.getCCNCallInfo().getOriginalCalledPartyLocale(), cd.getCCNCallInfo().getOriginalCalledPartyPi(), cd.getCCNCallInfo().getOriginalCalledPartyNamePi(), cd.getCCNCallInfo().getOriginalCalledPartyDnInfo().getVoiceMailBox(), cd.getCCNCallInfo().getOriginalCalledPartyDnInfo().getNumberType()));
            }
        }
		
        /// <summary>
        /// Trace only: writes cnc's current calling, current called and last redirected addresses,
        /// printing "null" for any that are absent. Nothing is changed.
        /// </summary>
        internal void  getCalledPartyPartition()
        {
            if (cnb.jtapiImplDebugTraceEnabled())
            {
                cnb.jtapiImplDebugTrace("Curr Info for = " + cnc + " CurIng :" + ((cnc.getCurrentCallingAddress() == null)?"null":((AddressImpl)cnc.getCurrentCallingAddress()).toPrintString()) + " Cured :" + ((cnc.getCurrentCalledAddress() == null)?"null":((AddressImpl)cnc.getCurrentCalledAddress()).toPrintString()) + " LRP :" + ((cnc.getLastRedirectedAddress() == null)?"null":((AddressImpl)cnc.getLastRedirectedAddress()).toPrintString()));
            }
        }

        /// <summary>
        /// Trace only, like getCalledPartyPartition, but also prints the original and the modified
        /// calling and called addresses.
        /// </summary>
        internal void  getCalledPartyNamePi()
        {
            if (cnb.jtapiImplDebugTraceEnabled())
            {
                cnb.jtapiImplDebugTrace("CallInfo for = " + cnc + " CurIng :" + ((cnc.getCurrentCallingAddress() == null)?"null":((AddressImpl)cnc.getCurrentCallingAddress()).toPrintString()) + " Cured :" + ((cnc.getCurrentCalledAddress() == null)?"null":((AddressImpl)cnc.getCurrentCalledAddress()).toPrintString()) + " LRP :" + ((cnc.getLastRedirectedAddress() == null)?"null":((AddressImpl)cnc.getLastRedirectedAddress()).toPrintString()) + " ing :" + ((cnc.getCallingAddress() == null)?"null":((AddressImpl)cnc.getCallingAddress()).toPrintString()) + " ed :" + ((cnc.getCalledAddress() == null)?"null":((AddressImpl)cnc.getCalledAddress()).toPrintString()) + " ModEd :" + ((cnc.getModifiedCalledAddress() == null)?"null":((AddressImpl)cnc.getModifiedCalledAddress()).toPrintString()) + " Moding :" + ((cnc.getModifiedCallingAddress() == null)?"null":((AddressImpl)cnc.getModifiedCallingAddress()).toPrintString()));
            }
        }

        /// <summary>
        /// Stamps every event the iterator yields with the same meta code. A null iterator is
        /// ignored, and an element that is not an EvImpl makes the cast throw.
        /// </summary>
        internal void  decodeCallInfo(Iterator i, int state)
        {
            if (i != null)
            {
                while (i.hasMoreElements())
                {
                    ((EvImpl) i.nextElement()).setMetaCode(state);
                }
            }
        }

        /// <summary>
        /// Exposes cnc, the call these conversion methods read party details from.
        /// </summary>
        internal CallImpl getCall()
        {
            return cnc;
        }

        /// <summary>
        /// When callState accepts the called party name, adds a connection for the address returned
        /// by Z(0). Its party info comes from the calling side if this address is the calling party
        /// in a matching partition, and from the called side otherwise. In every case it returns
        /// the ID of the connection this address already had in cne, not of the one just added.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ConnectionIDImpl setupCallsForUpdateToInternal(ICCNCall call, AddressImpl address, int callOpRestrictionBits, JTAPICallInfo jtapiCallInfo)
        {
            // Looked up before anything is added, which is why the returned ID belongs to the
            // connection this address held on entry.
            ConnectionImpl connection = (ConnectionImpl)cne.get(address);
            if (jtapiCallInfo != null && jtapiCallInfo.getCCNCallInfo() != null)
            {
                ICCNCallInfo ci = jtapiCallInfo.getCCNCallInfo();
                if (callState(ci.getCalledPartyName()))
                {
                    AddressImpl origAddr = Z(0);
                    CalranexUrlInfoImpl url = null;
                    System.String callIngParty = ci.getCallingParty();
                    CalranexPartyInfoImpl origAddrPartyInfo;
                    // A name match alone is not enough: the partition must also pass
                    // getCallSelectStatus. The same number in another partition falls through to
                    // the called-party branch.
                    if (address.getName().Equals(callIngParty) && getCallSelectStatus(address.getPartition(), ci.getCallingPartyDnInfo().getPartition()))
                    {
                        if (ci != null && ci.getCallingPartyDnInfo() != null && ci.getCallingPartyDnInfo().unModifiedsipUrl != null)
                        {
                            url = new CalranexUrlInfoImpl(ci.getCallingPartyDnInfo().unModifiedsipUrl.host, ci.getCallingPartyDnInfo().unModifiedsipUrl.user, ci.getCallingPartyDnInfo().unModifiedsipUrl.port, ci.getCallingPartyDnInfo().unModifiedsipUrl.transPortType, ci.getCallingPartyDnInfo().unModifiedsipUrl.urlType);
                        }
                        origAddrPartyInfo = new CalranexPartyInfoImpl(url, cnc.getCurrentCallingAddress(), cnc.getCurrentCallingPartyDisplayName(), cnc.getCurrentCallingPartyUnicodeDisplayName(), cnc.getCurrentCallingPartyUnicodeDisplayNamelocale(), cnc.getCurrentCallingAddressPI(), cnc.getCurrentCallingDisplayNamePI(), ci.getCallingPartyDnInfo().getVoiceMailBox(), ci.getCallingPartyDnInfo().getNumberType());
                    }
                    else
                    {
                        if (ci != null && ci.getCalledPartyDnInfo() != null && ci.getCalledPartyDnInfo().unModifiedsipUrl != null)
                        {
                            url = new CalranexUrlInfoImpl(ci.getCalledPartyDnInfo().unModifiedsipUrl.host, ci.getCalledPartyDnInfo().unModifiedsipUrl.user, ci.getCalledPartyDnInfo().unModifiedsipUrl.port, ci.getCalledPartyDnInfo().unModifiedsipUrl.transPortType, ci.getCalledPartyDnInfo().unModifiedsipUrl.urlType);
                        }
                        origAddrPartyInfo = new CalranexPartyInfoImpl(url, cnc.getCurrentCalledAddress(), cnc.getCurrentCalledPartyDisplayName(), cnc.getCurrentCalledPartyUnicodeDisplayName(), cnc.getCurrentCalledPartyUnicodeDisplayNamelocale(), cnc.getCurrentCalledAddressPI(), cnc.getCurrentCalledDisplayNamePI(), ci.getCalledPartyDnInfo().getVoiceMailBox(), ci.getCalledPartyDnInfo().getNumberType());
                    }
                    I(call, origAddr, "", 100, 31, 0, 10, false, true, true, origAddrPartyInfo, null);
                    addConnection(origAddr, 1, call, 8, 100, 31, 100, callOpRestrictionBits);
                }
            }
            ConnectionIDImpl connectionID = (ConnectionIDImpl)connection.getConnectionID();
            return connectionID;
        }


        /// <summary>
        /// Creates this address's connection from the call info. The display name and presentation
        /// flags come from the called side if the address matches the called party; otherwise from
        /// the calling side if it matches that; otherwise the name is empty. After I(...) returns
        /// the connection, it takes cnc's last configured connection ID when one exists. CTQF then
        /// reports the state change, and last the manager of the call found for globalCallID
        /// receives reason.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void conversionToInternal(ICCNCall call, AddressImpl address, int reason, JTAPICallInfo jtapiCallInfo, CCNGlobalCallID globalCallID)
        {
            int callCtlState = 100;
            int callCtlCause;
            // The cause comes from JTAPIDecoder and is passed to CTQF as is.
            callCtlCause = JTAPIDecoder.getCallCtlCauseFromReason(reason);
            int callIngCSE = 16;
            // The new call is fetched before any state change, because it is cleared (I(reason))
            // at the end.
            CallImpl newCall = cnp.getCall(globalCallID);
            System.String callingPartyNamePi;
            bool callIngPartyPi = true;
            bool nameID = true;
            ICCNCallInfo callInfo = jtapiCallInfo.getCCNCallInfo();
            // The called side is tested first, so an address that is both calling and called party
            // with matching partitions takes the called party's name and flags.
            if (address.getName().Equals(callInfo.getCalledParty()) && getCallSelectStatus(address.getPartition(), callInfo.getCalledPartyDnInfo().getPartition()))
            {
                callingPartyNamePi = callInfo.getCalledPartyName();
                callIngPartyPi = callInfo.getCalledPartyPi();
                nameID = callInfo.getCalledPartyPi();
            }
            else if (address.getName().Equals(callInfo.getCallingParty()) && getCallSelectStatus(address.getPartition(), callInfo.getCallingPartyDnInfo().getPartition()))
            {
                callingPartyNamePi = callInfo.getCallingPartyName();
                callIngPartyPi = callInfo.getCallingPartyPi();
                nameID = callInfo.getCallingPartyNamePi();
            }
            else
            {
                // Neither side matches: the name is empty and both presentation flags keep their
                // initial value true.
                callingPartyNamePi = "";
            }
            CalranexUrlInfoImpl url = null;
            System.String callIngParty = callInfo.getCallingParty();
            CalranexPartyInfoImpl origAddrPartyInfo;
            // Party info tests the calling side first, the reverse of the name selection above. An
            // address matching neither side therefore gets the called party's details, while its
            // name stays empty.
            if (address.getName().Equals(callIngParty) && getCallSelectStatus(address.getPartition(), callInfo.getCallingPartyDnInfo().getPartition()))
            {
                if (callInfo != null && callInfo.getCallingPartyDnInfo() != null && callInfo.getCallingPartyDnInfo().unModifiedsipUrl != null)
                {
                    url = new CalranexUrlInfoImpl(callInfo.getCallingPartyDnInfo().unModifiedsipUrl.host, callInfo.getCallingPartyDnInfo().unModifiedsipUrl.user, callInfo.getCallingPartyDnInfo().unModifiedsipUrl.port, callInfo.getCallingPartyDnInfo().unModifiedsipUrl.transPortType, callInfo.getCallingPartyDnInfo().unModifiedsipUrl.urlType);
                }
                origAddrPartyInfo = new CalranexPartyInfoImpl(url, cnc.getCurrentCallingAddress(), cnc.getCurrentCallingPartyDisplayName(), cnc.getCurrentCallingPartyUnicodeDisplayName(), cnc.getCurrentCallingPartyUnicodeDisplayNamelocale(), cnc.getCurrentCallingAddressPI(), cnc.getCurrentCallingDisplayNamePI(), callInfo.getCallingPartyDnInfo().getVoiceMailBox(), callInfo.getCallingPartyDnInfo().getNumberType());
            }
            else
            {
                if (callInfo != null && callInfo.getCalledPartyDnInfo() != null && callInfo.getCalledPartyDnInfo().unModifiedsipUrl != null)
                {
                    url = new CalranexUrlInfoImpl(callInfo.getCalledPartyDnInfo().unModifiedsipUrl.host, callInfo.getCalledPartyDnInfo().unModifiedsipUrl.user, callInfo.getCalledPartyDnInfo().unModifiedsipUrl.port, callInfo.getCalledPartyDnInfo().unModifiedsipUrl.transPortType, callInfo.getCalledPartyDnInfo().unModifiedsipUrl.urlType);
                }
                origAddrPartyInfo = new CalranexPartyInfoImpl(url, cnc.getCurrentCalledAddress(), cnc.getCurrentCalledPartyDisplayName(), cnc.getCurrentCalledPartyUnicodeDisplayName(), cnc.getCurrentCalledPartyUnicodeDisplayNamelocale(), cnc.getCurrentCalledAddressPI(), cnc.getCurrentCalledDisplayNamePI(), callInfo.getCalledPartyDnInfo().getVoiceMailBox(), callInfo.getCalledPartyDnInfo().getNumberType());
            }
            ConnectionImpl connection = I(call, address, callingPartyNamePi, callCtlState, callIngCSE, 0, reason, true, callIngPartyPi, nameID, origAddrPartyInfo, null);
            // A non-null last configured ID from cnc replaces whatever ID the new connection
            // received; null leaves it unchanged.
            ConnectionIDImpl connID = cnc.getLastConfigureConnectionID();
            if (connID != null)
            {
                connection.setConnectionID(connID);
            }
            if (cnb.ctiDebugTraceEnabled())
            {
                cnb.ctiDebugTrace(new System.Text.StringBuilder().Append("{Address:").Append(address).Append(":").Append(address.getPartition()).Append("|Call:").Append(cnc.toString(call)).Append("} MAKEUP CallStateChanged [").Append(" state=").Append(CTITrace.callState(call.getState())).Append(" cause=").Append("CALLSTATECAUSE.NOERROR").Append(" ]").ToString());
            }
            // call.getState() is read again at this point, and cnc's current security status is
            // passed along with the original reason and call info.
            CTQF(call, call.getState(), 0, address, callCtlState, callCtlCause, null, reason, jtapiCallInfo, cnc.m_CallSecurityStatus);
            newCall.m_callManager.I(reason);
        }

        /// <summary>
        /// Variant for a moved party. It reads name, flags and party info from the JTAPICallInfo's
        /// own party getters and partitions, testing the called side first. When neither side
        /// matches, the name is empty and the party info stays null. The new connection takes
        /// retrieveConnectionID when one is given. The address's call observer is then told of the
        /// state change directly rather than through CTQF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void  conversionToInternalOnMove(ICCNCall call, AddressImpl address, int reason, JTAPICallInfo jtapiCallInfo, int tag, ConnectionIDImpl retrieveConnectionID)
        {
            int callCtlState = 100;
            int callIngCSE = 31;
            System.String callingPartyNamePi = "";
            bool callIngPartyPi = true;
            bool nameID = true;
            CalranexUrlInfoImpl url = null;
            CalranexPartyInfoImpl origAddrPartyInfo = null;
            ICCNCallInfo callInfo = jtapiCallInfo.getCCNCallInfo();
            // Called party match wins over calling party match, so an address equal to both uses
            // the called party's data.
            if (address.getName().Equals(jtapiCallInfo.getCalledParty()) && getCallSelectStatus(address.getPartition(), jtapiCallInfo.getCalledPartyPartition()))
            {
                callingPartyNamePi = jtapiCallInfo.getCalledPartyName();
                callIngPartyPi = jtapiCallInfo.getCalledPartyPi();
                nameID = jtapiCallInfo.getCalledPartyPi();
                if (jtapiCallInfo != null && callInfo.getCalledPartyDnInfo() != null && callInfo.getCalledPartyDnInfo().unModifiedsipUrl != null)
                {
                    url = new CalranexUrlInfoImpl(callInfo.getCalledPartyDnInfo().unModifiedsipUrl.host, callInfo.getCalledPartyDnInfo().unModifiedsipUrl.user, callInfo.getCalledPartyDnInfo().unModifiedsipUrl.port, callInfo.getCalledPartyDnInfo().unModifiedsipUrl.transPortType, callInfo.getCalledPartyDnInfo().unModifiedsipUrl.urlType);
                }
                origAddrPartyInfo = new CalranexPartyInfoImpl(url, cnc.getCurrentCalledAddress(), cnc.getCurrentCalledPartyDisplayName(), cnc.getCurrentCalledPartyUnicodeDisplayName(), cnc.getCurrentCalledPartyUnicodeDisplayNamelocale(), cnc.getCurrentCalledAddressPI(), cnc.getCurrentCalledDisplayNamePI(), callInfo.getCalledPartyDnInfo().getVoiceMailBox(), callInfo.getCalledPartyDnInfo().getNumberType());
            }
            else if (address.getName().Equals(jtapiCallInfo.getCallingParty()) && getCallSelectStatus(address.getPartition(), jtapiCallInfo.getCallingPartyPartition()))
            {
                callingPartyNamePi = jtapiCallInfo.getCallingPartyName();
                callIngPartyPi = jtapiCallInfo.getCallingPartyPi();
                nameID = jtapiCallInfo.getCallingPartyNamePi();
                if (jtapiCallInfo != null && callInfo.getCallingPartyDnInfo() != null && callInfo.getCallingPartyDnInfo().unModifiedsipUrl != null)
                {
                    url = new CalranexUrlInfoImpl(callInfo.getCallingPartyDnInfo().unModifiedsipUrl.host, callInfo.getCallingPartyDnInfo().unModifiedsipUrl.user, callInfo.getCallingPartyDnInfo().unModifiedsipUrl.port, callInfo.getCallingPartyDnInfo().unModifiedsipUrl.transPortType, callInfo.getCallingPartyDnInfo().unModifiedsipUrl.urlType);
                }
                origAddrPartyInfo = new CalranexPartyInfoImpl(url, cnc.getCurrentCallingAddress(), cnc.getCurrentCallingPartyDisplayName(), cnc.getCurrentCallingPartyUnicodeDisplayName(), cnc.getCurrentCallingPartyUnicodeDisplayNamelocale(), cnc.getCurrentCallingAddressPI(), cnc.getCurrentCallingDisplayNamePI(), callInfo.getCallingPartyDnInfo().getVoiceMailBox(), callInfo.getCallingPartyDnInfo().getNumberType());
            }
            // This trace is written without checking whether implementation tracing is enabled.
            cnb.jtapiImplDebugTrace("{" + cnc + "} CallManager.moveConnection: Creating new connection for moved party");
            ConnectionImpl conn = I(call, address, callingPartyNamePi, callCtlState, callIngCSE, 0, reason, true, callIngPartyPi, nameID, origAddrPartyInfo, null);
            cnb.jtapiDebugTrace(" moveConnecton::ConnectionID Retreival = " + retrieveConnectionID);

            if (retrieveConnectionID != null)
            {
                conn.setConnectionID(retrieveConnectionID);
            }
            if (cnb.ctiDebugTraceEnabled())
            {
                cnb.ctiDebugTrace(new System.Text.StringBuilder().Append("{Address:").Append(address).Append("|Call:").Append(cnc.toString(call)).Append("} MAKEUP CallStateChanged [").Append(" state=").Append(CTITrace.callState(call.getState())).Append(" cause=").Append("CALLSTATECAUSE.NOERROR").Append(" ]").ToString());
            }
            // For a RouteAddressImpl the observer is cast to RouteAddressCallObserver and told
            // callCleared before callStateChanged; the cast throws if the observer is of another
            // type.
            if (address is RouteAddressImpl)
            {
                ((RouteAddressCallObserver) ((IntraProviderAddress)address).getCallObserver()).callCleared(retrieveConnectionID, reason);
            }
            ((IntraProviderAddress)address).getCallObserver().callStateChanged(call, jtapiCallInfo.getCCNCallInfo(), call.getState(), callIngCSE, null, cnc.m_CallSecurityStatus);
        }


        /// <summary>
        /// Maps reason to a call-control cause, using 100 when the decoder gives -1, then overrides
        /// it for three reasons: 2 gives 212, 9 gives 207 and 16 gives 209. For example, reason 9
        /// yields 207 whatever the decoder returned. Only when cnc has a connection for the address
        /// and the address allows party info updates does it take fresh call info and call I(...);
        /// addConnection runs first if cnf is not empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void conversionToExternal(ICCNCall call, AddressImpl address, int reason)
        {
            Connection junConnection = cnc.getConnection(address);
            JTAPICallInfo jtapiCallInfoAfterAreaRemoval = null;
            int callCtlCause;
            callCtlCause = JTAPIDecoder.getCallCtlCauseFromReason(reason);
            // -1 from the decoder means no mapping for this reason, so 100 is used instead.
            if (callCtlCause == -1)
            {
                callCtlCause = 100;
            }

            // These overrides are applied after the fallback, so they win over both the decoder
            // result and 100.
            if (2 == reason)
            {
                callCtlCause = 212;
            }
            else if (9 == reason)
            {
                callCtlCause = 207;
            }
            else if (16 == reason)
            {
                callCtlCause = 209;
            }
            if (junConnection != null && address.isPartyInfoUpdatable())
            {
                // The JTAPICallInfo is built from call.getCallInfo() at this moment, so I(...)
                // below works with the call's current info.
                jtapiCallInfoAfterAreaRemoval = new JTAPICallInfo(call.getCallInfo(), cnb);
                if (cnb.ctiDebugTraceEnabled())
                {
                    cnb.ctiDebugTrace(new System.Text.StringBuilder().Append("{Address:").Append(address).Append("|Call:").Append(cnc.toString(call)).Append("} MAKEUP CallStateChanged [").Append(" state=").Append("STATE_IDLE").Append(" cause=").Append("JTAPIINTERNALCAUSE ]").ToString());
                }
                // addConnection with a null address runs only when cnf holds at least one element.
                if (!(cnf.isEmpty()))
                {
                    addConnection(null, 1, call, 1, 100, 31, callCtlCause, reason);
                }
                I(call, 1, 500, address, null, reason, jtapiCallInfoAfterAreaRemoval);
            }
            // Runs whether or not the connection branch above was taken.
            getCCNCallInfo();
        }


        /// <summary>
        /// Works from the connection's own active call and address, and does nothing when the
        /// active call is null. An address that allows party info updates goes through I(...) with
        /// the call's JTAPI info. Otherwise addConnection is called with a null address and a null
        /// call. Both branches use reason 12, and getCCNCallInfo() follows either one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void  extConversionToIntConversion(ConnectionImpl junoCon)
        {
            ICCNCall call = junoCon.activeCall;
            AddressImpl address = junoCon.address;
            if (call != null)
            {
                if (junoCon.address.isPartyInfoUpdatable())
                {
                    if (cnb.ctiDebugTraceEnabled())
                    {
                        cnb.ctiDebugTrace(" MAKEUP CallStateChanged [ state=STATE_IDLE cause=INTERNALCAUSE ]");
                    }
                    // Reason 12 is used both here and in the external branch. In the internal
                    // case, the call info comes from getJTAPICallInfo(call).
                    I(call, 1, 500, address, null, 12, getJTAPICallInfo(call));
                }
                else
                {
                    if (cnb.ctiDebugTraceEnabled())
                    {
                        cnb.ctiDebugTrace(" MAKEUP ExternalCallStateChanged [ state=STATE_IDLE cause=NONSELECTEDUSERCLEARING ]");
                    }
                    // Both the address and the call are passed as null here, unlike the updatable
                    // branch, which passes the connection's own call and address.
                    addConnection(null, 1, null, 1, 100, 31, 100, 12);
                }
                getCCNCallInfo();
            }
        }

        /// <summary>
        /// Sets cnj and cnk together from the two arguments.
        /// </summary>
        internal void  transferManagerFlag(bool tmf, TransferManager tm)
        {
            cnj = tmf;
            cnk = tm;
        }

        /// <summary>
        /// Sets cnl and cnm together from the two arguments.
        /// </summary>
        internal void  confManagerFlag(bool cmf, ConferenceManager cm)
        {
            cnl = cmf;
            cnm = cm;
        }

        /// <summary>
        /// Queues one CalranexCallChangedEvImpl on cnh linking cnc to ca. It first sets
        /// ca.m_callManager.D to 0 and derives the cause, with 100 as the fallback. It then finds
        /// the first of the address's connections whose call equals cnc, and the terminal
        /// connection on the terminal for call.getLine() that belongs to it. Either may stay null;
        /// the event is still queued.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void callEventTransmit(ICCNCall call, CallImpl ca, AddressImpl address, int reason, JTAPICallInfo jtapiCallInfo)
        {
            ca.m_callManager.D = 0;
            int callCtlCause;
            callCtlCause = JTAPIDecoder.getCallCtlCauseFromReason(reason);
            if (callCtlCause == -1)
            {
                callCtlCause = 100;
            }
            // The connection list of cnc is used only for the traced count.
            Connection[] connectionsInCall = cnc.getConnections();
            if (connectionsInCall != null && cnb.jtapiImplDebugTraceEnabled())
            {
                cnb.jtapiImplDebugTrace("No of Connections in call = " + connectionsInCall.Length);
            }
            Connection matchingConnection = null;
            Connection[] connectionsWeOwn = address.getConnections();
            if (connectionsWeOwn != null)
            {
                // Stops at the first connection whose call equals cnc; null entries are skipped,
                // and a null array leaves matchingConnection null.
                for (int i = 0; i < connectionsWeOwn.Length; i++)
                {
                    if (connectionsWeOwn[i] != null && connectionsWeOwn[i].getCall().Equals(cnc))
                    {
                        matchingConnection = connectionsWeOwn[i];
                        break;
                    }
                }
            }
            TerminalConnection gcidChangeTermConn = null;
            if (matchingConnection != null)
            {
                // The terminal is chosen by the line of the incoming call, and is searched only
                // when a matching connection was found.
                Terminal term = address.getTerminal(call.getLine());
                TerminalConnection[] termConnSet = term.getTerminalConnections();
                if (termConnSet != null)
                {
                    for (int j = 0; j < termConnSet.Length; j++)
                    {
                        if (termConnSet[j] != null && termConnSet[j].getConnection().Equals(matchingConnection))
                        {
                            gcidChangeTermConn = termConnSet[j];
                            break;
                        }
                    }
                }
            }
            if (cnb.jtapiImplDebugTraceEnabled())
            {
                cnb.jtapiImplDebugTrace("gcidChangeTermConn = " + gcidChangeTermConn + " GCIDChangeConnection = " + matchingConnection);
            }
            // The security status here is derived from reason, whereas the terminal-connection
            // event builders derive it from lastETCause.
            cnh.addElement(new CalranexCallChangedEvImpl(cnc, ca, matchingConnection, gcidChangeTermConn, callCtlCause, getCallSecurityStatus(reason)));
            // getCCNCallInfo() runs after the event is queued.
            getCCNCallInfo();
        }


        /// <summary>
        /// Turns this address's connection internal. An external connection is re-bound to call
        /// with new party info, removed from cnf and put into cne under the address, keeping its
        /// connection ID. Otherwise, only for reason 23, a new connection is created through
        /// I(...), and charAt and clearPartyInfoWithNullCi are called after it. For any other
        /// reason nothing changes beyond the trace.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void  convInIntConv(ICCNCall call, CallImpl ca, AddressImpl address, ConnectionImpl connection, int reason, JTAPICallInfo jtapiCallInfo)
        {
            cnb.jtapiImplDebugTrace("{" + cnc + "} CallManager.changeConntoInternal for " + address.getName() + "partition" + address.getPartition() + "reason = " + CTITrace.callReason(reason));
            int callCtlCause = JTAPIDecoder.getCallCtlCauseFromReason(reason);
            // -1 from the decoder again falls back to 100; the result reaches only
            // clearPartyInfoWithNullCi in the reason 23 path.
            if (callCtlCause == -1)
            {
                callCtlCause = 100;
            }
            int callCtlState = 100;
            int callIngCSE = 100;
            ICCNCallInfo callInfo = jtapiCallInfo.getCCNCallInfo();
            CalranexUrlInfoImpl url = null;
            System.String callIngParty = jtapiCallInfo.getCallingParty();
            CalranexPartyInfoImpl origAddrPartyInfo;
            // Party info uses the calling side when the address matches the calling party in a
            // matching partition, and the called side otherwise.
            if (address.getName().Equals(callIngParty) && getCallSelectStatus(address.getPartition(), callInfo.getCallingPartyDnInfo().getPartition()))
            {
                if (callInfo != null && callInfo.getCallingPartyDnInfo() != null && callInfo.getCallingPartyDnInfo().unModifiedsipUrl != null)
                {
                    url = new CalranexUrlInfoImpl(callInfo.getCallingPartyDnInfo().unModifiedsipUrl.host, callInfo.getCallingPartyDnInfo().unModifiedsipUrl.user, callInfo.getCallingPartyDnInfo().unModifiedsipUrl.port, callInfo.getCallingPartyDnInfo().unModifiedsipUrl.transPortType, callInfo.getCallingPartyDnInfo().unModifiedsipUrl.urlType);
                }
                origAddrPartyInfo = new CalranexPartyInfoImpl(url, cnc.getCurrentCallingAddress(), cnc.getCurrentCallingPartyDisplayName(), cnc.getCurrentCallingPartyUnicodeDisplayName(), cnc.getCurrentCallingPartyUnicodeDisplayNamelocale(), cnc.getCurrentCallingAddressPI(), cnc.getCurrentCallingDisplayNamePI(), callInfo.getCallingPartyDnInfo().getVoiceMailBox(), callInfo.getCallingPartyDnInfo().getNumberType());
            }
            else
            {
                if (callInfo != null && callInfo.getCalledPartyDnInfo() != null && callInfo.getCalledPartyDnInfo().unModifiedsipUrl != null)
                {
                    url = new CalranexUrlInfoImpl(callInfo.getCalledPartyDnInfo().unModifiedsipUrl.host, callInfo.getCalledPartyDnInfo().unModifiedsipUrl.user, callInfo.getCalledPartyDnInfo().unModifiedsipUrl.port, callInfo.getCalledPartyDnInfo().unModifiedsipUrl.transPortType, callInfo.getCalledPartyDnInfo().unModifiedsipUrl.urlType);
                }
                origAddrPartyInfo = new CalranexPartyInfoImpl(url, cnc.getCurrentCalledAddress(), cnc.getCurrentCalledPartyDisplayName(), cnc.getCurrentCalledPartyUnicodeDisplayName(), cnc.getCurrentCalledPartyUnicodeDisplayNamelocale(), cnc.getCurrentCalledAddressPI(), cnc.getCurrentCalledDisplayNamePI(), callInfo.getCalledPartyDnInfo().getVoiceMailBox(), callInfo.getCalledPartyDnInfo().getNumberType());
            }
            if (connection != null && connection.isExternal())
            {
                cnb.jtapiImplDebugTrace("Converting external connection to internal for address = " + address.getName() + ":" + address.getPartition() + ":" + address.toPrintString());
                // After rebinding, the connection moves out of cnf and into cne keyed by the
                // address, where setupCallsForUpdateToInternal looks connections up by address.
                connection.replaceCCNCall(call, origAddrPartyInfo);
                cnf.remove(connection);
                cne.put(address, connection);
                cnb.jtapiImplDebugTrace("Converted external to internal = " + connection.getConnectionID());
            }
            else if (23 == reason)
            {
                if (cnb.jtapiImplDebugTraceEnabled())
                {
                    cnb.jtapiImplDebugTrace("Creating connection for " + reason + "address=" + address.getName() + ":" + address.toPrintString());
                }
                // The new connection uses the address's own displayName and true for both
                // presentation flags, not values taken from the call info.
                I(call, address, address.displayName, callCtlState, callIngCSE, 0, reason, true, true, true, origAddrPartyInfo, null);
                // The connection passed to charAt and clearPartyInfoWithNullCi is the original
                // argument, which on this path is either null or not external.
                charAt(call, address, 2, 51, callCtlState, callIngCSE, connection, getCallSecurityStatus(reason));
                clearPartyInfoWithNullCi(call, address, 88, callCtlState, callIngCSE, callCtlCause, connection, getCallSecurityStatus(reason));
            }
        }
    }
}
