/*
 * Finds or creates the connections of a call and files them in two tables: cne holds connections
 * keyed by address, and cnf holds connections as keys with their addresses as values. I(ICCNCall,
 * ...) is the main path: it looks up or builds a ConnectionImpl, queues creation and
 * conference-chain events on the pending vector cnh, and records party info. elements copies the
 * calling, called and redirect party details from a JTAPICallInfo onto the call object cnc.
 * getCallID chooses the code held in cni. getCCNCallInfo then hands cnh to getAvailableTerminal
 * with a code chosen from cnn, cnj, cnl or cni, and starts a new vector.
 */
using java.lang;
using java.util;
using javax.telephony;
using com.calranex.cti.client;
using com.calranex.jtapi.extensions;

namespace com.calranex.jtapi
{
    public sealed partial class CallManager : Object
    {
        /// <summary>
        /// Scans the keys of cnf and returns the first connection whose address equals the given
        /// one, or null if none does. The contains guard checks the address against the table
        /// before the loop runs.
        /// </summary>
        private ConnectionImpl addElement(AddressImpl address)
        {
            if (cnf.contains(address))
            {
                Enumeration enumeration = this.cnf.keys();
                while (enumeration.hasMoreElements())
                {
                    ConnectionImpl connectionImpl = (ConnectionImpl)enumeration.nextElement();
                    if (Object.instancehelper_equals(address, connectionImpl.getAddress()))
                    {
                        return connectionImpl;
                    }
                }
            }
            return null;
        }

        /// <summary>The connection of an address of this provider on the call (cne), or null.</summary>
        internal ConnectionImpl getInternalConnection(AddressImpl address)
        {
            // Only cne is consulted, so a connection filed in cnf under its own key is not
            // returned here.
            return (ConnectionImpl)cne.get(address);
        }

        /// <summary>
        /// Returns the connection of address on call, or null when the call is skipped. A
        /// connection not found is built, and its creation event is queued on cnh. A found internal
        /// connection gets the call and party info added. In both cases the connection may then
        /// join its conference chain.
        /// </summary>
        internal ConnectionImpl I(ICCNCall call, AddressImpl address, string str, int cause, int cillingPartyInvokeID, int cillingPartyGroupID, int causeReason, bool localConsultationFlag, bool remoteConsultationFlag, bool isRedirect, CalranexPartyInfo partyInfo, CCNCallID callId)
        {
            // localConsultationFlag becomes the rconferenceFlag given to the ConnectionImpl
            // constructor, and the other two flags keep their own meaning.
            int num = remoteConsultationFlag ? 1 : 0;
            int num2 = isRedirect ? 1 : 0;
            int rconferenceFlag = localConsultationFlag ? 1 : 0;
            ConnectionImpl connectionImpl;
            // Addresses for which isPartyInfoUpdatable() is true are looked up by address in cne. The entry is
            // dropped if its address no longer equals this one, so a new connection is made
            // instead.
            if (address.isPartyInfoUpdatable())
            {
                connectionImpl = (ConnectionImpl)cne.get(address);
                if (connectionImpl != null && !Object.instancehelper_equals(connectionImpl.getAddress(), address))
                {
                    connectionImpl = null;
                }
            }
            else
            {
                connectionImpl = this.addElement(address);
            }
            // Returns null, creating or updating nothing, when str passes callState but the
            // address name does not, unless causeReason is 14. For example, with str passing, the
            // name failing and causeReason 10, the result is null; with causeReason 14, processing
            // goes on.
            if (this.callState(str) && !this.callState(address.getName()) && causeReason != 14)
            {
                return null;
            }
            if (connectionImpl == null)
            {
                this.getCallPtyInfoChg(call, address, cillingPartyGroupID);
                // When cnc is in state 32, callStateChanged is asked to move it to 33 with the
                // same cause values before the new connection is built.
                if (this.cnc.m_state == 32)
                {
                    this.callStateChanged(this.cnc, 33, cause, cillingPartyInvokeID, causeReason);
                }
                // Address type 6 gets a hunt connection and a hunt creation event. It passes false
                // where other connections get rconferenceFlag, plus a trailing null. Both kinds
                // start in state 48 with the given causeReason.
                if (address.getType() == 6)
                {
                    connectionImpl = new CalranexHuntConnectionImpl(this.cnb, this.cnc, address, call, 48, causeReason, false, num != 0, num2 != 0, null);
                    EventVector eventVector = this.cnh;
                    CalranexHuntConnCreatedEvImpl.ctx();
                    eventVector.addElement(new CalranexHuntConnCreatedEvImpl((CalranexHuntConnection)connectionImpl, cause, cillingPartyInvokeID, this.getCallSecurityStatus(causeReason)));
                }
                else
                {
                    connectionImpl = new ConnectionImpl(this.cnb, this.cnc, address, call, 48, causeReason, rconferenceFlag != 0, num != 0, num2 != 0);
                    EventVector eventVector = this.cnh;
                    ConnCreatedEvImpl.ctx();
                    eventVector.addElement(new ConnCreatedEvImpl(connectionImpl, cause, cillingPartyInvokeID, this.getCallSecurityStatus(causeReason)));
                }
                if (this.cnb.jtapiDebugTraceEnabled())
                {
                    this.cnb.jtapiDebugTrace(new StringBuffer().append("{ CcnCall=").append(call).append(" Connection=").append(connectionImpl).append(": creating new Connection for CCNCall }").toString());
                }
                // Connections are filed by the connection's own isExternal() flag, which may differ from
                // the address flag used for the lookup. They go into cnf keyed by connection, or
                // into cne keyed by address. Party info is tied to callId in the first case and to
                // the call's own id in the second.
                if (connectionImpl.isExternal())
                {
                    this.cnf.put(connectionImpl, address);
                    connectionImpl.addPartyInfo(partyInfo, callId);
                }
                else
                {
                    this.cne.put(address, connectionImpl);
                    connectionImpl.addPartyInfo(partyInfo, call.getCallID());
                }
            }
            else if (!connectionImpl.isExternal() && Object.instancehelper_equals(connectionImpl.getAddress(), address))
            {
                this.getCallPtyInfoChg(call, address, cillingPartyGroupID);
                connectionImpl.addCCNCall(call);
                // The condition is set only when the call is not in remote use.
                if (this.cnc.m_conditionConnCreated != null && !call.isRemoteInUse())
                {
                    this.cnc.m_conditionConnCreated.set();
                }
                if (this.cnb.jtapiDebugTraceEnabled())
                {
                    this.cnb.jtapiDebugTrace(new StringBuffer().append("{ Adding CCNCall ").append(call).append(" to Connection:").append(connectionImpl).append(" }").toString());
                }
                // Party info is added only if no entry of partyInfoTable already has this call's
                // id as its value, so repeated events for the same call add no duplicates.
                if (!connectionImpl.partyInfoTable.containsValue(call.getCallID()))
                {
                    connectionImpl.addPartyInfo(partyInfo, call.getCallID());
                }
            }
            // Runs for new, reused and external connections alike, keyed only on the address name.
            // When the factory finds a chain, the connection is added to it and a chain-added
            // event is queued after any creation event. When no chain is found, only a trace is
            // written.
            if (this.callState(address.getName()))
            {
                CalranexConferenceChainImpl calranexConferenceChainImpl = this.cnb.Get_conferenceChainFactory().getConferenceChain(connectionImpl);
                if (calranexConferenceChainImpl != null)
                {
                    calranexConferenceChainImpl.addConnection(connectionImpl);
                    this.cnh.addElement(new CalranexConferenceChainAddedEvImpl(calranexConferenceChainImpl, connectionImpl, cause, cillingPartyInvokeID));
                }
                else if (this.cnb.jtapiDebugTraceEnabled())
                {
                    this.cnb.jtapiDebugTrace(new StringBuffer().append("{CCNCall=").append(call).append(", Connection=").append(connectionImpl).append("} ERROR: Conference Chain on ").append(address.getName()).append(" is null?!").toString());
                }
            }
            return connectionImpl;
        }

        /// <summary>
        /// Returns the first hunt connection on cnc whose address name and partition match either
        /// the call's unmodified called party or its unmodified calling party. If none matches,
        /// result still holds the last hunt connection seen, and that is returned. The result is
        /// null only when cnc has no hunt connection. Example: hunt connections A then B with no
        /// match gives B.
        /// </summary>
        internal CalranexHuntConnection Z(ICCNCall call)
        {
            Connection[] connections = this.cnc.getConnections();
            CalranexHuntConnection result = null;
            for (int i = 0; i < connections.Length; i++)
            {
                if (connections[i] is CalranexHuntConnection)
                {
                    result = (CalranexHuntConnection)connections[i];
                    AddressImpl addressImpl = (AddressImpl)result.getAddress();
                    string name = result.getAddress().getName();
                    string partition = addressImpl.getPartition();
                    string unModifiedCalledParty = call.getCallInfo().getUnModifiedCalledParty();
                    string partition2 = call.getCallInfo().getCalledPartyDnInfo().getPartition();
                    string unModifiedCallingParty = call.getCallInfo().getUnModifiedCallingParty();
                    string partition3 = call.getCallInfo().getCallingPartyDnInfo().getPartition();
                    if ((unModifiedCalledParty != null && String.instancehelper_equals(unModifiedCalledParty, name) && this.getCallSelectStatus(partition2, partition)) || (unModifiedCallingParty != null && String.instancehelper_equals(unModifiedCallingParty, name) && this.getCallSelectStatus(partition3, partition)))
                    {
                        return result;
                    }
                }
            }
            return result;
        }

        internal bool getCallCtlCauseFromReason()
        {
            return B;
        }

        /// <summary>
        /// cnj and cnl are also read by getCCNCallInfo, where cnn comes before cnj and cnj comes
        /// before cnl.
        /// </summary>
        internal bool getCallControlState()
        {
            return cnj;
        }

        internal bool inConference()
        {
            return cnl;
        }

        /// <summary>
        /// Records the name on cnc.m_unknownAddress when that is present, then resolves the address by type.
        /// </summary>
        private AddressImpl getCalledParty(string name, int addressType)
        {
            if (this.cnc.m_unknownAddress != null)
            {
                this.cnc.m_unknownAddress.partition = name;
            }
            return this.Z(addressType);
        }

        /// <summary>
        /// Sets cni to 131 when cng or cne holds at least one entry, and to 132 when both are
        /// empty; cnf is not counted. getCCNCallInfo passes cni on once and then resets 131 or 132
        /// to 129.
        /// </summary>
        internal void getCallID()
        {
            if (this.cng.size() >= 1 || this.cne.size() >= 1)
            {
                this.cni = 131;
                return;
            }
            this.cni = 132;
        }

        /// <summary>
        /// Refreshes the current calling party, current called party and modified calling and
        /// called addresses on cnc. calledAddress and calledExternalAddress feed the current
        /// calling party; originalCalledAddress and originalCalledExternalAddress feed the current
        /// called party. The given address is reused for a role when its name and partition match;
        /// otherwise an address is looked up by pattern usage.
        /// </summary>
        private void elements(JTAPICallInfo jtapiCI, string calledAddress, string calledExternalAddress, string originalCalledAddress, string originalCalledExternalAddress, string lastRedirectAddress, string lastRedirectExternalAddress, AddressImpl address, int calledPartyIID, string lastRedirectPartition, string lastRedirectExternalPartition, string unusedInfo, string modifiedCalledPartyPartition, string modifiedCallingDN, bool setCallingAddress)
        {
            // setCallingAddress only swaps which of calledPartyIID and 1 goes to the two redirect
            // lookups. When true, the modified calling lookup gets 1 and the modified called
            // lookup gets calledPartyIID; when false, the reverse.
            int num = setCallingAddress ? 1 : 0;
            int state = jtapiCI.getCCNCallInfo().getCall().getState();
            AddressImpl addressImpl = null;
            // The given address becomes the calling party only if its name equals calledAddress
            // and getCallSelectStatus accepts its partition against the calling partition; its PI
            // flags then come from jtapiCI.
            if (String.instancehelper_equals(address.getName(), calledAddress) && this.getCallSelectStatus(address.getPartition(), jtapiCI.getCallingPartyPartition()))
            {
                addressImpl = address;
                this.cnc.setCurrentCallingAddress(addressImpl, jtapiCI.getCallingPartyPi(), jtapiCI.getCallingPartyNamePi());
            }
            if (addressImpl == null)
            {
                if (calledAddress != null && String.instancehelper_length(calledAddress) > 0)
                {
                    // Calling pattern usage 4 with hunt lists enabled goes through the
                    // two-argument I, which then uses the hunt pilot lookup. Usage 3 passes 1 in
                    // place of calledPartyIID.
                    if (jtapiCI.getCCNCallInfo().getCgpnPatternUsage() == 4 && this.cnb.getJTAPIProperties().getHuntListEnabled())
                    {
                        addressImpl = this.I(calledAddress, jtapiCI.getCallingPartyPartition());
                    }
                    else if (jtapiCI.getCCNCallInfo().getCgpnPatternUsage() == 3)
                    {
                        addressImpl = this.I(calledAddress, jtapiCI.getCallingPartyPartition(), 1, calledExternalAddress);
                    }
                    else
                    {
                        addressImpl = this.I(calledAddress, jtapiCI.getCallingPartyPartition(), calledPartyIID, calledExternalAddress);
                    }
                    this.cnc.setCurrentCallingAddress(addressImpl, jtapiCI.getCallingPartyPi(), jtapiCI.getCallingPartyNamePi());
                    addressImpl.setDisplayName(calledExternalAddress);
                }
                else
                {
                    addressImpl = this.Z(0);
                    // With no calledAddress, both PI flags are passed as true.
                    this.cnc.setCurrentCallingAddress(addressImpl, true, true);
                }
            }
            // These setters run before the party info object is built, because its constructor
            // reads the same values back from cnc.
            this.cnc.setCurrentCallingDisplayName(calledExternalAddress);
            this.cnc.setCurrentCallingPartyUnicodeDisplayName(jtapiCI.getCurrentCallingPartyUnicodeDisplayName());
            this.cnc.setCurrentCallingPartyUnicodeDisplayNamelocale(jtapiCI.getCurrentCallingPartyUnicodeDisplayNamelocale());
            
            CalranexUrlInfoImpl sipUrl = null;
            // The SIP URL is copied only when the call info, the calling DN info and its
            // unModifiedsipUrl are all present; otherwise the party info gets null.
            if (jtapiCI.getCCNCallInfo() != null && jtapiCI.getCCNCallInfo().getCallingPartyDnInfo() != null && jtapiCI.getCCNCallInfo().getCallingPartyDnInfo().unModifiedsipUrl != null)
            {
	            sipUrl = new CalranexUrlInfoImpl(
	                jtapiCI.getCCNCallInfo().getCallingPartyDnInfo().unModifiedsipUrl.host,
	                jtapiCI.getCCNCallInfo().getCallingPartyDnInfo().unModifiedsipUrl.user,
	                jtapiCI.getCCNCallInfo().getCallingPartyDnInfo().unModifiedsipUrl.port,
	                jtapiCI.getCCNCallInfo().getCallingPartyDnInfo().unModifiedsipUrl.transPortType,
	                jtapiCI.getCCNCallInfo().getCallingPartyDnInfo().unModifiedsipUrl.urlType);
            }
            this.cnc.setCurrentCallingPartyInfo(new CalranexPartyInfoImpl(sipUrl,
                this.cnc.getCurrentCallingAddress(), this.cnc.getCurrentCallingPartyDisplayName(), this.cnc.getCurrentCallingPartyUnicodeDisplayName(),
                this.cnc.getCurrentCallingPartyUnicodeDisplayNamelocale(), this.cnc.getCurrentCallingAddressPI(), this.cnc.getCurrentCallingDisplayNamePI(),
                jtapiCI.getCCNCallInfo().getCallingPartyDnInfo().getVoiceMailBox(), jtapiCI.getCCNCallInfo().getCallingPartyDnInfo().getNumberType()));
            // The called side is refreshed unless the call state is 4 or 5, and reason 11 forces
            // it even then. State 4 with reason 11 refreshes; state 4 with any other reason leaves
            // the called party as it was.
            if (state != 5 && state != 4 || 11 == jtapiCI.getReason())
            {
                AddressImpl addressImpl2 = null;
                if (String.instancehelper_equals(address.getName(), originalCalledAddress) && this.getCallSelectStatus(address.getPartition(), jtapiCI.getCalledPartyPartition()))
                {
                    addressImpl2 = address;
                    this.cnc.setCurrentCalledAddress(addressImpl2, jtapiCI.getCalledPartyPi(), jtapiCI.getCalledPartyNamePi());
                }
                if (addressImpl2 == null)
                {
                    if (originalCalledAddress != null && String.instancehelper_length(originalCalledAddress) > 0)
                    {
                        if (jtapiCI.getCCNCallInfo().getCdpnPatternUsage() == 4 && this.cnb.getJTAPIProperties().getHuntListEnabled())
                        {
                            addressImpl2 = this.I(originalCalledAddress, jtapiCI.getCalledPartyPartition());
                        }
                        else if (jtapiCI.getCCNCallInfo().getCdpnPatternUsage() == 3)
                        {
                            // This branch looks the original called address up with the called
                            // party's partition, as the branches around it do.
                            addressImpl2 = this.I(originalCalledAddress, jtapiCI.getCalledPartyPartition(), 1, originalCalledExternalAddress);
                        }
                        else
                        {
                            addressImpl2 = this.I(originalCalledAddress, jtapiCI.getCalledPartyPartition(), calledPartyIID, originalCalledExternalAddress);
                        }
                        this.cnc.setCurrentCalledAddress(addressImpl2, jtapiCI.getCalledPartyPi(), jtapiCI.getCalledPartyNamePi());
                        addressImpl2.setDisplayName(originalCalledExternalAddress);
                    }
                    else
                    {
                        addressImpl2 = this.Z(0);
                        this.cnc.setCurrentCalledAddress(addressImpl2, true, true);
                    }
                }
                this.cnc.setCurrentCalledDisplayName(originalCalledExternalAddress);
                this.cnc.setCurrentCalledPartyUnicodeDisplayName(jtapiCI.getCurrentCalledPartyUnicodeDisplayName());
                this.cnc.setCurrentCalledPartyUnicodeDisplayNamelocale(jtapiCI.getCurrentCalledPartyUnicodeDisplayNamelocale());

                CalranexUrlInfoImpl sipUrl2 = null;
                if (jtapiCI.getCCNCallInfo() != null && jtapiCI.getCCNCallInfo().getCalledPartyDnInfo() != null && jtapiCI.getCCNCallInfo().getCalledPartyDnInfo().unModifiedsipUrl != null)
                {
	                sipUrl2 = new CalranexUrlInfoImpl(
	                    jtapiCI.getCCNCallInfo().getCalledPartyDnInfo().unModifiedsipUrl.host,
	                    jtapiCI.getCCNCallInfo().getCalledPartyDnInfo().unModifiedsipUrl.user,
	                    jtapiCI.getCCNCallInfo().getCalledPartyDnInfo().unModifiedsipUrl.port,
	                    jtapiCI.getCCNCallInfo().getCalledPartyDnInfo().unModifiedsipUrl.transPortType,
	                    jtapiCI.getCCNCallInfo().getCalledPartyDnInfo().unModifiedsipUrl.urlType);
                }
                this.cnc.setCurrentCalledPartyInfo(new CalranexPartyInfoImpl(sipUrl2,
                    this.cnc.getCurrentCalledAddress(), this.cnc.getCurrentCalledPartyDisplayName(), this.cnc.getCurrentCalledPartyUnicodeDisplayName(),
                    this.cnc.getCurrentCalledPartyUnicodeDisplayNamelocale(), this.cnc.getCurrentCalledAddressPI(), this.cnc.getCurrentCalledDisplayNamePI(),
                    jtapiCI.getCCNCallInfo().getCalledPartyDnInfo().getVoiceMailBox(), jtapiCI.getCCNCallInfo().getCalledPartyDnInfo().getNumberType()));
            }
            // The modified calling address is set on both branches, from lastRedirectAddress and
            // its partition when that is non-empty. calledExternalAddress is given as the display
            // name.
            if (lastRedirectAddress != null && String.instancehelper_length(lastRedirectAddress) > 0)
            {
                AddressImpl addressImpl3 = this.I(lastRedirectAddress, lastRedirectPartition, (num != 0) ? 1 : calledPartyIID, calledExternalAddress);
                this.cnc.setModifiedCallingAddress(addressImpl3);
            }
            else
            {
                AddressImpl addressImpl3 = this.Z(0);
                this.cnc.setModifiedCallingAddress(addressImpl3);
            }
            // The modified called address is gated by the same state and reason test as the called
            // side.
            if (state != 5 && state != 4 || 11 == jtapiCI.getReason())
            {
                if (lastRedirectExternalAddress != null && String.instancehelper_length(lastRedirectExternalAddress) > 0)
                {
                    AddressImpl addressImpl3 = this.I(lastRedirectExternalAddress, lastRedirectExternalPartition, (num != 0) ? calledPartyIID : 1, originalCalledExternalAddress);
                    // The trace is written only when the newly resolved address differs from the
                    // current modified called address, but the setter below runs either way.
                    if (!Object.instancehelper_equals(addressImpl3, this.cnc.getModifiedCalledAddress()))
                    {
                        this.cnb.jtapiImplDebugTrace(new StringBuffer().append("{").append(this.cnc).append("} CallManager.updateCurrentCallInfo:updating modifiedCalledParty to ").append(lastRedirectExternalAddress).toString());
                    }
                    this.cnc.setModifiedCalledAddress(addressImpl3);
                }
                else
                {
                    AddressImpl addressImpl3 = this.Z(0);
                    this.cnc.setModifiedCalledAddress(addressImpl3);
                }
            }
            // existing and getCalledPartyPartition run last, after every party field on cnc has
            // been set.
            this.cnc.setGlobalizedCallingParty(modifiedCallingDN);
            this.existing(jtapiCI);
            this.getCalledPartyPartition();
        }

        private AddressImpl deviceName(string calledAddress, int calledPartyIID, string partition, JTAPICallInfo jtapiCI)
        {
            AddressImpl addressImpl = null;
            if (calledAddress != null && String.instancehelper_length(calledAddress) > 0)
            {
                if (jtapiCI.getCCNCallInfo().getCdpnPatternUsage() == 4)
                {
                    addressImpl = this.I(calledAddress, partition);
                }
                else
                {
                    addressImpl = this.I(calledAddress, partition, calledPartyIID, jtapiCI.getCalledPartyName());
                }
                this.cnc.setCalledAddress(addressImpl, true, true);
                this.equals(jtapiCI);
                if (this.cnb.jtapiImplDebugTraceEnabled())
                {
                    this.cnb.jtapiImplDebugTrace(new StringBuffer().append("{").append(this.cnc).append("} CallManager.processCallStateChange: CalledAddress was null, setting it to ").append(this.cnc.getCalledAddress()).toString());
                }
            }
            return addressImpl;
        }

        internal AddressImpl I(string name, string partition)
        {
            AddressImpl addressImpl;
            if (this.cnb.getJTAPIProperties().getHuntListEnabled())
            {
                addressImpl = this.cnb.findHuntPilotAddress(name, partition);
            }
            else
            {
                addressImpl = this.I(name, partition, 1);
            }
            this.cnc.insertExternalAddress((ExtraProviderAddress)addressImpl);
            return addressImpl;
        }

        /// <summary>
        /// Returns whichever key of cnf the enumeration yields first, or null when cnf is empty.
        /// Which connection that is depends on the table's enumeration order.
        /// </summary>
        private ConnectionImpl addPartyInfo()
        {
            if (!this.cnf.isEmpty())
            {
                Enumeration enumeration = this.cnf.keys();
                if (enumeration.hasMoreElements())
                {
                    return (ConnectionImpl)enumeration.nextElement();
                }
            }
            return null;
        }

        /// <summary>
        /// Hands the queued events on cnh to getAvailableTerminal with a code. cnn gives 128,
        /// clears cnn and sets cni to 129. Otherwise cnj gives 134, cnl gives 133, and if neither
        /// is set cni itself is used. The finally block replaces cnh with an empty vector even if
        /// the hand-off throws, so each batch of events is passed on once.
        /// </summary>
        internal void getCCNCallInfo()
        {
            EventVector eventVector = this.cnh;
            // The lock is taken on the vector read just above; since finally swaps in a new
            // vector, the next caller locks a different object.
            lock (eventVector)
            {
                try
                {
                    if (this.cnn)
                    {
                        this.getAvailableTerminal(this.cnh, 128);
                        this.cnn = false;
                        this.cni = 129;
                    }
                    else if (this.cnj)
                    {
                        this.getAvailableTerminal(this.cnh, 134);
                    }
                    else if (this.cnl)
                    {
                        this.getAvailableTerminal(this.cnh, 133);
                    }
                    else
                    {
                        this.getAvailableTerminal(this.cnh, this.cni);
                        // After use, codes 130, 131, 132 and 136 fall back to 129, and any other
                        // value stays for the next call. For example, 131 set by getCallID is
                        // passed once and then becomes 129.
                        if (this.cni == 130 || this.cni == 136 || this.cni == 131 || this.cni == 132)
                        {
                            this.cni = 129;
                        }
                    }
                }
                finally
                {
                    this.cnh = new EventVector();
                }
            }
        }
    }
}
