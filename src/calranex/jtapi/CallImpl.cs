#pragma warning disable 1591
using System;
using System.Runtime.CompilerServices;

namespace com.calranex.jtapi
{
    using javax.telephony;
    using Enumeration = java.util.Enumeration;
    using javax.telephony.callcontrol;
    using javax.telephony.capabilities;
    using com.calranex.jtapi.extensions;
    using com.calranex.cti.util;
    using com.calranex.cti.client;

    public sealed class CallImpl : ObjectContainerImpl, CalranexConsultCall, CalranexCall, CallControlCall, Call, CalranexObjectContainer, CallObservable
    {
        /// <summary>
        /// The owning provider. Every request first checks it with assertValidState and reports
        /// problems through its exception handler. Trace settings, the post-condition timeout, the
        /// call factory and the conference chain factory all come from it.
        /// </summary>
        internal ProviderImpl m_provider;
        /// <summary>
        /// Call state as returned by getState: 32 is IDLE, 33 ACTIVE and 34 INVALID, the values
        /// stateToString names. A new call starts at the constructor's state argument, which is
        /// IDLE by default. The request methods change it through setState so that the INVALID
        /// teardown runs.
        /// </summary>
        internal int m_state;
        /// <summary>
        /// Connections of this call in the order they were added. The list is also the lock that
        /// guards both itself and observedSetInGetOrCreate, so the two are changed together.
        /// </summary>
        internal ArrayList m_connections;
        /// <summary>
        /// Maps observer proxies to the objects they observe through this call. addObserver,
        /// deliverEvent and deliverEvents(jes) hold its monitor while they read or change it.
        /// </summary>
        internal ProxyMap m_observers;
        internal CallManager m_callManager;
        /// <summary>
        /// Counts connection arrivals for the request now waiting. connect, the consult methods,
        /// startMonitor and offHook create it just before their line or call-leg request.
        /// addConnection sets it and addFailedConnection interrupts it. Each request's finally
        /// block puts it back to null, so a connection that arrives later signals nothing.
        /// </summary>
        internal CountedCondition m_conditionConnCreated;
        /// <summary>
        /// When non-null, addConnection signals this one instead of m_conditionConnCreated for
        /// connections with reason 5, 6, 7, 9 or 13. addFailedConnection interrupts it with the
        /// mapped failure cause.
        /// </summary>
        internal CountedCondition m_conditionConnReady;
        /// <summary>
        /// Signalled by signalTermConnAdded when a terminal connection appears on the terminal held
        /// in m_consultInitiatorTerminal, and interrupted by addFailedConnection on failure.
        /// </summary>
        internal CountedCondition m_conditionTermConnsReady;
        /// <summary>
        /// transfer(Call) creates it only when neither call has hunt connections, waits on it for
        /// the post-condition timeout and clears it in its finally block. While it is null, no wait
        /// takes place.
        /// </summary>
        internal Condition m_conditionTransferDone;
        /// <summary>
        /// Same pattern for both conference overloads: it is created only when no call involved has
        /// hunt connections, waited on, then cleared. A cause of 207 after a failed wait is not
        /// reported as a failure.
        /// </summary>
        internal Condition m_conditionConferenceDone;
        internal Condition m_conditionConnRemove;
        /// <summary>
        /// Observer proxies that began observing this call while it already had more than one
        /// connection. The next deliverEvents(jes) gives each of them the snapshot in place of jes
        /// and removes it from this list. The list is guarded by its own monitor, taken inside the
        /// m_observers lock.
        /// </summary>
        internal ArrayList observedAndDropped;
        /// <summary>
        /// Addresses of the connections in m_connections. They are added and removed together with
        /// those connections under the m_connections lock, and getConnectedAddresses returns a
        /// copy.
        /// </summary>
        internal ArrayList observedSetInGetOrCreate;
        internal Address m_callingAddress;
        internal Address m_calledAddress;
        internal Terminal m_callingTerminal;
        internal Address m_lastRedirectedAddress;
        /// <summary>
        /// Terminal connection chosen through setConferenceController. findConferenceController
        /// prefers it over any search. Both conference overloads clear it on this call and on the
        /// other calls in their finally blocks, so each conference must choose its controller
        /// again.
        /// </summary>
        internal TerminalConnection m_conferenceController;
        /// <summary>
        /// Terminal connection chosen through setTransferController. transfer(Call) prefers it and
        /// clears it on both calls when done. The blind transfer overloads fall back to
        /// getBlindTransferController when it is null, and clear it afterwards.
        /// </summary>
        internal TerminalConnection m_transferController;
        /// <summary>
        /// Observed objects, the addresses of removed connections, whose observation of this call
        /// is to end. removeConnection queues them through addPendingObservationEnded. Each
        /// deliverEvents overload drains the list through sendPendingObservationEnded after it has
        /// queued its events. The list is also its own lock.
        /// </summary>
        internal ArrayList m_inServiceProviders;
        /// <summary>
        /// Global identifier of the call. Line and call-leg requests carry it. setState(34) removes
        /// the call and its alias from the provider's call factory by this key, and both string
        /// forms print its two parts.
        /// </summary>
        internal CCNGlobalCallID m_globalCallID;
        internal TerminalConnection m_consultingTerminalConnection;
        internal ConferenceManager m_conferenceManager;
        internal TransferManager m_transferManager;
        /// <summary>
        /// drop() creates it before disconnecting, and only when areExternalConnectionsActiveOrHeld
        /// returns true. setState(34) sets it so the waiting drop() can return before the timeout.
        /// While it is null, drop() does not wait.
        /// </summary>
        internal Condition m_conditionCallClear;
        /// <summary>
        /// These two flags are kept as opposites: the constructor enables transfer and disables
        /// conference, and setConferenceEnable and setTransferEnable each write both. The consult
        /// methods use them to choose between SetupTransfer and SetupConference.
        /// </summary>
        internal bool isConferenceEnabled;
        internal bool isTransferEnabled;
        /// <summary>
        /// Wraps the global ID together with this call. getCallID returns it and trace lines print
        /// it.
        /// </summary>
        internal CallIDImpl m_CallIDImpl;
        /// <summary>
        /// Set by the consult methods to record whether the consult began a transfer or a
        /// conference setup. isTransferControllable returns false while isPCTransferCall is true.
        /// transfer(Call) resets isPCTransferCall, and the conference overloads reset
        /// isPCConferenceCall, in their finally blocks.
        /// </summary>
        internal bool isPCTransferCall;
        internal bool isPCConferenceCall;
        internal string m_providerID;
        internal Address m_currentCallingAddress;
        internal Address m_currentCalledAddress;
        internal Address m_modifiedCallingAddress;
        internal Address m_modifiedCalledAddress;
        internal string m_currentCallingDisplayName;
        internal string m_currentCalledDisplayName;
        internal Terminal m_consultInitiatorTerminal;
        /// <summary>
        /// Presentation flags for the party data. All of them start true in the constructor. Each
        /// setter that takes an address writes that address's flag and its display-name flag
        /// together.
        /// </summary>
        internal bool isCallingAddressPI;
        internal bool isCallingDisplayNamePI;
        internal bool isCalledAddressPI;
        internal bool isCalledDisplayNamePI;
        internal bool isCurrentCallingAddressPI;
        internal bool isCurrentCallingDisplayNamePI;
        internal bool isCurrentCalledAddressPI;
        internal bool isCurrentCalledDisplayNamePI;
        internal bool isLastRedirectingAddressPI;
        internal bool isLastRedirectingDisplayNamePI;
        internal bool m_isTempFeatureCallObject;
        internal string m_currentCalledUnicodeDisplayName;
        internal string m_currentCallingUnicodeDisplayName;
        internal int m_currentCalledUnicodeLocale;
        internal int m_currentCallingUnicodeLocale;
        /// <summary>
        /// Starts at 1 in the constructor; getCallSecurityStatus returns it as stored.
        /// </summary>
        internal int m_CallSecurityStatus;
        internal CalranexPartyInfo curcalledPartyInfo;
        internal CalranexPartyInfo curcallingPartyInfo;
        internal CalranexPartyInfo lastRedirectingPartyInfo;
        internal CalranexPartyInfo calledPartyInfo;
        /// <summary>
        /// Created once in the constructor and never replaced. setLocalConferenceBridgeId changes
        /// its three keys in place, and getConferenceChain looks chains up by this object.
        /// </summary>
        private ConferenceBridgeID m_localConferenceBridgeID;
        internal string m_globalizedCallingParty;
        internal bool m_callClearedDueToTransfer;
        /// <summary>
        /// canConferenceConsult reads it from other calls. A non-null value that differs from the
        /// consulting address refuses a conference consult. It starts null.
        /// </summary>
        internal AddressImpl m_conferenceInitiatorAddress;
        /// <summary>
        /// Milliseconds that every post-condition wait in this class uses. It is read once from the
        /// provider in the constructor.
        /// </summary>
        private readonly long m_postConditionTimeout;
        internal Terminal m_currentCallingTerminal;
        internal Terminal m_currentCalledTerminal;
        /// <summary>
        /// Configure state for the last configured connection. removeConnection clears
        /// m_lastConfigureAddress when the removed connection is on that address, and leaves
        /// m_connectionID as it was.
        /// </summary>
        private ConnectionIDImpl m_connectionID;
        private AddressImpl m_lastConfigureAddress;
        /// <summary>
        /// Extra-provider addresses counted against this call. insertExternalAddress adds each one
        /// at most once and increments its call count, and setState(34) decrements the count of
        /// every entry.
        /// </summary>
        internal ArrayList m_externalAddresses;
        internal bool m_isConference;
        /// <summary>
        /// Addresses of connections that addConnection received with reason 5, 6, 7 or 13.
        /// </summary>
        internal ArrayList m_validFwdingAddr;
        internal int m_callForwardAllKPI;
        /// <summary>
        /// Address named Unknown, created in the constructor for this provider.
        /// </summary>
        internal ExtraProviderAddress m_unknownAddress;
        /// <summary>
        /// Terminal connection that started the consult now in progress. The consult methods set it
        /// just before their setup request and clear it in their finally blocks, so
        /// getXferInitTerminalConnection returns non-null only during that window.
        /// </summary>
        internal TerminalConnection m_xferInitTerminalConnection;


        public Address getCalledAddress()
        {
            return m_calledAddress;
        }
        /// <summary>
        /// Stores the called address together with its two presentation flags, so
        /// getCalledAddressPI matches the flag passed with the address most recently set here.
        /// </summary>
        internal void setCalledAddress(Address addr, bool addressPI, bool displayNamePI)
        {
            m_calledAddress = addr;
            isCalledAddressPI = addressPI;
            isCalledDisplayNamePI = displayNamePI;
        }
        public CalranexPartyInfo getCalledPartyInfo()
        {
            return calledPartyInfo;
        }
        public void setCalledPartyInfo(CalranexPartyInfo cpi)
        {
            calledPartyInfo = cpi;
        }
        public Address getCallingAddress()
        {
            return m_callingAddress;
        }
        /// <summary>
        /// Same pairing as setCalledAddress, for the calling side.
        /// </summary>
        internal void setCallingAddress(Address addr, bool addressPI, bool displayNamePI)
        {
            m_callingAddress = addr;
            isCallingAddressPI = addressPI;
            isCallingDisplayNamePI = displayNamePI;
        }
        /// <summary>
        /// Collects the hunt connections: the filter runs under the m_connections lock and the
        /// array is built afterwards from that private copy. It returns null, not an empty array,
        /// when there are none. transfer(Call) and the conference overloads test for null to decide
        /// whether to set up a completion wait.
        /// </summary>
        public CalranexHuntConnectionImpl[] getHuntConnections()
        {
            ArrayList vector = new ArrayList();
            lock (m_connections)
            {
                Iterator i = m_connections.elements();
                while (i.hasMoreElements())
                {
                    Connection ct = (Connection)i.nextElement();
                    if (ct is CalranexHuntConnectionImpl)
                        vector.addElement(ct);
                }
            }
            if (vector.size() >= 1)
            {
                CalranexHuntConnectionImpl[] calranexHuntConnectionImplArray = new CalranexHuntConnectionImpl[vector.size()];
                vector.copyInto(calranexHuntConnectionImplArray);
                return calranexHuntConnectionImplArray;
            }
            return null;
        }
        /// <summary>
        /// Plain flag returned by isConference. There is no state check and no event.
        /// </summary>
        public void setConference(bool conference)
        {
            m_isConference = conference;
        }
        /// <summary>
        /// Linear search under the m_connections lock for the first connection whose address equals
        /// addr. Returns null for a null addr, an empty call or no match; getCCNCall depends on
        /// that null.
        /// </summary>
        internal Connection getConnection(AddressImpl addr)
        {
            if (addr != null)
            {
                lock (m_connections)
                {

                    if (!m_connections.isEmpty())
                    {

                        Iterator i = m_connections.elements();
                        while (i.hasMoreElements())
                        {
                            Connection ct = (Connection)i.nextElement();
                            if (ct.getAddress() != null)
                            {
                                if (java.lang.Object.instancehelper_equals((object)ct.getAddress(), (object)(addr)))
                                    return ct;
                            }
                        }
                    }

                }
            }
            return null;
        }
        /// <summary>
        /// Under the m_observers lock, maps the proxy to observed. When the map returns a proxy, a
        /// fresh event set from createEventSet is queued to that proxy alone, built with the same
        /// arguments addObserver uses for an ACTIVE call. A null set is skipped by deliverEvents.
        /// </summary>
        internal void deliverEvent(object observed, ObserverProxy proxy)
        {
            lock (m_observers)
            {
                ObserverProxy op = m_observers.mapProxyToObserved(proxy, observed);
                if (op != null)
                {
                    deliverEvents(createEventSet(110, 31, 135, 110, 12), proxy);
                }
            }
        }
        public CalranexCallID getCallID()
        {
            return m_CallIDImpl;
        }
        /// <summary>
        /// Raw state value; stateToString gives its name.
        /// </summary>
        public int getState()
        {
            return m_state;
        }
        /// <summary>
        /// Moves the call to state (34, INVALID, when the provider loses it) and sends its
        /// observers the call event of that state.
        /// </summary>
        internal void sendUnavailable(int state)
        {
            m_callManager.callStateChanged(this, state, 100, 0, 12);
            m_callManager.getCCNCallInfo();
        }

        /// <summary>
        /// Stores the new state. For INVALID (34), and only then, it tears the call down: it wakes
        /// drop(), releases the external addresses' call counts, removes the call from the
        /// provider's call factory, and then calls clearConfManager. Any other state is stored with
        /// no side effect.
        /// </summary>
        internal void setState(int state)
        {
            m_state = state;
            if (state == 34)
            {
                // drop() creates this condition only in some cases, hence the null test. Setting
                // it ends drop()'s wait before the timeout.
                if (m_conditionCallClear != null)
                {
                    m_conditionCallClear.set();
                }
                // The call no longer counts against any external address, so each entry's count
                // goes down by one, balancing the increment in insertExternalAddress.
                Iterator i = m_externalAddresses.elements();
                while (i.hasMoreElements())
                {
                    ExtraProviderAddress addr = (ExtraProviderAddress)i.nextElement();
                    if (addr != null)
                    {
                        addr.decrementCallCount();
                    }
                }
                // The alias and the call entry are both keyed by the global call ID, so both are
                // removed by the same key.
                m_provider.Get_callFactory().removeAlias(m_globalCallID);
                m_provider.Get_callFactory().removeCall(m_globalCallID);
                clearConfManager();
            }
        }
        public Provider getProvider()
        {
            return m_provider;
        }
        /// <summary>
        /// With neither argument given, the check reduces to whether the call is IDLE. Otherwise
        /// the terminal must be a TerminalImpl, and the address an IntraProviderAddress with a line
        /// on that terminal. Example: a null address with a non-null terminal fails the type test
        /// and returns false.
        /// </summary>
        internal bool assertValidCalledAddressAndTerminal(Terminal terminal, Address addr)
        {
            if (addr == null && terminal == null)
                return isCallIdle();
            else if (terminal is TerminalImpl && addr is IntraProviderAddress && ((IntraProviderAddress)addr).getLine(terminal) != null)
                return true;
            return false;
        }
        /// <summary>
        /// True for any ACTIVE call with at least one connected, non-external connection, whatever
        /// the name suggests. drop() uses it as its precondition.
        /// </summary>
        internal bool IsConferenceActive()
        {
            if (m_state == 33)
            {
                ArrayList vector = new ArrayList(getConnections());
                Iterator i = vector.elements();
                while (i.hasMoreElements())
                {
                    ConnectionImpl cimpl = (ConnectionImpl)i.nextElement();
                    if (cimpl.isConnectionConnected() && (!cimpl.isExternal()))
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Reports a call that is not IDLE to the exception handler as an InvalidStateException. If
        /// the handler returns instead of throwing, the method still returns true.
        /// setConferenceEnable calls it before changing the flags.
        /// </summary>
        protected internal bool canSetConferenceEnable()
        {
            if (m_provider.jtapiDebugTraceEnabled())
                m_provider.traceRequest("[" + this + "]" + "Request: canSetConferenceEnable()");
            m_provider.assertValidState();
            if (m_state != 32)
                m_provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 1, m_state, "Unable to set conferenceEnable"));
            return true;
        }
        /// <summary>
        /// Only tests that the call is ACTIVE (33); no connection is inspected.
        /// </summary>
        internal bool validateCallIsConference()
        {
            if (m_state == 33)
                return true;
            return false;
        }
        /// <summary>
        /// False while a consult set up for transfer has set isPCTransferCall.
        /// </summary>
        internal bool isTransferControllable()
        {
            if (isPCTransferCall)
                return false;
            return true;
        }
        /// <summary>
        /// Same test as isCallIdle: state 32.
        /// </summary>
        internal bool isIdle()
        {
            if (m_state == 32)
                return true;
            return false;
        }
        /// <summary>
        /// A call built without a state starts IDLE (32), which connect, consult and offHook
        /// require.
        /// </summary>
        internal CallImpl(ProviderImpl provider, CCNGlobalCallID ccnCallId)
            : this(provider, ccnCallId, 32)
        {
        }
        /// <summary>
        /// Lets a caller create the call directly in a given state. Every other field gets a fixed
        /// default: all presentation flags true, transfer enabled and conference disabled, empty
        /// lists, and the timeout read once from the provider.
        /// </summary>
        internal CallImpl(ProviderImpl provider, CCNGlobalCallID ccnCallId, int state)
        {
            m_callingTerminal = null;
            isPCTransferCall = false;
            isPCConferenceCall = false;
            m_consultInitiatorTerminal = null;
            isCallingAddressPI = true;
            isCallingDisplayNamePI = true;
            isCalledAddressPI = true;
            isCalledDisplayNamePI = true;
            isCurrentCallingAddressPI = true;
            isCurrentCallingDisplayNamePI = true;
            isCurrentCalledAddressPI = true;
            isCurrentCalledDisplayNamePI = true;
            isLastRedirectingAddressPI = true;
            isLastRedirectingDisplayNamePI = true;
            m_isTempFeatureCallObject = false;
            m_CallSecurityStatus = 1;
            m_localConferenceBridgeID = new ConferenceBridgeID();
            m_callClearedDueToTransfer = false;
            m_conferenceInitiatorAddress = null;
            m_currentCallingTerminal = null;
            m_currentCalledTerminal = null;
            m_connectionID = null;
            m_lastConfigureAddress = null;
            m_externalAddresses = new ArrayList();
            m_isConference = false;
            m_validFwdingAddr = new ArrayList();
            m_callForwardAllKPI = 0;
            m_unknownAddress = null;
            m_xferInitTerminalConnection = null;
            m_provider = provider;
            m_postConditionTimeout = provider.getJtapiPostConditionTimeoutMillis();
            m_globalCallID = ccnCallId;
            m_state = state;
            m_connections = new ArrayList();
            m_observers = new ProxyMap();
            m_inServiceProviders = new ArrayList();
            observedSetInGetOrCreate = new ArrayList();
            m_callManager = new CallManager(provider, this);
            m_CallIDImpl = new CallIDImpl(ccnCallId, this);
            observedAndDropped = new ArrayList();
            isTransferEnabled = true;
            isConferenceEnabled = false;
            m_providerID = provider.getProviderID();
            m_unknownAddress = new ExtraProviderAddress("Unknown", provider, 3);
        }
        /// <summary>
        /// Runs when a connection's address joins the call, from addConnection. It gathers the
        /// call-observer proxies of an intra-provider address and of its terminals, or those of a
        /// terminal given directly, and maps each proxy to the observed object. A proxy the map
        /// returns records this call. If the call already has more than one connection, that proxy
        /// is also queued so its next delivery is a snapshot.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal void observationStarted(object observed)
        {
            ArrayList proxies = new ArrayList();
            if (observed is IntraProviderAddress)
            {
                proxies.@add(((IntraProviderAddress)observed).getCallObserverProxies());
                Terminal[] terminals = ((IntraProviderAddress)observed).getTerminals();
                for (int i = 0; i < terminals.Length; i++)
                {
                    if (proxies != null)
                    {
                        proxies.@add(((TerminalImpl)terminals[i]).getCallObserverProxies());
                    }
                }
            }
            else if (observed is Terminal)
            {
                // A terminal replaces the gathered list with its own, which may be null; the test
                // below covers that case. An observed object of any other type leaves the list
                // empty, and nothing happens.
                proxies = ((TerminalImpl)observed).getCallObserverProxies();
            }
            if (proxies != null && !proxies.isEmpty())
            {
                Iterator i = proxies.elements();
                while (i.hasMoreElements())
                {
                    ObserverProxy proxy = (ObserverProxy)i.nextElement();
                    ObserverProxy op = m_observers.mapProxyToObserved(proxy, observed);
                    if (op != null)
                    {
                        proxy.addObservedCall(this);
                    }
                    // The connection count is read under the m_connections lock. This method
                    // already holds the call's monitor, so the lock order is the same one
                    // addConnection uses: monitor first, then m_connections.
                    lock (m_connections)
                    {
                        if (op != null && m_connections.size() > 1)
                        {
                            addObservedAndDropped(op);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Guarded by its own lock because deliverEvents reads and trims the list under that lock.
        /// </summary>
        private void addObservedAndDropped(ObserverProxy op)
        {
            lock (observedAndDropped)
            {
                observedAndDropped.addElement(op);
            }
        }
        /// <summary>
        /// Asks m_callManager for an event list, marks its first event as the start of a new meta
        /// event, and wraps the head of the list in a call event set. Returns null for an empty
        /// list; every deliverEvents overload treats null as nothing to send.
        /// </summary>
        private JtapiEventSet createEventSet(int event_enum, int tk_enum, int av_enum, int event_val, int cause_val)
        {
            LinkedList linkedlist = m_callManager.I(event_enum, tk_enum, av_enum, event_val, cause_val);
            if (!linkedlist.isEmpty())
            {
                ((EvImpl)linkedlist.firstElement()).markNewMetaEvent();
                return new JtapiCallEventSet(linkedlist.head());
            }
            return null;
        }
        /// <summary>
        /// Queues one event set on one proxy. A null set or a null proxy is ignored.
        /// </summary>
        public void deliverEvents(JtapiEventSet jes, ObserverProxy op)
        {
            if (jes != null && op != null)
            {
                op.queueEvents(jes);
            }
        }
        /// <summary>
        /// Applies only to an ordinary connection: it is removed from the agent list of every hunt
        /// connection in the call. Removing a hunt connection itself leaves the other hunt
        /// connections untouched. The trace only reports how many agent connections remain.
        /// </summary>
        private void removeFromHuntConnections(Connection conn)
        {
            if (!(conn is CalranexHuntConnectionImpl))
            {
                CalranexHuntConnectionImpl[] hconns = getHuntConnections();
                if (hconns != null)
                {
                    for (int i = 0; i < hconns.Length; i++)
                    {
                        hconns[i].removeAgentConn(conn);
                        CalranexConnection[] acs = hconns[i].getAgentConnections();
                        if (acs != null)
                        {
                            m_provider.jtapiDebugTrace("removeAgentC " + acs.Length + "agent conn removed" + conn);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Counts how many of the address's connections belong to this call. It runs before
        /// removeConnection removes conn, so conn is still counted. Example: three connections on
        /// the address, two of them in this call, give a count of 2 and false; only conn in this
        /// call gives 1 and true. A null or single-entry list returns true at once.
        /// </summary>
        private bool isLastConnectionOnAddress(Address addr)
        {
            int counter = 0;
            Connection[] conns = addr.getConnections();
            if (conns == null || conns.Length <= 1)
                return true;
            for (int i = 0; i < conns.Length; i++)
            {
                if (conns[i].getCall() != null && java.lang.Object.instancehelper_equals((object)conns[i].getCall(), (object)this))
                    counter++;
            }
            return counter <= 1;
        }
        /// <summary>
        /// Queues observed so that its observers are detached from this call at the next event
        /// delivery.
        /// </summary>
        internal void addPendingObservationEnded(object observed)
        {
            lock (m_inServiceProviders)
            {
                m_inServiceProviders.addElement(observed);
            }
        }
        /// <summary>
        /// For every proxy in v, asks the provider to detach that proxy's observer from this call.
        /// A null list is ignored; the trace reports how many observers were notified.
        /// </summary>
        public void sendObservationEnded(ArrayList v)
        {
            if (v != null)
            {
                if (m_provider.jtapiDebugTraceEnabled())
                {
                    m_provider.jtapiDebugTrace("[" + m_CallIDImpl + "]" + "CallObservationEndedEv event to " + v.size() + " observers.");
                }
                Iterator i = v.elements();
                while (i.hasMoreElements())
                {
                    ObserverProxy op = (ObserverProxy)i.nextElement();
                    m_provider.removeCallObserverProxy(op.getObserver(), this);
                }
            }
        }
        /// <summary>
        /// Walks the pending observed objects under the call's monitor and the pending-list lock.
        /// It takes each one out of m_observers and sends observation-ended to the proxies that
        /// were watching it. A proxy stays attached if the transfer manager lists it in
        /// eventObservers and that manager's consult call is another call. Processed objects are
        /// collected in inNewService and taken off the pending list after the walk.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void sendPendingObservationEnded()
        {
            lock (m_inServiceProviders)
            {
                if (!m_inServiceProviders.isEmpty())
                {
                    ArrayList inNewService = new ArrayList();
                    Iterator i = m_inServiceProviders.elements();
                    while (i.hasMoreElements())
                    {
                        object observed = i.nextElement();
                        inNewService.addElement(observed);
                        ArrayList v = m_observers.removeObserved(observed);
                        if (v != null && !v.isEmpty())
                        {
                            if (m_transferManager != null)
                            {
                                ArrayList v2 = m_transferManager.eventObservers;
                                // Only a consult call other than this one protects shared proxies.
                                // When this call is the consult call, every removed proxy gets
                                // observation-ended.
                                if (m_transferManager.getConsultCall() != null && !java.lang.Object.instancehelper_equals((object)m_transferManager.getConsultCall(), (object)this) && v2 != null && !v2.isEmpty())
                                {
                                    ArrayList similar = new ArrayList();
                                    i = v.elements();
                                    while (i.hasMoreElements())
                                    {
                                        ObserverProxy op = (ObserverProxy)i.nextElement();
                                        if (v2.contains(op))
                                            similar.addElement(op);
                                    }
                                    i = similar.elements();
                                    while (i.hasMoreElements())
                                    {
                                        v.removeElement(i.nextElement());
                                    }
                                }
                            }
                            if (!v.isEmpty())
                                sendObservationEnded(v);
                        }
                    }
                    i = inNewService.elements();
                    while (i.hasMoreElements())
                    {
                        m_inServiceProviders.removeElement(i.nextElement());
                    }
                }
            }
        }
        public void clearConfManager()
        {
        }
        private bool isCallIdle()
        {
            if (m_state == 32)
                return true;
            return false;
        }
        private AddressImpl getConferenceInitiatorAddress()
        {
            return m_conferenceInitiatorAddress;
        }
        /// <summary>
        /// Returns a copy made under the m_connections lock, so callers can iterate it without
        /// holding the lock. An empty call yields null, not an empty array.
        /// </summary>
        public Connection[] getConnections()
        {
            Connection[] connections = null;
            lock (m_connections)
            {
                if (!m_connections.isEmpty())
                {
                    connections = new Connection[m_connections.size()];
                    m_connections.copyInto(connections);
                }
            }
            return connections;
        }
        /// <summary>
        /// Places a call from address a on terminal t to destAddr, with this IDLE call as the new
        /// call. Argument problems mark the call INVALID before they are reported; a call that is
        /// not IDLE is reported without changing its state. After the Connect request it waits for
        /// two addConnection signals and returns the connections present at that point.
        /// </summary>
        public Connection[] connect(Terminal t, Address a, string destAddr, int featurePriority)
        {
            // Connect is judged complete after two connection signals.
            int test = 2;
            if (m_provider.jtapiDebugTraceEnabled())
                m_provider.traceRequest("[" + this + "]" + "Request: connect (" + t + ", " + a + ", " + destAddr + "featurePriority=" + featurePriority + ")");
            m_provider.assertValidState();
            if (destAddr == null || java.lang.String.instancehelper_length(destAddr) == 0)
            {
                setState(34);
                m_provider.getExHandler().handle(this, new InvalidPartyExceptionImpl(1, "Destination must be a valid telephone number."));
            }
            // The only precondition that leaves the state as it is, since the call may already be
            // in use.
            if (!isCallIdle())
            {
                m_provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 1, m_state, "Did not meet pre-conditions -- call must be IDLE."));
            }
            if (!(t is TerminalImpl))
            {
                setState(34);
                m_provider.getExHandler().handle(this, new InvalidArgumentExceptionImpl("Terminal " + t + " is not in the provider's domain."));
            }
            if (!(a is IntraProviderAddress))
            {
                setState(34);
                m_provider.getExHandler().handle(this, new InvalidArgumentExceptionImpl("Address " + a + " is not in the provider's domain."));
            }
            IntraProviderAddress addr = (IntraProviderAddress)a;
            addr.assertInService();
            // A non-null line means this address is assigned to this terminal; null means the pair
            // is not valid.
            ICCNLine line = addr.getLine(t);
            if (line == null)
            {
                setState(34);
                m_provider.getExHandler().handle(this, new InvalidArgumentExceptionImpl("Address " + a + " is not assigned to Terminal " + t + "."));
            }

            try
            {
                try
                {
                    // Created before Connect, so connections reported while Connect is still
                    // running are counted.
                    m_conditionConnCreated = new CountedCondition();
                    line.Connect(m_globalCallID, line.getName(), destAddr, null, "", 0, featurePriority);
                }
                catch (System.Exception e)
                {
                    if (e is CCNException)
                    {
                        int hresult = ((CCNException)e).getHResult();
                        switch (hresult)
                        {
                            case -1932787707:
                            case -1932787706:
                                m_provider.getExHandler().handle(this, new InvalidPartyExceptionImpl(0, JTAPIDecoder.getErrorDescription(hresult), hresult));
                                goto case -1932787705;
                            case -1932787705:
                                m_provider.getExHandler().handle(this, new ResourceUnavailableExceptionImpl(1, JTAPIDecoder.getErrorDescription(hresult), hresult));
                                goto case -1932787703;
                            case -1932787703:
                            case -1932787643:
                            case -1932787453:
                            case -1932787450:
                                m_provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 1, getState(), JTAPIDecoder.getErrorDescription(hresult), hresult));
                                goto default;
                            case -1932787467:
                            default:
                                m_provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hresult), hresult));
                                break;
                        }
                    }
                    else
                    {
                        m_provider.getExHandler().handle(this, new PlatformExceptionImpl("Exception other than CCNException: " + e));
                    }
                }

                // Waits for two signals. Whenever the condition reports that its timer was reset,
                // the wait starts again, so each reset gives a further full timeout.
                do
                {
                    m_conditionConnCreated.waitForCount(test, m_postConditionTimeout);
                }
                while (m_conditionConnCreated.getIsResetTimer());
                // Fewer than two signals arrived. A cause of -1 is reported as a timeout; any
                // other cause, set when addFailedConnection interrupted the wait, is passed along
                // with the error.
                if (m_conditionConnCreated.test() < test)
                {
                    if (m_conditionConnCreated.getCause() == -1)
                        m_provider.getExHandler().handle(this, new PlatformExceptionImpl("Timeout - Could not meet post conditions of connect()"));
                    else
                        m_provider.getExHandler().handle(this, new PlatformExceptionImpl("Could not meet post conditions of connect()", m_conditionConnCreated.getCause()));
                }
                Connection[] connections = getConnections();
                return connections;
            }
            finally
            {
                // A call that never left IDLE becomes INVALID, so any later request that needs
                // IDLE fails its precondition. The condition is then dropped, so addConnection
                // calls that arrive late count for nothing.
                if (getState() == 32)
                    setState(34);
                m_conditionConnCreated = null;
            }
        }
        /// <summary>
        /// Builds a new capabilities object on each call; getCallCapabilities delegates here.
        /// </summary>
        public CallCapabilities getCapabilities(Terminal t, Address a)
        {
            return new CallCapabilitiesImpl(this, t, a);
        }
        /// <summary>
        /// Counts non-external connections with no terminal connection TALKING or HELD, and
        /// returns true when that count is zero. Example: three internal connections, two of them
        /// active or held, leave a count of 1 and return false. A call with only external
        /// connections returns true.
        /// </summary>
        private bool areExternalConnectionsActiveOrHeld()
        {
            int counter = 0;
            ArrayList vector = new ArrayList(getConnections());
            Iterator i = vector.elements();
            while (i.hasMoreElements())
            {
                ConnectionImpl connimpl = (ConnectionImpl)i.nextElement();
                if (!connimpl.isExternal())
                {
                    counter++;
                    if (connimpl.isTermConnActiveOrHeld())
                    {
                        counter--;
                    }
                }
            }
            if (counter > 0)
                return false;
            return true;
        }
        /// <summary>
        /// Chooses the controller on this call for a conference with call. An explicit controller
        /// on this call wins. Failing that, if call has an explicit controller, the first terminal
        /// connection here on the same terminal is used, whatever its state. Otherwise it looks for
        /// a terminal that has a terminal connection in state 67 (ACTIVE in JTAPI) in both calls,
        /// and returns this call's one when it is TALKING (98) or HELD (99). Returns null when
        /// nothing fits.
        /// </summary>
        private TerminalConnectionImpl findConferenceController(Call call)
        {
            TerminalConnectionImpl tcimpl1 = (TerminalConnectionImpl)getConferenceController();
            TerminalConnectionImpl tcimpl2 = (TerminalConnectionImpl)((CallImpl)call).getConferenceController();
            if (tcimpl1 != null)
                return tcimpl1;
            if (tcimpl2 != null)
            {
                TerminalImpl terminalimpl1 = (TerminalImpl)tcimpl2.getTerminal();
                Enumeration enumeration1 = m_callManager.C();
                while (enumeration1 != null && enumeration1.hasMoreElements())
                {
                    tcimpl1 = (TerminalConnectionImpl)enumeration1.nextElement();
                    TerminalImpl terminalimpl2 = (TerminalImpl)tcimpl1.getTerminal();
                    if (terminalimpl2 != null && java.lang.Object.instancehelper_equals((object)terminalimpl2, (object)terminalimpl1))
                        return tcimpl1;
                }
            }
            else
            {
                Enumeration enumeration2 = m_callManager.C();
                while (enumeration2 != null && enumeration2.hasMoreElements())
                {
                    tcimpl1 = (TerminalConnectionImpl)enumeration2.nextElement();
                    if (tcimpl1.getState() == 67)
                    {
                        TerminalImpl terminalimpl3 = (TerminalImpl)tcimpl1.getTerminal();
                        Enumeration enumeration3 = ((CallImpl)(call)).m_callManager.C();
                        while (enumeration3 != null && enumeration3.hasMoreElements())
                        {
                            tcimpl2 = (TerminalConnectionImpl)enumeration3.nextElement();
                            if (tcimpl2.getState() == 67)
                            {
                                TerminalImpl terminalimplx2 = (TerminalImpl)tcimpl2.getTerminal();
                                if (terminalimpl3 != null && java.lang.Object.instancehelper_equals((object)terminalimpl3, (object)terminalimplx2))
                                {
                                    if (((CallControlTerminalConnection)tcimpl1).getCallControlState() == 98 || ((CallControlTerminalConnection)tcimpl1).getCallControlState() == 99)
                                    {
                                        return tcimpl1;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// In call, finds a TALKING or HELD terminal connection on the same terminal as tc; that is
        /// the partner leg for the join. Returns null when tc is null or nothing matches.
        /// </summary>
        private TerminalConnectionImpl findMatchingController(TerminalConnection tc, Call call)
        {
            if (tc != null)
            {

                TerminalImpl terminalimpl1 = (TerminalImpl)tc.getTerminal();
                Enumeration enumeration1 = ((CallImpl)(call)).m_callManager.C();
                while (enumeration1 != null && enumeration1.hasMoreElements())
                {
                    TerminalConnectionImpl tcimpl1 = (TerminalConnectionImpl)enumeration1.nextElement();
                    if (tcimpl1 != null)
                    {
                        if (tcimpl1.getCallControlState() == 98 || tcimpl1.getCallControlState() == 99)
                        {
                            TerminalImpl terminalimpl2 = (TerminalImpl)tcimpl1.getTerminal();
                            if (terminalimpl2 != null && java.lang.Object.instancehelper_equals((object)terminalimpl2, (object)terminalimpl1))
                            {
                                return tcimpl1;
                            }
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// True only if every other call differs from this one and both this call and each other
        /// call are ACTIVE. An empty array returns true, and conference() stops earlier for it
        /// anyway.
        /// </summary>
        private bool areCallsConferenceable(Call[] othercalls)
        {
            for (int i = 0; i < othercalls.Length; i++)
                if (base.equals(othercalls[i]) || m_state != 33 || othercalls[i].getState() != 33)
                    return false;
            return true;
        }
        /// <summary>
        /// Requires two distinct ACTIVE calls and both controllers TALKING (98) or HELD (99); a
        /// null controller gives false.
        /// </summary>
        private bool canConference(Call call, TerminalConnectionImpl firstctlr, TerminalConnectionImpl secondctlr, bool IsConferenceCall)
        {
            if (!base.equals(call) && m_state == 33 && call.getState() == 33)
            {
                if (firstctlr != null)
                {
                    if (firstctlr.getCallControlState() == 99 || firstctlr.getCallControlState() == 98)
                    {
                        if (secondctlr != null)
                        {
                            if (secondctlr.getCallControlState() == 98 || secondctlr.getCallControlState() == 99)
                                return true;
                        }
                    }
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Same three-step search as findConferenceController, using the transfer controllers
        /// instead. The fallback step writes a trace line before it starts.
        /// </summary>
        private TerminalConnectionImpl findTransferController(Call call)
        {
            TerminalConnectionImpl tcimpl1 = (TerminalConnectionImpl)getTransferController();
            TerminalConnectionImpl tcimpl2;
            tcimpl2 = (TerminalConnectionImpl)((CallImpl)call).getTransferController();
            if (tcimpl1 != null)
                return tcimpl1;
            if (tcimpl2 != null)
            {

                TerminalImpl terminalimpl1 = (TerminalImpl)tcimpl2.getTerminal();
                Enumeration enumeration1 = m_callManager.C();
                while (enumeration1 != null && enumeration1.hasMoreElements())
                {
                    tcimpl1 = (TerminalConnectionImpl)enumeration1.nextElement();
                    TerminalImpl terminalimpl2 = (TerminalImpl)tcimpl1.getTerminal();
                    if (terminalimpl2 != null && java.lang.Object.instancehelper_equals((object)terminalimpl2, (object)terminalimpl1))
                        return tcimpl1;
                }
            }

            else
            {
                if (m_provider.jtapiDebugTraceEnabled())
                    m_provider.traceRequest("Determine controller based on internal logic...");
                Enumeration enumeration2 = m_callManager.C();
                while (enumeration2 != null && enumeration2.hasMoreElements())
                {
                    tcimpl1 = (TerminalConnectionImpl)enumeration2.nextElement();
                    if (tcimpl1.getState() == 67)
                    {
                        TerminalImpl terminalimpl3 = (TerminalImpl)tcimpl1.getTerminal();
                        Enumeration enumeration3 = ((CallImpl)(call)).m_callManager.C();
                        while (enumeration3 != null && enumeration3.hasMoreElements())
                        {
                            tcimpl2 = (TerminalConnectionImpl)enumeration3.nextElement();
                            if (tcimpl2.getState() == 67)
                            {
                                TerminalImpl terminalimplx2 = (TerminalImpl)tcimpl2.getTerminal();
                                if (terminalimpl3 != null && java.lang.Object.instancehelper_equals((object)terminalimpl3, (object)terminalimplx2))
                                {
                                    if (((CallControlTerminalConnection)tcimpl1).getCallControlState() == 98 || ((CallControlTerminalConnection)tcimpl1).getCallControlState() == 99)
                                    {
                                        return tcimpl1;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Same match as findMatchingController: the TALKING or HELD terminal connection of call on
        /// tc's terminal.
        /// </summary>
        private TerminalConnectionImpl findMatchingTransferController(TerminalConnection tc, Call call)
        {
            if (tc != null)
            {

                TerminalImpl terminalimpl1 = (TerminalImpl)tc.getTerminal();
                Enumeration enumeration1 = ((CallImpl)(call)).m_callManager.C();
                while (enumeration1 != null && enumeration1.hasMoreElements())
                {
                    TerminalConnectionImpl tcimpl1 = (TerminalConnectionImpl)enumeration1.nextElement();
                    if (tcimpl1 != null)
                    {
                        if (tcimpl1.getCallControlState() == 98 || tcimpl1.getCallControlState() == 99)
                        {
                            TerminalImpl terminalimpl2 = (TerminalImpl)tcimpl1.getTerminal();
                            if (terminalimpl2 != null && java.lang.Object.instancehelper_equals((object)terminalimpl2, (object)terminalimpl1))
                            {
                                return tcimpl1;
                            }
                        }
                    }
                }

            }
            return null;
        }
        /// <summary>
        /// A transfer requires both controllers on the same terminal, two distinct ACTIVE calls,
        /// both controllers' connections in call-control state 88 (ESTABLISHED in JTAPI), and both
        /// controllers TALKING or HELD. transfer(Call) calls it only with two non-null controllers.
        /// </summary>
        private bool canTransfer(Call call, TerminalConnectionImpl firstctlr, TerminalConnectionImpl secondctlr)
        {
            if (!java.lang.Object.instancehelper_equals((object)firstctlr.getTerminal(), (object)secondctlr.getTerminal()))
                return false;
            if (!base.equals(call) && m_state == 33 && call.getState() == 33)
            {
                if (firstctlr != null && secondctlr != null)
                {
                    if ((((CallControlConnection)firstctlr.getConnection()).getCallControlState() == 88) && (((CallControlConnection)secondctlr.getConnection()).getCallControlState() == 88))
                        if (firstctlr.getCallControlState() == 98 || firstctlr.getCallControlState() == 99)
                        {
                            if (secondctlr.getCallControlState() == 98 || secondctlr.getCallControlState() == 99)
                                return true;
                        }
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Returns the explicit transfer controller when one is set. Otherwise it scans the
        /// connections for one whose address allows party-info updates, and returns the first
        /// TALKING (98) terminal connection on it. Returns null when the call has no connections or
        /// nothing matches.
        /// </summary>
        private TerminalConnection getBlindTransferController()
        {
            if (m_transferController == null)
            {
                Connection[] connections = getConnections();
                if (connections != null)
                {
                    for (int i = 0; i < connections.Length; i++)
                    {
                        if (((AddressImpl)connections[i].getAddress()).isPartyInfoUpdatable())
                        {
                            TerminalConnection[] termconns = connections[i].getTerminalConnections();
                            if (termconns != null)
                            {
                                for (int j = 0; j < termconns.Length; j++)
                                {
                                    if (((CallControlTerminalConnection)termconns[j]).getCallControlState() == 98)
                                    {
                                        if (m_provider.jtapiDebugTraceEnabled())
                                            m_provider.jtapiDebugTrace("[" + m_CallIDImpl + "]" + "getBlindTransferController(): choosing default transfer controller: " + termconns[j]);
                                        return termconns[j];
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return m_transferController;
        }
        /// <summary>
        /// A blind transfer requires an ACTIVE call and a controller that is TALKING (98) on an
        /// ESTABLISHED (88) connection. Unlike canTransfer, a HELD controller does not qualify
        /// here.
        /// </summary>
        private bool canBlindTransfer(TerminalConnection tc1)
        {
            if (m_state == 33 && tc1 != null && ((CallControlConnection)tc1.getConnection()).getCallControlState() == 88 && ((CallControlTerminalConnection)tc1).getCallControlState() == 98)
            {
                return true;
            }
            return false;
        }
        public TerminalConnection getConferenceController()
        {
            return m_conferenceController;
        }
        public TerminalConnection getTransferController()
        {
            return m_transferController;
        }
        /// <summary>
        /// Starts a consult from termConn, which is on another ACTIVE call, with this IDLE call as
        /// the consult call. It uses transfer setup when transfer is enabled and conference setup
        /// when conference is enabled. It waits for two connection signals, with the same reset
        /// loop as connect, and returns this call's connections.
        /// </summary>
        public Connection[] consult(TerminalConnection termConn, string destAddr, bool useRtpParams, CalranexRTPParams crtpp)
        {
            if (m_provider.jtapiDebugTraceEnabled())
                m_provider.traceRequest("[" + this + "]" + "Request: consult(" + termConn + ", " + destAddr + ")");
            m_provider.assertValidState();
            if (termConn != null && termConn.getState() == 66)
                m_provider.getExHandler().handle(this, new InvalidStateExceptionImpl(termConn, 5, termConn.getState(), "TerminalConnection state is PASSIVE."));
            if (termConn == null)
                m_provider.getExHandler().handle(this, new InvalidArgumentExceptionImpl("A valid TerminalConnection must be provided."));
            if (destAddr == null || java.lang.String.instancehelper_length(destAddr) == 0)
                m_provider.getExHandler().handle(this, new InvalidPartyExceptionImpl(1, "Destination must be a valid telephone number."));
            // should not support RTP params if called from non-media resources
            if (useRtpParams)
            {
                if (!(termConn.getTerminal() is MediaTerminalImpl))
                    m_provider.getExHandler().handle(this, new InvalidArgumentExceptionImpl("TerminalConnection " + termConn + " cannot specify RTP Params to this TerminalConnection"));
                if (crtpp == null)
                    m_provider.getExHandler().handle(this, new InvalidArgumentExceptionImpl("CalranexRTPParams " + crtpp + " invalid rtpParams."));
            }
            int test = 2;
            CCNConsultLine consultline = null;
            try
            {
                // canConsult requires this call to be IDLE, termConn to be TALKING, and termConn's
                // own call to be ACTIVE.
                if (canConsult(termConn))
                {
                    m_conditionConnCreated = new CountedCondition();
                    try
                    {
                        ICCNCall ccncall = ((TerminalConnectionImpl)termConn).getActiveCallLeg();
                        // Transfer wins when both flags are true. When neither is true, no setup
                        // is sent and the wait below runs out.
                        if (isTransferEnabled)
                        {
                            isPCTransferCall = true;
                            isPCConferenceCall = false;
                            m_xferInitTerminalConnection = termConn;
                            // The last argument is false here; consultWithoutMedia passes true in
                            // the same position.
                            consultline = ccncall.SetupTransfer(m_globalCallID, null, destAddr, null, false);
                        }
                        else if (isConferenceEnabled)
                        {
                            // A conference consult is refused when another call on the same
                            // address belongs to a different conference initiator, as checked by
                            // canConferenceConsult.
                            if (!canConferenceConsult((TerminalConnectionImpl)termConn))
                            {
                                m_provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 1, m_state, "Invalid TerminalConnection for Conference Consult"));
                            }
                            isPCTransferCall = false;
                            isPCConferenceCall = true;
                            m_xferInitTerminalConnection = termConn;
                            consultline = ccncall.SetupConference(m_globalCallID, null, destAddr, null);
                        }
                    }
                    catch (System.Exception e)
                    {
                        if (e is CCNException)
                        {
                            int hresult = ((CCNException)e).getHResult();
                            switch (hresult)
                            {
                                case -1932787707:
                                case -1932787706:
                                    m_provider.getExHandler().handle(this, new InvalidPartyExceptionImpl(0, JTAPIDecoder.getErrorDescription(hresult), hresult));
                                    goto case -1932787705;
                                case -1932787705:
                                    m_provider.getExHandler().handle(this, new ResourceUnavailableExceptionImpl(1, JTAPIDecoder.getErrorDescription(hresult), hresult));
                                    goto case -1932787703;
                                case -1932787703:
                                case -1932787453:
                                case -1932787450:
                                    m_provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 1, getState(), JTAPIDecoder.getErrorDescription(hresult), hresult));
                                    goto case -1932787640;
                                case -1932787640:
                                    m_provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hresult), -1932787640));
                                    goto default;
                                default:
                                    m_provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hresult), hresult));
                                    break;
                            }
                        }
                        else
                        {
                            m_provider.getExHandler().handle(this, new PlatformExceptionImpl("Exception other than CCNException: " + e));
                        }
                    }

                    do
                    {
                        m_conditionConnCreated.waitForCount(test, m_postConditionTimeout);
                    } while (m_conditionConnCreated.getIsResetTimer());
                    // On a shortfall, it first looks for the consult line's address on the
                    // consulting terminal. A missing address, or one that does not allow
                    // party-info updates, is reported as having no call observer, with its own
                    // code, before the general post-condition error.
                    if (m_conditionConnCreated.test() < test)
                    {
                        AddressImpl addrimpl = findConsultAddress(termConn, consultline);
                        if (addrimpl == null || (addrimpl != null && !addrimpl.isPartyInfoUpdatable()))
                            m_provider.getExHandler().handle(this, new PlatformExceptionImpl("No call observer on " + consultline.getConsultLineDN() + ":" + consultline.getConsultLinePartition(), -1932787685));
                        m_provider.getExHandler().handle(this, new PlatformExceptionImpl("Could not meet post conditions of call.consult()"));
                    }
                    Connection[] connections = getConnections();
                    return connections;
                }
                m_provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 1, m_state, "Did not meet pre-conditions -- call must be IDLE and terminal connection must be TALKING."));
            }
            finally
            {
                // Clears the consult initiator first, then marks a call that is still IDLE as
                // INVALID, then drops the condition.
                m_xferInitTerminalConnection = null;
                if (getState() == 32)
                    setState(34);
                m_conditionConnCreated = null;
            }
            // Reached only when the exception handler returns instead of throwing.
            return null;
        }
        /// <summary>
        /// Public form of the consult precondition. It also checks that termConn's call, not this
        /// one, is ACTIVE.
        /// </summary>
        public bool canConsult(TerminalConnection tc)
        {
            if (m_state == 32 && tc != null && ((CallControlTerminalConnection)tc).getCallControlState() == 98 &&
                tc.getConnection().getCall().getState() == 33)
                return true;
            return false;
        }
        /// <summary>
        /// Walks every connection on termConn's address together with that connection's call. The
        /// consult is refused by a call whose manager has B true and Z() false, and whose
        /// conference initiator address is set and differs from this address. A null tc returns
        /// false.
        /// </summary>
        private bool canConferenceConsult(TerminalConnectionImpl tc)
        {
            m_provider.jtapiDebugTrace("canConferenceConsult:");
            if (tc == null)
                return false;
            AddressImpl addr = (AddressImpl)tc.getConnection().getAddress();
            Connection[] conns = addr.getConnections();
            for (int i = 0; i < conns.Length; i++)
            {
                CallImpl call = (CallImpl)conns[i].getCall();
                m_provider.jtapiDebugTrace("canConferenceConsult:  adhocConferenceEnabed=" + call.m_callManager.Z());
                if (call.m_callManager.B && !call.m_callManager.Z())
                {
                    AddressImpl dec = call.getConferenceInitiatorAddress();
                    if (dec != null && !java.lang.Object.instancehelper_equals((object)dec, (object)addr))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Looks among the terminal's addresses for one whose name and partition both equal the
        /// consult line's DN and partition, and returns the first match. Returns null for a null
        /// argument or when nothing matches.
        /// </summary>
        private AddressImpl findConsultAddress(TerminalConnection tcimpl, CCNConsultLine cln)
        {
            if (tcimpl == null || cln == null)
                return null;
            Terminal terminal = tcimpl.getTerminal();
            AddressImpl addrimpl = null;
            Address[] xferAddrImplArray = terminal.getAddresses();
            for (int i = 0; i < xferAddrImplArray.Length; i++)
            {
                CalranexAddress addr = (CalranexAddress)xferAddrImplArray[i];
                if (java.lang.String.instancehelper_equals(addr.getName(), (object)cln.getConsultLineDN()) && java.lang.String.instancehelper_equals(addr.getPartition(), (object)cln.getConsultLinePartition()))
                {
                    addrimpl = (AddressImpl)addr;
                    break;
                }
            }
            return addrimpl;
        }
        private string getStateString()
        {
            return stateToString(getState());
        }
        /// <summary>
        /// Only 32, 33 and 34 have names. Any other value prints as Illegal: followed by the
        /// number, for example Illegal:35.
        /// </summary>
        private static string stateToString(int i)
        {
            switch (i)
            {
                case 33:
                    return "ACTIVE";

                case 32:
                    return "IDLE";

                case 34:
                    return "INVALID";
            }
            return "Illegal:" + i;
        }
        /// <summary>
        /// Starts monitoring a target call leg from address a on terminal t. An argument failure
        /// makes the call INVALID only while it has no connections yet. After the request it waits
        /// once, with no reset loop. Success is judged by the call having more than one connection,
        /// not by the signal count.
        /// </summary>
        public Connection[] startMonitor(Terminal t, Address a, int monitorTargetCallID, string monitorTargetDN, string monitorTargetPartitionName, int callActiveTimeSlice, int callIdleTimeSlice)
        {
            int test = 2;
            if (m_provider.jtapiDebugTraceEnabled())
                m_provider.traceRequest("[" + this + "]" + "Request: startMonitor (" + t + ", " + a + " , " + monitorTargetCallID + ", " + monitorTargetDN + ", " + monitorTargetPartitionName + ", " + callActiveTimeSlice + " " + callIdleTimeSlice);
            m_provider.assertValidState();
            // All three target values are required; a target call ID of zero or less counts as
            // missing.
            if (monitorTargetDN == null || java.lang.String.instancehelper_length(monitorTargetDN) == 0 || monitorTargetPartitionName == null || java.lang.String.instancehelper_length(monitorTargetPartitionName) == 0 || monitorTargetCallID <= 0)
            {
                if (getConnections() == null)
                    setState(34);
                m_provider.getExHandler().handle(this, new InvalidPartyExceptionImpl(1, "monitorTargetcallid, monitorTargetDN and Terminal name  must be valid."));
            }
            if (m_state != 32)
            {
                if (getConnections() == null)
                    setState(34);
                m_provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 1, m_state, "Did not meet pre-conditions -- call must be IDLE."));
            }
            if (!(t is TerminalImpl) || !(a is IntraProviderAddress) || !java.lang.Object.instancehelper_equals((object)t.getProvider(), (object)m_provider) || !java.lang.Object.instancehelper_equals((object)a.getProvider(), (object)m_provider))
            {
                if (getConnections() == null)
                    setState(34);
                m_provider.getExHandler().handle(this, new InvalidPartyExceptionImpl(0));
            }
            IntraProviderAddress addr = (IntraProviderAddress)a;
            addr.assertInService();
            ICCNLine line = addr.getLine(t);
            if (line == null)
            {
                if (getConnections() == null)
                    setState(34);
                m_provider.getExHandler().handle(this, new InvalidArgumentExceptionImpl("Address " + a + " is not assigned to Terminal " + t + "."));
            }
            try
            {
                try
                {
                    m_conditionConnCreated = new CountedCondition();
                    line.startMonitor(m_globalCallID, line.getName(), monitorTargetDN, monitorTargetPartitionName, monitorTargetCallID, callActiveTimeSlice, callIdleTimeSlice);
                }
                catch (System.Exception e)
                {
                    if (e is CCNException)
                    {
                        int hresult = ((CCNException)e).getHResult();
                        // Same goto chain as in connect, over a longer list of codes that also
                        // produces privilege and argument exceptions.
                        switch (hresult)
                        {
                            case -1932787707:
                            case -1932787706:
                                m_provider.getExHandler().handle(this, new InvalidPartyExceptionImpl(0, JTAPIDecoder.getErrorDescription(hresult), hresult));
                                goto case -1932787705;
                            case -1932787705:
                                m_provider.getExHandler().handle(this, new ResourceUnavailableExceptionImpl(1, JTAPIDecoder.getErrorDescription(hresult), hresult));
                                goto case -1932787489;
                            case -1932787489:
                            case -1932787476:
                                m_provider.getExHandler().handle(this, new ResourceUnavailableExceptionImpl(0, JTAPIDecoder.getErrorDescription(hresult), hresult));
                                goto case -1932787486;
                            case -1932787486:
                                m_provider.getExHandler().handle(this, new InvalidPartyExceptionImpl(1, JTAPIDecoder.getErrorDescription(hresult), hresult));
                                goto case -1932787485;
                            case -1932787485:
                                m_provider.getExHandler().handle(this, new ResourceUnavailableExceptionImpl(4, JTAPIDecoder.getErrorDescription(hresult), hresult));
                                goto case -1932787487;
                            case -1932787487:
                            case -1932787471:
                                m_provider.getExHandler().handle(this, new InvalidArgumentExceptionImpl(JTAPIDecoder.getErrorDescription(hresult), hresult));
                                goto case -1932787703;
                            case -1932787703:
                            case -1932787643:
                            case -1932787470:
                                m_provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 1, getState(), JTAPIDecoder.getErrorDescription(hresult), hresult));
                                goto case -1932787473;
                            case -1932787473:
                                m_provider.getExHandler().handle(this, new InvalidArgumentExceptionImpl(JTAPIDecoder.getErrorDescription(hresult), hresult));
                                goto case -1932787452;
                            case -1932787452:
                                m_provider.getExHandler().handle(this, new PrivilegeViolationExceptionImpl(0, JTAPIDecoder.getErrorDescription(hresult)));
                                goto default;
                            case -1932787559:
                            case -1932787484:
                            default:
                                m_provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hresult), hresult));
                                break;
                        }
                    }
                    else
                    {
                        m_provider.getExHandler().handle(this, new PlatformExceptionImpl("Exception other than CCNException: " + e));
                    }
                }
                // A single wait for two signals. The count is not tested here; the connection
                // count below decides the outcome.
                m_conditionConnCreated.waitForCount(test, m_postConditionTimeout);
                Connection[] connections = getConnections();
                // Example: when two connections are present they are returned, whatever number of
                // signals arrived.
                if (connections != null && connections.Length > 1)
                    return connections;
                if (m_conditionConnCreated.getCause() == -1)
                    m_provider.getExHandler().handle(this, new PlatformExceptionImpl("Timeout - Could not meet post conditions of startMonitor()"));
                else
                    m_provider.getExHandler().handle(this, new PlatformExceptionImpl("Could not meet post conditions of startMonitor()", m_conditionConnCreated.getCause()));
            }
            finally
            {
                if (getState() == 32)
                    setState(34);
                m_conditionConnCreated = null;
            }
            return null;
        }
        /// <summary>
        /// Never null: it returns the object created in the constructor, including any changes made
        /// in place.
        /// </summary>
        public ConferenceBridgeID getLocalConferenceBridgeId()
        {
            return m_localConferenceBridgeID;
        }
        /// <summary>
        /// Called when a connection joins the call. Holding the call's monitor and then the
        /// m_connections lock, it appends the connection, starts observation of its address and
        /// records that address. The connection's reason code then decides which waiting request
        /// gets the signal.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal void addConnection(Connection conn)
        {
            lock (m_connections)
            {
                m_connections.addElement(conn);
                // Runs after the append, so from the second connection on, the proxies that the
                // map returns for this address are queued for a snapshot.
                observationStarted(conn.getAddress());
                observedSetInGetOrCreate.addElement(conn.getAddress());
            }
            // Reasons 5, 6, 7 and 13 also record the address as a valid forwarding address.
            if (((ConnectionImpl)conn).getReason() == 6 || ((ConnectionImpl)conn).getReason() == 5 || ((ConnectionImpl)conn).getReason() == 7 || ((ConnectionImpl)conn).getReason() == 13)
            {
                m_validFwdingAddr.addElement(conn.getAddress());
            }
            // For these reasons, and for reason 9, a non-null m_conditionConnReady takes the
            // signal and the method returns, so m_conditionConnCreated is not counted. When
            // m_conditionConnReady is null, the connection counts for m_conditionConnCreated like
            // any other.
            if (((ConnectionImpl)conn).getReason() == 6 || ((ConnectionImpl)conn).getReason() == 5 || ((ConnectionImpl)conn).getReason() == 7 || ((ConnectionImpl)conn).getReason() == 13 || ((ConnectionImpl)conn).getReason() == 9)
            {
                if (m_conditionConnReady != null)
                {
                    m_conditionConnReady.set();
                    return;
                }
            }
            if (m_conditionConnCreated != null)
            {
                m_conditionConnCreated.set();
            }
        }
        /// <summary>
        /// Wakes every waiting request with the failure cause mapped from the call-control cause.
        /// Each interrupt has its own try, so a failure on one condition does not stop the others
        /// from being interrupted. Failures are traced and never rethrown; a null-reference failure
        /// gets its own trace text.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal void addFailedConnection(Connection conn, int jtapiCallCtlCause)
        {
            if (m_conditionConnCreated != null)
            {
                try
                {
                    m_conditionConnCreated.interrupt(JTAPIMapper.getJtapiExceptionCauseFromCallCtlCause(jtapiCallCtlCause));
                }
                catch (System.Exception e)
                {
                    if (e is java.lang.NullPointerException || e is System.NullReferenceException)
                    {
                        if (m_provider.jtapiDebugTraceEnabled())
                            m_provider.jtapiDebugTrace("[" + m_CallIDImpl + "]" + "Null pointer exception when interrupting connsAddedSemaphore in CallImpl.connectionFailed()");
                    }
                    else if (m_provider.jtapiDebugTraceEnabled())
                        m_provider.jtapiDebugTrace("[" + m_CallIDImpl + "]" + "Exception when interrupting connsAddedSemaphore in CallImpl.connectionFailed()");
                }
            }

            if (m_conditionConnReady != null)
            {
                try
                {
                    m_conditionConnReady.interrupt(JTAPIMapper.getJtapiExceptionCauseFromCallCtlCause(jtapiCallCtlCause));
                }
                catch (System.Exception e)
                {
                    if (e is java.lang.NullPointerException || e is System.NullReferenceException)
                    {
                        if (m_provider.jtapiDebugTraceEnabled())
                            m_provider.jtapiDebugTrace("[" + m_CallIDImpl + "]" + "Null pointer exception when interrupting redirectConnAddedSemaphore in CallImpl.connectionFailed()");
                    }
                    else if (m_provider.jtapiDebugTraceEnabled())
                        m_provider.jtapiDebugTrace("[" + m_CallIDImpl + "]" + "Exception when interrupting redirectConnAddedSemaphore in CallImpl.connectionFailed()");
                }
            }

            if (m_conditionTermConnsReady != null)
            {
                try
                {
                    m_conditionTermConnsReady.interrupt(JTAPIMapper.getJtapiExceptionCauseFromCallCtlCause(jtapiCallCtlCause));
                }
                catch (System.Exception e)
                {
                    if (e is java.lang.NullPointerException || e is System.NullReferenceException)
                    {
                        if (m_provider.jtapiDebugTraceEnabled())
                            m_provider.jtapiDebugTrace("[" + m_CallIDImpl + "]" + "Null pointer exception when interrupting termConnAddedSemaphore in CallImpl.connectionFailed()");
                    }
                    else if (m_provider.jtapiDebugTraceEnabled())
                        m_provider.jtapiDebugTrace("[" + m_CallIDImpl + "]" + "Exception when interrupting termConnAddedSemaphore in CallImpl.connectionFailed()");
                }
            }
        }

        /// <summary>
        /// Signals only while a waiter exists and a consult initiator terminal is set, and only
        /// when conn's terminal name equals that terminal's name, ignoring case.
        /// </summary>
        internal void signalTermConnAdded(TerminalConnection conn)
        {
            if (m_conditionTermConnsReady != null && m_consultInitiatorTerminal != null && conn.getTerminal().getName() != null && java.lang.String.instancehelper_equalsIgnoreCase(conn.getTerminal().getName(), m_consultInitiatorTerminal.getName()))
                m_conditionTermConnsReady.set();
        }
        /// <summary>
        /// sendPendingObservationEnded reads this manager to keep proxies that are shared with a
        /// consult call.
        /// </summary>
        internal void setTransferManager(TransferManager tm)
        {
            m_transferManager = tm;
        }
        internal void setConferenceManager(ConferenceManager cm)
        {
            m_conferenceManager = cm;
        }
        internal TransferManager getTransferManager()
        {
            return m_transferManager;
        }
        internal ConferenceManager getConferenceManager()
        {
            return m_conferenceManager;
        }
        /// <summary>
        /// Removes a connection in four steps. It detaches the connection from the hunt
        /// connections, then checks whether it is the last one on its address in this call; this
        /// runs before removal, so it still counts. It then takes the connection and its address
        /// out under the lock, and finally forgets the last-configured address if it was this one.
        /// The queued observation-ended work runs at the next event delivery.
        /// </summary>
        internal void removeConnection(Connection conn)
        {
            removeFromHuntConnections(conn);
            if (isLastConnectionOnAddress(conn.getAddress()))
                addPendingObservationEnded(conn.getAddress());
            lock (m_connections)
            {
                m_connections.removeElement(conn);
                observedSetInGetOrCreate.removeElement(conn.getAddress());
            }
            if (m_lastConfigureAddress != null && conn.getAddress() != null && java.lang.Object.instancehelper_equals((object)(AddressImpl)conn.getAddress(), (object)(m_lastConfigureAddress)))
            {
                m_lastConfigureAddress = null;
            }
        }
        /// <summary>
        /// Sends jes to every observer, except those queued in observedAndDropped. Those receive a
        /// snapshot built once for this delivery and are then taken off the queue. Locks are taken
        /// in the order m_observers, observedAndDropped; keep that order in any code that holds
        /// both. m_inServiceProviders is taken after both are released.
        /// </summary>
        public void deliverEvents(JtapiEventSet jes)
        {
            JtapiEventSet snapshot = null;
            lock (m_observers)
            {
                if (!m_observers.isEmpty())
                {
                    lock (observedAndDropped)
                    {
                        if (!observedAndDropped.isEmpty())
                        {
                            snapshot = createEventSet(100, 31, 128, 100, 12);
                        }
                        Enumeration i = m_observers.keys();
                        while (i.hasMoreElements())
                        {
                            ObserverProxy op = (ObserverProxy)i.nextElement();
                            JtapiEventSet ev;
                            if (observedAndDropped.contains(op))
                            {
                                observedAndDropped.removeElement(op);
                                ev = snapshot;
                            }
                            else
                            {
                                ev = jes;
                            }
                            // A null snapshot, built from an empty event list, means a queued
                            // proxy gets nothing this time, yet it has already left the queue.
                            if (ev != null)
                            {
                                if (m_provider.jtapiDebugTraceEnabled())
                                {
                                    m_provider.jtapiDebugTrace("[" + m_CallIDImpl + "]" + "CallImpl.deliverEvents(): for all " + m_observers.size() + " observers ");
                                }
                                op.queueEvents(ev);
                            }
                        }
                    }
                }
            }
            // Pending observation-ended work runs after the events above, so observers receive
            // this delivery before their reference to the call is dropped. It runs once the locks
            // above are released: it takes this object's monitor, which addConnection() holds
            // while it takes them.
            lock (m_inServiceProviders)
            {
                if (!m_inServiceProviders.isEmpty())
                {
                    sendPendingObservationEnded();
                }
            }
        }
        /// <summary>
        /// Sends jes to an explicit list of proxies instead of the map, then runs the pending
        /// observation-ended work like the other overload. A null jes or list skips the sending but
        /// not the pending work.
        /// </summary>
        public void deliverEvents(JtapiEventSet jes, ArrayList vl)
        {
            if (jes != null && vl != null)
            {
                Iterator i = vl.elements();
                while (i.hasMoreElements())
                {
                    ObserverProxy op = (ObserverProxy)i.nextElement();
                    op.queueEvents(jes);
                }
            }
            lock (m_inServiceProviders)
            {
                if (!m_inServiceProviders.isEmpty())
                {
                    sendPendingObservationEnded();
                }
            }
        }
        internal void setLastConfigureConnectionID(ConnectionIDImpl val)
        {
            m_connectionID = val;
        }
        internal void setLastConfigureAddress(AddressImpl val)
        {
            m_lastConfigureAddress = val;
        }
        internal AddressImpl getLastConfigureAddress()
        {
            return m_lastConfigureAddress;
        }
        internal ConnectionIDImpl getLastConfigureConnectionID()
        {
            return m_connectionID;
        }
        /// <summary>
        /// The active call leg of the connection on retryOn, or null when this call has no
        /// connection there.
        /// </summary>
        internal ICCNCall getCCNCall(AddressImpl retryOn)
        {
            ConnectionImpl ci = (ConnectionImpl)getConnection(retryOn);
            if (ci != null)
                return ci.getActiveCall();
            return null;
        }

        /// <summary>
        /// Copy of the connection addresses, or null when there are none.
        /// </summary>
        internal AddressImpl[] getConnectedAddresses()
        {
            AddressImpl[] addr = null;
            lock (m_connections)
            {
                if (!observedSetInGetOrCreate.isEmpty())
                {
                    addr = new AddressImpl[observedSetInGetOrCreate.size()];
                    observedSetInGetOrCreate.copyInto(addr);
                }
            }
            return addr;
        }
        /// <summary>
        /// Every connection on the address, in list order. Unlike getConnection, it returns an
        /// empty list rather than null when nothing matches.
        /// </summary>
        internal ArrayList getAllConnection(AddressImpl address)
        {
            ArrayList vector = new ArrayList();
            if (address != null)
            {
                lock (m_connections)
                {
                    if (!m_connections.isEmpty())
                    {
                        Iterator i = m_connections.elements();
                        while (i.hasMoreElements())
                        {
                            Connection conn = (Connection)i.nextElement();
                            if (conn.getAddress() != null && java.lang.Object.instancehelper_equals((object)conn.getAddress(), (object)(address)))
                            {
                                vector.addElement(conn);
                            }
                        }
                    }
                }
            }
            return vector;
        }
        /// <summary>
        /// Uses feature priority 1.
        /// </summary>
        public Connection[] connect(Terminal t, Address a, string destAddr)
        {
            return connect(t, a, destAddr, 1);
        }
        /// <summary>
        /// Adds an observer once: null or an observer already present is ignored. The provider
        /// supplies the proxy, which is mapped to this call itself. If the call is already ACTIVE,
        /// that proxy alone is sent a current-state event set at once, so it learns of the call
        /// without waiting for the next change.
        /// </summary>
        public void addObserver(CallObserver observer)
        {
            if (m_provider.jtapiDebugTraceEnabled())
                m_provider.traceRequest("[" + this + "]" + "Request: addObserver(" + observer + ")");
            lock (m_observers)
            {
                if (observer != null && !m_observers.containsObserver(observer))
                {
                    ObserverProxy op = m_provider.getCallObserverProxy(observer, this);
                    m_observers.mapProxyToObserved(op, this);
                    if (m_state == 33)
                    {
                        deliverEvents(createEventSet(110, 31, 135, 110, 12), op);
                    }
                }
            }
        }
        /// <summary>
        /// Null when no observers are registered; otherwise one entry for each proxy in the map.
        /// </summary>
        public CallObserver[] getObservers()
        {
            if (m_provider.jtapiDebugTraceEnabled())
                m_provider.traceRequest("[" + this + "]" + "Request: getObservers");
            CallObserver[] callobservers = null;
            lock (m_observers)
            {
                if (!m_observers.isEmpty())
                {
                    ArrayList v = new ArrayList();
                    Enumeration i = m_observers.keys();
                    while (i.hasMoreElements())
                    {
                        v.addElement(((ObserverProxy)i.nextElement()).getObserver());
                    }
                    callobservers = new CallObserver[v.size()];
                    v.copyInto(callobservers);
                }
            }
            return callobservers;
        }
        /// <summary>
        /// Takes the provider's existing proxy for observer out of the map and asks the provider to
        /// detach it from this call. A null observer or an unknown one is ignored.
        /// </summary>
        public void removeObserver(CallObserver observer)
        {
            if (m_provider.jtapiDebugTraceEnabled())
                m_provider.traceRequest("[" + this + "]" + "Request: removeObserver()");
            if (observer != null && m_observers.containsObserver(observer))
            {
                ObserverProxy op = m_provider.getExistingObserverProxy(observer);
                m_observers.removeProxy(op);
                m_provider.removeCallObserverProxy(observer, (object)this);
            }
        }
        public CallCapabilities getCallCapabilities(Terminal terminal, Address address)
        {
            return getCapabilities(terminal, address);
        }
        internal void setLastRedirectedAddress(Address addr, bool addressPI, bool displayNamePI)
        {
            m_lastRedirectedAddress = addr;
            isLastRedirectingAddressPI = addressPI;
            isLastRedirectingDisplayNamePI = displayNamePI;
        }
        internal void setCallingTerminal(Terminal terimpl)
        {
            m_callingTerminal = terimpl;
        }
        internal void setCurrentCallingAddress(Address addr, bool addressPI, bool displayNamePI)
        {
            m_currentCallingAddress = addr;
            isCurrentCallingAddressPI = addressPI;
            isCurrentCallingDisplayNamePI = displayNamePI;
        }
        internal void setCurrentCallingDisplayName(string s)
        {
            m_currentCallingDisplayName = s;
        }
        internal void setCurrentCalledAddress(Address addr, bool addressPI, bool displayNamePI)
        {
            m_currentCalledAddress = addr;
            isCurrentCalledAddressPI = addressPI;
            isCurrentCalledDisplayNamePI = displayNamePI;
        }
        internal void setCurrentCalledDisplayName(string s)
        {
            m_currentCalledDisplayName = s;
        }
        internal void setModifiedCallingAddress(Address addr)
        {
            m_modifiedCallingAddress = addr;
        }
        internal void setModifiedCalledAddress(Address addr)
        {
            m_modifiedCalledAddress = addr;
        }
        internal void setConsultingTerminalConnection(TerminalConnection termconimpl)
        {
            m_consultingTerminalConnection = termconimpl;
        }
        internal void setGlobalizedCallingParty(string s)
        {
            m_globalizedCallingParty = s;
        }
        /// <summary>
        /// Returns the same field as getConsultingTerminalConnection.
        /// </summary>
        internal TerminalConnection getConsultingTerminalConnectionImpl()
        {
            return m_consultingTerminalConnection;
        }
        public TerminalConnection getConsultingTerminalConnection()
        {
            return m_consultingTerminalConnection;
        }
        public Terminal getCallingTerminal()
        {
            return m_callingTerminal;
        }
        public Terminal getCurrentCallingTerminal()
        {
            return m_currentCallingTerminal;
        }
        public Terminal getCurrentCalledTerminal()
        {
            return m_currentCalledTerminal;
        }
        public Address getLastRedirectedAddress()
        {
            return m_lastRedirectedAddress;
        }
        public Address getCurrentCallingAddress()
        {
            return m_currentCallingAddress;
        }
        public Address getCurrentCalledAddress()
        {
            return m_currentCalledAddress;
        }
        public Address getModifiedCallingAddress()
        {
            return m_modifiedCallingAddress;
        }
        public Address getModifiedCalledAddress()
        {
            return m_modifiedCalledAddress;
        }
        public int getCallSecurityStatus()
        {
            return m_CallSecurityStatus;
        }
        public string getCurrentCalledPartyDisplayName()
        {

            return m_currentCalledDisplayName;
        }
        public string getCurrentCallingPartyDisplayName()
        {
            return m_currentCallingDisplayName;
        }
        /// <summary>
        /// Always throws; this call does not support adding a party by address string.
        /// </summary>
        public Connection addParty(string plainAddress)
        {
            throw new MethodNotSupportedExceptionImpl();
        }
        /// <summary>
        /// Returns the first connection on an intra-provider address that is in call-control state
        /// 88 (ESTABLISHED), or null when there is none.
        /// </summary>
        public Connection getConferenceConnection()
        {
            Connection[] conns = getConnections();
            if (conns != null)
            {
                for (int i = 0; i < conns.Length; i++)
                {
                    if ((conns[i].getAddress() is IntraProviderAddress) && (((CallControlConnection)conns[i]).getCallControlState() == 88))
                        return conns[i];
                }
            }
            return (null);
        }
        /// <summary>
        /// Disconnects every connection of the call. It is allowed only when IsConferenceActive()
        /// holds: the call is ACTIVE and some non-external connection is connected. A disconnect
        /// failure is traced and the loop goes on, so one failing connection does not stop the
        /// rest.
        /// </summary>
        public void drop()
        {
            if (m_provider.jtapiDebugTraceEnabled())
                m_provider.traceRequest("[" + this + "]" + "Request: drop()");
            m_provider.assertValidState();
            if (IsConferenceActive())
            {
                ArrayList vector = new ArrayList(getConnections());
                if (!vector.isEmpty())
                {
                    // A clear-wait is set up only when no internal connection is TALKING or HELD.
                    // It exists before the first disconnect, so a setState(34) during the loop
                    // still reaches it.
                    if (areExternalConnectionsActiveOrHeld())
                        m_conditionCallClear = new Condition();
                    else
                        m_conditionCallClear = null;
                    Iterator i = vector.elements();
                    while (i.hasMoreElements())
                    {
                        ConnectionImpl ct;
                        try
                        {
                            ct = (ConnectionImpl)i.nextElement();
                            ct.tryDisconnect();
                        }
                        catch (System.Exception e)
                        {
                            m_provider.errorTrace("Caught Exception e=" + e);
                        }
                    }
                    // Without a condition, the method returns right after the disconnects. With
                    // one, it waits up to the timeout for setState(34).
                    if (m_conditionCallClear != null)
                    {
                        m_conditionCallClear.waitTrue(m_postConditionTimeout);
                        if (!m_conditionCallClear.test())
                        {
                            m_provider.getExHandler().handle(this, new PlatformExceptionImpl("Could not meet post conditions of call.drop()"));
                        }
                    }
                }
            }
            else
            {
                m_provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 1, m_state, "Did not meet pre-conditions -- call must be ACTIVE and at least one TerminalConnection must be Active"));
            }
        }
        /// <summary>
        /// Takes address a on terminal t off hook in this IDLE call, using Connect with no
        /// destination and priority 1. A single connection signal is enough, and the first
        /// connection is returned. Type and line problems are reported as privilege violations and
        /// do not mark the call INVALID before the finally block.
        /// </summary>
        public Connection offHook(Address a, Terminal t)
        {
            if (m_provider.jtapiDebugTraceEnabled())
                m_provider.traceRequest("[" + this + "]" + "Request: offHook(" + a + ", " + t + ")");
            m_provider.assertValidState();
            if (!isCallIdle())
            {
                m_provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 1, m_state, "Did not meet pre-conditions -- call must be IDLE."));
            }
            if (!(t is TerminalImpl))
            {
                m_provider.getExHandler().handle(this, new PrivilegeViolationExceptionImpl(0, "Terminal " + t + " is not in the provider's domain."));
            }
            if (!(a is IntraProviderAddress))
            {
                m_provider.getExHandler().handle(this, new PrivilegeViolationExceptionImpl(0, "Address " + a + " is not in the provider's domain."));
            }
            IntraProviderAddress addr = (IntraProviderAddress)a;
            addr.assertInService();
            ICCNLine line = addr.getLine(t);
            if (line == null)
            {
                m_provider.getExHandler().handle(this, new PrivilegeViolationExceptionImpl(0, "Address " + a + " is not assigned to Terminal " + t + "."));
            }
            try
            {
                try
                {
                    m_conditionConnCreated = new CountedCondition();
                    line.Connect(m_globalCallID, line.getName(), null, null, "", 0, 1);
                }
                catch (System.Exception e)
                {
                    if (e is CCNException)
                    {
                        int hresult = ((CCNException)e).getHResult();
                        switch (hresult)
                        {
                            case -1932787707:
                            case -1932787706:
                                m_provider.getExHandler().handle(this, new PrivilegeViolationExceptionImpl(0, JTAPIDecoder.getErrorDescription(hresult), hresult));
                                goto case -1932787705;
                            case -1932787705:
                                m_provider.getExHandler().handle(this, new ResourceUnavailableExceptionImpl(1, JTAPIDecoder.getErrorDescription(hresult), hresult));
                                goto case -1932787703;
                            case -1932787703:
                            case -1932787643:
                            case -1932787453:
                            case -1932787450:
                                m_provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 1, getState(), JTAPIDecoder.getErrorDescription(hresult), hresult));
                                goto default;
                            default:
                                m_provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hresult), hresult));
                                break;
                        }
                    }
                    else
                    {
                        m_provider.getExHandler().handle(this, new PlatformExceptionImpl("Exception other than CCNException: " + e));
                    }
                }

                m_conditionConnCreated.waitForCount(1, m_postConditionTimeout);
                if (m_conditionConnCreated.test() < 1)
                {
                    m_provider.getExHandler().handle(this, new PlatformExceptionImpl("Could not meet post conditions of offHook()"));
                }
                Connection[] conn = getConnections();
                if (conn != null)
                {
                    Connection connection = conn[0];
                    return connection;
                }
            }
            finally
            {
                m_conditionConnCreated = null;
                if (getState() == 32)
                    setState(34);
            }
            return null;
        }
        /// <summary>
        /// Joins this call with every call in delegateCallArray. The controller is chosen against
        /// the first other call, and each other call must then have a TALKING or HELD terminal
        /// connection on the same terminal. Example: with two other calls where only the second
        /// lacks a match, k becomes 1 and a PlatformException is reported instead of a join.
        /// </summary>
        public void conference(Call[] delegateCallArray)
        {
            m_provider.assertValidState();
            if (m_provider.jtapiDebugTraceEnabled())
                m_provider.jtapiDebugTrace("[" + this + "]" + "Request: conference(" + "otherCalls" + ")");
            try
            {
                TerminalConnectionImpl confctr = null;
                // An empty array leaves confctr null, which leads to the controller-not-found
                // report.
                if (delegateCallArray.Length > 0)
                    confctr = findConferenceController(delegateCallArray[0]);
                TerminalConnectionImpl[] tc = new TerminalConnectionImpl[delegateCallArray.Length];
                for (int j = 0; j < tc.Length; j++)
                {
                    tc[j] = findMatchingController(confctr, delegateCallArray[j]);
                }
                int k = 0;
                for (int i1 = 0; i1 < tc.Length; i1++)
                    if (tc[i1] == null)
                    {
                        k = 1;
                        break;
                    }

                if (confctr != null && k == 0)
                {
                    if (m_provider.jtapiDebugTraceEnabled())
                    {
                        m_provider.jtapiDebugTrace("[" + m_CallIDImpl + "]" + "conference(otherCalls): conference controller 1: " + confctr);
                        for (int l1 = 0; l1 < tc.Length; l1++)
                            m_provider.jtapiDebugTrace(", conference controller" + l1 + ": " + tc[l1]);
                    }
                    if (areCallsConferenceable(delegateCallArray))
                    {
                        if (m_provider.jtapiDebugTraceEnabled())
                            m_provider.jtapiDebugTrace("[" + this + "]" + "Request: conference (" + delegateCallArray + ")");
                        ICCNCall ccncall = confctr.getActiveCallLeg();
                        ICCNCall[] ccncalls = new ICCNCall[tc.Length];
                        for (int j1 = 0; j1 < tc.Length; j1++)
                            ccncalls[j1] = tc[j1].getActiveCallLeg();

                        try
                        {
                            // The completion wait is set up only when no call involved has hunt
                            // connections; otherwise the join is not awaited.
                            int huntFound = 0;
                            for (int h = 0; h < delegateCallArray.Length; h++)
                            {
                                CalranexHuntConnectionImpl[] callHuntConnArray = ((CallImpl)(delegateCallArray[h])).getHuntConnections();
                                if (callHuntConnArray != null && callHuntConnArray.Length > 0)
                                    huntFound = 1;
                            }
                            CalranexHuntConnectionImpl[] huntArray = getHuntConnections();
                            if (huntArray != null && huntArray.Length > 0)
                                huntFound = 1;
                            if (huntFound == 0)
                                m_conditionConferenceDone = new Condition();
                            if (m_provider.jtapiImplDebugTraceEnabled())
                                m_provider.jtapiImplDebugTrace("[" + m_CallIDImpl + "]" + "calling call.join().");
                            // The controller's call leg joins the other calls' legs in a single
                            // request.
                            ccncall.Join(ccncalls);
                        }
                        catch (System.Exception e)
                        {
                            if (e is CCNException)
                            {
                                int hresult = ((CCNException)e).getHResult();
                                switch (hresult)
                                {
                                    case -1932787707:
                                    case -1932787706:
                                    case -1932787705:
                                        m_provider.getExHandler().handle(this, new ResourceUnavailableExceptionImpl(1, JTAPIDecoder.getErrorDescription(hresult), hresult));
                                        goto case -1932787639;
                                    case -1932787639:
                                        m_provider.getExHandler().handle(this, new ResourceUnavailableExceptionImpl(-1932787639, "Conference resource is not available. ", hresult));
                                        goto case -1932787642;
                                    case -1932787642:
                                        m_provider.getExHandler().handle(this, new ResourceUnavailableExceptionImpl(-1932787642, JTAPIDecoder.getErrorDescription(hresult), hresult));
                                        goto case -1932787708;
                                    case -1932787708:
                                    case -1932787703:
                                    case -1932787555:
                                    case -1932787450:
                                        m_provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 1, getState(), JTAPIDecoder.getErrorDescription(hresult), hresult));
                                        goto default;
                                    case -1932787467:
                                    default:
                                        m_provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hresult), hresult));
                                        break;
                                }
                            }
                            else
                            {
                                m_provider.getExHandler().handle(this, new PlatformExceptionImpl("Exception other than CCNException: " + e));
                            }
                        }

                        if (m_conditionConferenceDone != null)
                        {
                            m_conditionConferenceDone.waitTrue(m_postConditionTimeout);
                            // A cause of 207 after a failed wait is not reported as a failure.
                            if (!m_conditionConferenceDone.test() && m_conditionConferenceDone.getCause() != 207)
                            {
                                m_provider.getExHandler().handle(this, new PlatformExceptionImpl("Could not meet post conditions of call.conference()"));
                            }
                        }
                    }
                    else
                    {
                        m_provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 1, m_state, "Did not meet pre-conditions."));
                    }
                }
                else
                {
                    m_provider.getExHandler().handle(this, new PlatformExceptionImpl("Conference controller is not set and could not find a suitable TerminalConnection."));
                }
            }
            finally
            {
                // Whatever the outcome, the controllers on every call and the conference-consult
                // flag are cleared, so a new conference must choose its controllers again.
                m_conditionConferenceDone = null;
                m_conferenceController = null;
                for (int i = 0; i < delegateCallArray.Length; i++)
                    ((CallImpl)(delegateCallArray[i])).m_conferenceController = null;
                isPCConferenceCall = false;
            }
        }
        /// <summary>
        /// Two-call form of conference. The controller comes from findConferenceController and the
        /// partner from findMatchingController, canConference checks the state rules, and then the
        /// first leg joins the second.
        /// </summary>
        public void conference(Call c)
        {
            m_provider.assertValidState();
            if (m_provider.jtapiDebugTraceEnabled())
                m_provider.traceRequest("[" + this + "]" + "Request: conference(" + c + ")");
            try
            {
                TerminalConnectionImpl firstctlr = findConferenceController(c);
                TerminalConnectionImpl secondctlr = findMatchingController(firstctlr, c);
                if (firstctlr != null && secondctlr != null)
                {
                    if (m_provider.jtapiDebugTraceEnabled())
                        m_provider.jtapiDebugTrace("[" + m_CallIDImpl + "]" + "conference(): conference controller 1: " + firstctlr + ", conference controller 2: " + secondctlr);
                    if (canConference(c, firstctlr, secondctlr, true))
                    {
                        if (m_provider.jtapiDebugTraceEnabled())
                            m_provider.jtapiDebugTrace("[" + this + "]" + "conference (" + c + "," + firstctlr + "," + secondctlr + ")");
                        ICCNCall firstcall = firstctlr.getActiveCallLeg();
                        ICCNCall secondcall = secondctlr.getActiveCallLeg();

                        try
                        {
                            CalranexHuntConnectionImpl[] callHuntConnArray = ((CallImpl)c).getHuntConnections();
                            CalranexHuntConnectionImpl[] huntArray = getHuntConnections();
                            // Waits only when neither call has hunt connections.
                            if (callHuntConnArray == null && huntArray == null)
                                m_conditionConferenceDone = new Condition();
                            if (m_provider.jtapiImplDebugTraceEnabled())
                                m_provider.jtapiImplDebugTrace("[" + firstcall + "]" + "calling call.join(" + secondcall + ").");
                            ICCNCall[] ccncalls = new ICCNCall[1];
                            ccncalls[0] = secondcall;
                            firstcall.Join(ccncalls);
                        }
                        catch (System.Exception e)
                        {
                            if (e is CCNException)
                            {
                                int hresult = ((CCNException)e).getHResult();
                                switch (hresult)
                                {
                                    case -1932787707:
                                    case -1932787706:
                                    case -1932787705:
                                        m_provider.getExHandler().handle(this, new ResourceUnavailableExceptionImpl(1, JTAPIDecoder.getErrorDescription(hresult), hresult));
                                        goto case -1932787639;
                                    case -1932787639:
                                        m_provider.getExHandler().handle(this, new ResourceUnavailableExceptionImpl(-1932787639, JTAPIDecoder.getErrorDescription(hresult), hresult));
                                        goto case -1932787642;
                                    case -1932787642:
                                        m_provider.getExHandler().handle(this, new ResourceUnavailableExceptionImpl(-1932787642, JTAPIDecoder.getErrorDescription(hresult), hresult));
                                        goto case -1932787708;
                                    case -1932787708:
                                    case -1932787703:
                                    case -1932787555:
                                    case -1932787450:
                                        m_provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 1, getState(), JTAPIDecoder.getErrorDescription(hresult), hresult));
                                        goto default;
                                    case -1932787467:
                                    default:
                                        m_provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hresult), hresult));
                                        break;
                                }
                            }
                            else
                            {
                                m_provider.getExHandler().handle(this, new PlatformExceptionImpl("Exception other than CCNException: " + e));
                            }
                        }

                        if (m_conditionConferenceDone != null)
                        {
                            m_conditionConferenceDone.waitTrue(m_postConditionTimeout);
                            if (!m_conditionConferenceDone.test() && m_conditionConferenceDone.getCause() != 207)
                                m_provider.getExHandler().handle(this, new PlatformExceptionImpl("Could not meet post conditions of call.conference()"));
                        }
                    }
                    else
                    {
                        if (m_provider.jtapiDebugTraceEnabled())
                            m_provider.jtapiDebugTrace("[" + this + "]" + "conference (" + c + "," + firstctlr + "," + secondctlr + ")");
                        m_provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 1, m_state, "Did not meet pre-conditions."));
                    }
                }
                else
                {
                    if (m_provider.jtapiDebugTraceEnabled())
                        m_provider.jtapiDebugTrace("[" + m_CallIDImpl + "]" + "conference(): conference controller 1: " + firstctlr + ", conference controller 2: " + secondctlr);
                    m_provider.getExHandler().handle(this, new PlatformExceptionImpl("Conference controller is not set and could not find a suitable TerminalConnection."));
                }
            }
            finally
            {
                m_conditionConferenceDone = null;
                m_conferenceController = null;
                ((CallImpl)c).m_conferenceController = null;
                isPCConferenceCall = false;
            }
        }
        /// <summary>
        /// Transfers by connecting this call's controller leg directly to the other call's
        /// controller leg. Both controllers must be on the same terminal and pass canTransfer. The
        /// completion wait is set up only when neither call has hunt connections.
        /// </summary>
        public void transfer(Call c)
        {
            if (m_provider.jtapiDebugTraceEnabled())
                m_provider.traceRequest("[" + this + "]" + "Request: transfer (" + c + ")");
            m_provider.assertValidState();
            try
            {
                TerminalConnectionImpl firstctlr = findTransferController(c);
                TerminalConnectionImpl secondctlr = findMatchingTransferController(firstctlr, c);
                if (firstctlr != null && secondctlr != null)
                {
                    if (canTransfer(c, firstctlr, secondctlr))
                    {
                        if (m_provider.jtapiDebugTraceEnabled())
                            m_provider.jtapiDebugTrace("[" + this + "]" + "transfer (" + c + "," + firstctlr + "," + secondctlr + ")");
                        ICCNCall firstcall = firstctlr.getActiveCallLeg();
                        ICCNCall secondcall = secondctlr.getActiveCallLeg();
                        CalranexHuntConnectionImpl[] callHuntConnArray = ((CallImpl)c).getHuntConnections();
                        CalranexHuntConnectionImpl[] huntArray = getHuntConnections();
                        if (callHuntConnArray == null && huntArray == null)
                            m_conditionTransferDone = new Condition();
                        try
                        {
                            if (m_provider.jtapiImplDebugTraceEnabled())
                                m_provider.jtapiImplDebugTrace("[" + firstcall + "]" + "calling Call.DirectTransfer(otherCCNCall).");
                            firstcall.DirectTransfer(secondcall);
                        }
                        catch (System.Exception e)
                        {
                            // An InvalidStateExceptionImpl raised by the call leg is passed to the
                            // handler unchanged.
                            if (e is InvalidStateExceptionImpl)
                            {
                                m_provider.getExHandler().handle(this, (InvalidStateExceptionImpl)e);
                            }
                            else if (e is CCNException)
                            {
                                int hresult = ((CCNException)e).getHResult();
                                switch (hresult)
                                {
                                    case -1932787707:
                                    case -1932787706:
                                        m_provider.getExHandler().handle(this, new InvalidPartyExceptionImpl(0, JTAPIDecoder.getErrorDescription(hresult), hresult));
                                        goto case -1932787705;
                                    case -1932787705:
                                        m_provider.getExHandler().handle(this, new ResourceUnavailableExceptionImpl(1, JTAPIDecoder.getErrorDescription(hresult), hresult));
                                        goto case -1932787703;
                                    case -1932787703:
                                    case -1932787453:
                                    case -1932787450:
                                        m_provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 1, getState(), JTAPIDecoder.getErrorDescription(hresult), hresult));
                                        goto case -1932787701;
                                    case -1932787701:
                                        m_provider.getExHandler().handle(this, new InvalidPartyExceptionImpl(1, JTAPIDecoder.getErrorDescription(hresult), hresult));
                                        goto default;
                                    case -1932787699:
                                    case -1932787698:
                                    case -1932787465:
                                    default:
                                        m_provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hresult), hresult));
                                        break;
                                }
                            }
                            else
                            {
                                m_provider.getExHandler().handle(this, new PlatformExceptionImpl("Exception other than CCNException: " + e));
                            }
                        }

                        if (m_conditionTransferDone != null)
                        {
                            m_conditionTransferDone.waitTrue(m_postConditionTimeout);
                        }
                        // A null condition means no wait was set up, so nothing is reported.
                        if (m_conditionTransferDone != null && (!m_conditionTransferDone.test()))
                            m_provider.getExHandler().handle(this, new PlatformExceptionImpl("Could not meet post conditions of call.transfer()"));
                    }
                    else
                    {
                        if (m_provider.jtapiDebugTraceEnabled())
                            m_provider.jtapiDebugTrace("[" + this + "]" + "transfer (" + c + "," + firstctlr + "," + secondctlr + ")");
                        // When the check fails, controllers on different terminals are reported as
                        // no suitable controller, and controllers on the same terminal as a state
                        // error.
                        if (!java.lang.Object.instancehelper_equals((object)firstctlr.getTerminal(), (object)secondctlr.getTerminal()))
                            m_provider.getExHandler().handle(this, new PlatformExceptionImpl("Transfer controller is not set and could not find a suitable TerminalConnection."));
                        else
                            m_provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 1, m_state, "Did not meet pre-conditions."));
                    }
                }
                else
                {
                    if (m_provider.jtapiDebugTraceEnabled())
                        m_provider.jtapiDebugTrace("[" + m_CallIDImpl + "]" + "transfer(): transfer controller 1: " + firstctlr + ", transfer controller 2: " + secondctlr);
                    m_provider.getExHandler().handle(this, new PlatformExceptionImpl("Transfer controller is not set and could not find a suitable TerminalConnection."));
                }
            }
            finally
            {
                m_conditionTransferDone = null;
                // The controllers of both calls and isPCTransferCall are reset whatever happened.
                m_transferController = null;
                ((CallImpl)c).m_transferController = null;
                isPCTransferCall = false;
            }
        }
        /// <summary>
        /// Blind transfer of this call to destAddr: the controller's connection is redirected.
        /// Success means the controller's terminal connection dropped within the timeout, which is
        /// signalled through tcDroppedSemaphore; the redirect's result is then returned.
        /// </summary>
        public Connection transfer(string destAddr)
        {
            if (m_provider.jtapiDebugTraceEnabled())
                m_provider.traceRequest("[" + this + "]" + "Request: transfer (" + destAddr + ")");
            m_provider.assertValidState();
            if (destAddr == null || java.lang.String.instancehelper_length(destAddr) == 0)
                m_provider.getExHandler().handle(this, new InvalidPartyExceptionImpl(1, "Destination must be a valid telephone number."));
            TerminalConnectionImpl transferCtlr;
            if (m_transferController != null)
                transferCtlr = (TerminalConnectionImpl)m_transferController;
            else
                transferCtlr = (TerminalConnectionImpl)getBlindTransferController();
            try
            {
                if (canBlindTransfer(transferCtlr))
                {
                    if (m_provider.jtapiDebugTraceEnabled())
                        m_provider.jtapiDebugTrace("[" + m_CallIDImpl + "]" + "transfer(): transfer controller: " + transferCtlr);
                    // Created before redirect(), so a drop of the controller's terminal
                    // connection during the redirect is not missed.
                    transferCtlr.tcDroppedSemaphore = new Condition();
                    transferCtlr.connection.setRequestController(transferCtlr);
                    Connection redirect = transferCtlr.connection.redirect(destAddr, false, 2, 1, 1, destAddr);
                    transferCtlr.tcDroppedSemaphore.waitTrue(m_postConditionTimeout);
                    if (transferCtlr.tcDroppedSemaphore.test())
                    {
                        return redirect;
                    }
                    m_provider.getExHandler().handle(this, new PlatformExceptionImpl("Could not meet post conditions of transfer(address)"));
                }
                else
                {
                    // A null controller is reported with TerminalConnection.UNKNOWN as its state.
                    m_provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 5, transferCtlr != null ? transferCtlr.getState() : TerminalConnection.UNKNOWN, "Terminal connection is not in correct state."));
                }
            }
            finally
            {
                // Clears the semaphore so that a later drop signals nothing, and forgets the
                // explicit controller.
                if (transferCtlr != null)
                    transferCtlr.tcDroppedSemaphore = null;
                m_transferController = null;
            }
            return null;
        }
        /// <summary>
        /// Same flow as transfer(destAddr), except that the redirect also carries fac_code and
        /// cmc_code.
        /// </summary>
        public Connection transfer(string routeAddr, string fac_code, string cmc_code)
        {
            if (m_provider.jtapiDebugTraceEnabled())
                m_provider.traceRequest("[" + this + "]" + "Request: transfer (" + routeAddr + "facCode, cmcCode )");
            m_provider.assertValidState();
            if (routeAddr == null || java.lang.String.instancehelper_length(routeAddr) == 0)
                m_provider.getExHandler().handle(this, new InvalidPartyExceptionImpl(1, "Destination must be a valid telephone number."));
            TerminalConnectionImpl transferCtlr;
            if (m_transferController != null)
                transferCtlr = (TerminalConnectionImpl)m_transferController;
            else
                transferCtlr = (TerminalConnectionImpl)getBlindTransferController();
            try
            {
                if (canBlindTransfer(transferCtlr))
                {
                    if (m_provider.jtapiDebugTraceEnabled())
                        m_provider.jtapiDebugTrace("[" + m_CallIDImpl + "]" + "transfer(): transfer controller: " + transferCtlr);
                    transferCtlr.tcDroppedSemaphore = new Condition();
                    transferCtlr.connection.setRequestController(transferCtlr);
                    Connection redirect = transferCtlr.connection.redirect(routeAddr, false, 2, 1, 1, routeAddr, (string)null, 0, fac_code, cmc_code, 1, (byte[])null);
                    transferCtlr.tcDroppedSemaphore.waitTrue(m_postConditionTimeout);
                    if (transferCtlr.tcDroppedSemaphore.test())
                    {
                        return redirect;
                    }
                    m_provider.getExHandler().handle(this, new PlatformExceptionImpl("Could not meet post conditions of transfer(address)"));
                }
                else
                {
                    m_provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 5, transferCtlr != null ? transferCtlr.getState() : TerminalConnection.UNKNOWN, "Terminal connection is not in correct state."));
                }
            }
            finally
            {
                if (transferCtlr != null)
                    transferCtlr.tcDroppedSemaphore = null;
                m_transferController = null;
            }
            return null;
        }
        /// <summary>
        /// Checks tc and then stores it as the conference controller. tc must belong to this call,
        /// the call must be ACTIVE, and tc must not be PASSIVE (66) or DROPPED (68). The next
        /// conference request uses the value and then clears it.
        /// </summary>
        public void setConferenceController(TerminalConnection tc)
        {
            if (m_provider.jtapiDebugTraceEnabled())
                m_provider.traceRequest("[" + this + "]" + "Request: setConferenceController (" + tc + ")");
            m_provider.assertValidState();
            if (tc == null || !java.lang.Object.instancehelper_equals((object)tc.getConnection().getCall(), (object)this))
                m_provider.getExHandler().handle(this, new InvalidArgumentExceptionImpl("The TerminalConnection provided is not associated with this Call."));
            if (m_state != 33)
            {
                m_provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 1, m_state, "Call is not in the ACTIVE state."));
            }
            if (tc != null)
            {
                if (tc.getState() == 66)
                    m_provider.getExHandler().handle(this, new InvalidStateExceptionImpl(tc, 5, tc.getState(), "TerminalConnection state is PASSIVE."));
                if (tc.getState() == 68)
                    m_provider.getExHandler().handle(this, new InvalidStateExceptionImpl(tc, 5, tc.getState(), "TerminalConnection state is DROPPED."));
            }
            m_conferenceController = tc;
        }
        /// <summary>
        /// Same checks as setConferenceController, except that a tc whose connection has no call
        /// passes the association test.
        /// </summary>
        public void setTransferController(TerminalConnection tc)
        {
            if (m_provider.jtapiDebugTraceEnabled())
                m_provider.traceRequest("[" + this + "]" + "Request: setTransferController (" + tc + ")");
            m_provider.assertValidState();
            if (tc == null || (tc.getConnection().getCall() != null && !java.lang.Object.instancehelper_equals((object)tc.getConnection().getCall(), (object)this)))
                m_provider.getExHandler().handle(this, new InvalidArgumentExceptionImpl("The TerminalConnection provided is not associated with this Call."));
            if (m_state != 33)
            {
                m_provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 1, m_state, "Call is not in the ACTIVE state."));
            }
            if (tc != null)
            {
                if (tc.getState() == 66)
                    m_provider.getExHandler().handle(this, new InvalidStateExceptionImpl(tc, 5, tc.getState(), "TerminalConnection state is PASSIVE."));
                if (tc.getState() == 68)
                    m_provider.getExHandler().handle(this, new InvalidStateExceptionImpl(tc, 5, tc.getState(), "TerminalConnection state is DROPPED."));
            }
            m_transferController = tc;
        }
        /// <summary>
        /// Turns conference on or off for the next consult, and sets the transfer flag to the
        /// opposite. Example: true gives isConferenceEnabled true and isTransferEnabled false.
        /// canSetConferenceEnable requires the call to be IDLE.
        /// </summary>
        public void setConferenceEnable(bool flag)
        {
            int i = flag ? 1 : 0;
            if (m_provider.jtapiDebugTraceEnabled())
                m_provider.traceRequest("[" + this + "]" + "Request: setConferenceEnable(" + (i == 1) + ")");
            if (canSetConferenceEnable())
            {
                isConferenceEnabled = i == 1 ? true : false;
                // i is 0 or 1, so this expression is true only when i is 0.
                isTransferEnabled = (i != 0 ? 0 : 1) == 1 ? true : false;
            }

        }
        public bool getConferenceEnable()
        {
            return isConferenceEnabled;
        }
        /// <summary>
        /// Mirror of setConferenceEnable with its own IDLE check: true enables transfer and
        /// disables conference.
        /// </summary>
        public void setTransferEnable(bool flag)
        {
            int i = flag ? 1 : 0;
            if (m_provider.jtapiDebugTraceEnabled())
                m_provider.traceRequest("[" + this + "]" + "Request: setTransferEnable(" + (i == 1) + ")");
            m_provider.assertValidState();
            if (m_state != 32)
            {
                m_provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 1, m_state, "Unable to set transferEnable"));
            }
            isTransferEnabled = i == 1 ? true : false;
            isConferenceEnabled = (i != 0 ? 0 : 1) == 1 ? true : false;
        }
        public bool getTransferEnable()
        {
            return isTransferEnabled;
        }
        /// <summary>
        /// Consult with RTP parameters turned off.
        /// </summary>
        public Connection[] consult(TerminalConnection termconn, string destAddr)
        {
            return consult(termconn, destAddr, false, null);
        }
        /// <summary>
        /// Consult with RTP parameters turned on; consult then checks for a media terminal and a
        /// non-null rtp.
        /// </summary>
        public Connection[] consult(TerminalConnection termconn, string destAddr, CalranexRTPParams rtp)
        {
            return consult(termconn, destAddr, true, rtp);
        }
        /// <summary>
        /// Non-null only while a consult request is running.
        /// </summary>
        internal TerminalConnection getXferInitTerminalConnection()
        {
            return m_xferInitTerminalConnection;
        }
        /// <summary>
        /// Consult without a destination: it sets up the transfer or conference leg with no number.
        /// The consult address is checked right after setup rather than only on a shortfall. It
        /// then waits for a single signal and returns the first connection.
        /// </summary>
        public Connection consult(TerminalConnection termConn)
        {
            if (m_provider.jtapiDebugTraceEnabled())
                m_provider.traceRequest("[" + this + "]" + "Request: consult (" + termConn + ")");
            m_provider.assertValidState();
            if (termConn != null && termConn.getState() == 66)
                m_provider.getExHandler().handle(this, new InvalidStateExceptionImpl(termConn, 5, termConn.getState(), "TerminalConnection state is PASSIVE."));
            if (termConn == null)
                m_provider.getExHandler().handle(this, new InvalidArgumentExceptionImpl("A valid TerminalConnection must be provided."));
            CCNConsultLine consultline = null;
            try
            {
                if (canConsult(termConn))
                {
                    m_conditionConnCreated = new CountedCondition();
                    try
                    {
                        ICCNCall ccncall = ((TerminalConnectionImpl)termConn).getActiveCallLeg();
                        if (isTransferEnabled)
                        {
                            isPCTransferCall = true;
                            isPCConferenceCall = false;
                            m_xferInitTerminalConnection = termConn;
                            consultline = ccncall.SetupTransfer(m_globalCallID, null, null, null, false);
                        }
                        else if (isConferenceEnabled)
                        {
                            isPCTransferCall = false;
                            isPCConferenceCall = true;
                            m_xferInitTerminalConnection = termConn;
                            consultline = ccncall.SetupConference(m_globalCallID, null, null, null);
                        }
                    }
                    catch (System.Exception e)
                    {
                        if (e is CCNException)
                        {
                            int hresult = ((CCNException)e).getHResult();
                            switch (hresult)
                            {
                                case -1932787705:
                                    m_provider.getExHandler().handle(this, new ResourceUnavailableExceptionImpl(1, JTAPIDecoder.getErrorDescription(hresult), hresult));
                                    goto case -1932787703;
                                case -1932787703:
                                case -1932787453:
                                case -1932787450:
                                    m_provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 1, getState(), JTAPIDecoder.getErrorDescription(hresult), hresult));
                                    goto default;
                                case -1932787640:
                                default:
                                    m_provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hresult), hresult));
                                    break;
                            }
                        }
                        else
                        {
                            m_provider.getExHandler().handle(this, new PlatformExceptionImpl("Exception other than CCNException: " + e));
                        }
                    }

                    AddressImpl addrimpl = findConsultAddress(termConn, consultline);
                    if (addrimpl == null || (addrimpl != null && !addrimpl.isPartyInfoUpdatable()))
                        m_provider.getExHandler().handle(this, new PlatformExceptionImpl("No call observer on " + consultline.getConsultLineDN() + ":" + consultline.getConsultLinePartition(), -1932787685));
                    m_conditionConnCreated.waitForCount(1, m_postConditionTimeout);
                    if (m_conditionConnCreated.test() < 1)
                    {
                        m_provider.getExHandler().handle(this, new PlatformExceptionImpl("Could not meet post conditions of call.consult()"));
                    }
                    Connection connection = getConnections()[0];
                    return connection;
                }
                m_provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 1, m_state, "Did not meet pre-conditions -- call must be IDLE and terminal connection must be TALKING."));
            }
            finally
            {
                m_conditionConnCreated = null;
                m_xferInitTerminalConnection = null;
                if (getState() == 32)
                    setState(34);
            }
            return null;
        }
        /// <summary>
        /// Transfer-only consult that passes true as the last SetupTransfer argument; with transfer
        /// disabled it reports a PlatformException. It waits once for two signals, with no reset
        /// loop.
        /// </summary>
        public Connection[] consultWithoutMedia(TerminalConnection termConn, string destAddr)
        {
            if (m_provider.jtapiDebugTraceEnabled())
                m_provider.traceRequest("[" + this + "]" + "Request: consultWithoutMedia (" + termConn + ", " + destAddr + ")");
            m_provider.assertValidState();
            if (termConn != null && termConn.getState() == 66)
                m_provider.getExHandler().handle(this, new InvalidStateExceptionImpl(termConn, 5, termConn.getState(), "TerminalConnection state is PASSIVE."));
            if (termConn == null)
                m_provider.getExHandler().handle(this, new InvalidArgumentExceptionImpl("A valid TerminalConnection must be provided."));
            if (destAddr == null || java.lang.String.instancehelper_length(destAddr) == 0)
                m_provider.getExHandler().handle(this, new InvalidPartyExceptionImpl(1, "Destination must be a valid telephone number."));
            int test = 2;
            CCNConsultLine consultline = null;
            try
            {
                if (canConsult(termConn))
                {
                    m_conditionConnCreated = new CountedCondition();
                    try
                    {
                        ICCNCall ccncall = ((TerminalConnectionImpl)termConn).getActiveCallLeg();
                        if (isTransferEnabled)
                        {
                            isPCTransferCall = true;
                            isPCConferenceCall = false;
                            m_xferInitTerminalConnection = termConn;
                            consultline = ccncall.SetupTransfer(m_globalCallID, null, destAddr, null, true);
                        }
                        else
                        {
                            m_provider.getExHandler().handle(this, new PlatformExceptionImpl("This method is valid for only transfer operations, conference is not supported "));
                        }
                    }
                    catch (System.Exception e)
                    {
                        if (e is CCNException)
                        {
                            int hresult = ((CCNException)e).getHResult();
                            switch (hresult)
                            {
                                case -1932787707:
                                case -1932787706:
                                    m_provider.getExHandler().handle(this, new InvalidPartyExceptionImpl(0, JTAPIDecoder.getErrorDescription(hresult), hresult));
                                    goto case -1932787705;
                                case -1932787705:
                                    m_provider.getExHandler().handle(this, new ResourceUnavailableExceptionImpl(1, JTAPIDecoder.getErrorDescription(hresult), hresult));
                                    goto case -1932787703;
                                case -1932787703:
                                case -1932787453:
                                case -1932787450:
                                    m_provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 1, getState(), JTAPIDecoder.getErrorDescription(hresult), hresult));
                                    goto default;
                                default:
                                    m_provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hresult), hresult));
                                    break;
                            }
                        }
                        else
                        {
                            m_provider.getExHandler().handle(this, new PlatformExceptionImpl("Exception other than CCNException: " + e));
                        }
                    }

                    m_conditionConnCreated.waitForCount(test, m_postConditionTimeout);
                    if (m_conditionConnCreated.test() < test)
                    {
                        AddressImpl addrimpl = findConsultAddress(termConn, consultline);
                        if (addrimpl == null || (addrimpl != null && !addrimpl.isPartyInfoUpdatable()))
                            m_provider.getExHandler().handle(this, new PlatformExceptionImpl("No call observer on " + consultline.getConsultLineDN() + ":" + consultline.getConsultLinePartition(), -1932787685));
                        m_provider.getExHandler().handle(this, new PlatformExceptionImpl("Could not meet post conditions of call.consult()"));
                    }
                    Connection[] connections = getConnections();
                    return connections;
                }
                m_provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 1, m_state, "Did not meet pre-conditions -- call must be IDLE and terminal connection must be TALKING."));
            }
            finally
            {
                m_conditionConnCreated = null;
                m_xferInitTerminalConnection = null;
                if (getState() == 32)
                    setState(34);
            }
            return null;
        }

        public void setCallClearedDueToTransfer(bool flag)
        {
            // Goes through 0 and 1, so the stored value always equals flag.
            int i = flag ? 1 : 0;
            m_callClearedDueToTransfer = (i == 1) ? true : false;
        }
        public bool getCallClearedDueToTransfer()
        {
            return m_callClearedDueToTransfer;
        }

        /// <summary>
        /// Formats the provider, the global call ID as callID/callManagerID, and the given leg's
        /// ID. Example: call 5 on manager 1 with leg 7 gives the provider text followed by
        /// [GCID=(5/1),CID=7].
        /// </summary>
        public string toString(ICCNCall iccnc)
        {
            java.lang.StringBuffer stringbuffer = new java.lang.StringBuffer(36);
            stringbuffer.append((object)m_provider);
            stringbuffer.append(" [GCID=(");
            stringbuffer.append(m_globalCallID.callID);
            stringbuffer.append("/");
            stringbuffer.append(m_globalCallID.callManagerID);
            stringbuffer.append("),CID=");
            stringbuffer.append(iccnc.getCallID().callLegID);
            stringbuffer.append("]");
            return stringbuffer.ToString();
        }

        /// <summary>
        /// Example: provider ID P, manager 1, call 5 and state ACTIVE give (P)
        /// GCID=(1,5)-&gt;ACTIVE. The manager comes first here, the reverse of toString(ICCNCall).
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer stringbuffer = new java.lang.StringBuffer(36);
            stringbuffer.append("(" + m_providerID + ")");
            stringbuffer.append(" GCID=(");
            stringbuffer.append(m_globalCallID.callManagerID);
            stringbuffer.append(",");
            stringbuffer.append(m_globalCallID.callID);
            stringbuffer.append(")->");
            stringbuffer.append(getStateString());
            return stringbuffer.ToString();
        }

        /// <summary>
        /// Monitor variant that takes its target from a TALKING (98) terminal connection. It passes
        /// the leg's call ID, the leg's line name as the DN and the terminal's name in the
        /// partition position, then delegates to the full overload.
        /// </summary>
        public Connection[] startMonitor(Terminal t, Address a, TerminalConnection tc, int callActiveTimeSlice, int callIdleTimeSlice)
        {
            if (m_provider.jtapiDebugTraceEnabled())
                m_provider.traceRequest("[" + this + "]" + "Request: startMonitor (" + tc + ")");
            if (tc == null || !java.lang.Object.instancehelper_equals((object)tc.getTerminal().getProvider(), (object)m_provider))
            {
                m_provider.getExHandler().handle(this, new InvalidArgumentExceptionImpl("TermConn " + tc + " is not in the provider's domain."));
            }
            if (((CallControlTerminalConnection)tc).getCallControlState() != 98)
            {
                m_provider.getExHandler().handle(tc, new InvalidStateExceptionImpl(this, 5, tc.getState(), "Terminal connection is not in correct state.", -1932787470));
            }
            string s = ((TerminalConnectionImpl)tc).getActiveCallLeg().getLine().getName();
            string s1 = ((TerminalConnectionImpl)tc).getTerminal().getName();
            int i = ((TerminalConnectionImpl)tc).getActiveCallLeg().getCallID().callLegID;
            return startMonitor(t, a, i, s, s1, callActiveTimeSlice, callIdleTimeSlice);
        }
        /// <summary>
        /// The presentation-flag getters return the values last written by the matching address
        /// setters, or true from the constructor.
        /// </summary>
        public bool getCurrentCalledAddressPI()
        {
            return isCurrentCalledAddressPI;
        }
        public bool getCurrentCalledDisplayNamePI()
        {
            return isCurrentCalledDisplayNamePI;
        }
        public bool getCurrentCallingAddressPI()
        {
            return isCurrentCallingAddressPI;
        }
        public bool getCurrentCallingDisplayNamePI()
        {
            return isCurrentCallingDisplayNamePI;
        }
        public bool getLastRedirectingAddressPI()
        {
            return isLastRedirectingAddressPI;
        }

        public bool getCalledAddressPI()
        {
            return isCalledAddressPI;
        }
        public bool getCallingAddressPI()
        {
            return isCallingAddressPI;
        }
        public string getCurrentCallingPartyUnicodeDisplayName()
        {
            return m_currentCallingUnicodeDisplayName;
        }
        public string getCurrentCalledPartyUnicodeDisplayName()
        {

            return m_currentCalledUnicodeDisplayName;
        }
        public int getCurrentCalledPartyUnicodeDisplayNamelocale()
        {
            return m_currentCalledUnicodeLocale;
        }
        public int getCurrentCallingPartyUnicodeDisplayNamelocale()
        {
            return m_currentCallingUnicodeLocale;
        }
        public void setCurrentCallingPartyUnicodeDisplayName(string name)
        {
            m_currentCallingUnicodeDisplayName = name;
        }
        public void setCurrentCalledPartyUnicodeDisplayName(string name)
        {
            m_currentCalledUnicodeDisplayName = name;
        }
        public void setCurrentCalledPartyUnicodeDisplayNamelocale(int locale)
        {
            m_currentCalledUnicodeLocale = locale;
        }
        public void setCurrentCallingPartyUnicodeDisplayNamelocale(int locale)
        {
            m_currentCallingUnicodeLocale = locale;
        }

        public CalranexPartyInfo getCurrentCallingPartyInfo()
        {
            return curcallingPartyInfo;
        }
        public CalranexPartyInfo getCurrentCalledPartyInfo()
        {
            return curcalledPartyInfo;
        }
        public CalranexPartyInfo getLastRedirectingPartyInfo()
        {
            return lastRedirectingPartyInfo;
        }
        public void setCurrentCallingPartyInfo(CalranexPartyInfo cpi)
        {
            curcallingPartyInfo = cpi;
        }
        public void setCurrentCalledPartyInfo(CalranexPartyInfo cpi)
        {
            curcalledPartyInfo = cpi;
        }
        public void setLastRedirectingPartyInfo(CalranexPartyInfo cpi)
        {
            lastRedirectingPartyInfo = cpi;
        }

        public void setTempFeatureCallObject(bool val)
        {
            m_isTempFeatureCallObject = val;
        }
        public bool getTempFeatureCallObject()
        {
            return m_isTempFeatureCallObject;
        }
        /// <summary>
        /// Writes the same field as setLastRedirectingPartyInfo, and the getter below reads it, so
        /// the two names are interchangeable.
        /// </summary>
        public void setLastRedirectedPartyInfo(com.calranex.jtapi.extensions.CalranexPartyInfo cpi)
        {
            lastRedirectingPartyInfo = cpi;
        }
        public com.calranex.jtapi.extensions.CalranexPartyInfo getLastRedirectedPartyInfo()
        {
            return lastRedirectingPartyInfo;
        }

        /// <summary>
        /// Changes the bridge ID in place, so getLocalConferenceBridgeId and getConferenceChain see
        /// the new keys at once.
        /// </summary>
        public void setLocalConferenceBridgeId(string partition, string phoneUri, string phoneAlias)
        {
            m_localConferenceBridgeID.primaryKey = partition;
            m_localConferenceBridgeID.secondaryKey = phoneUri;
            m_localConferenceBridgeID.qualifier = phoneAlias;
        }
        /// <summary>
        /// Gets the conference chain keyed by this call's bridge ID, or null when none is stored.
        /// That ID is assigned in the constructor and changed only in place by
        /// setLocalConferenceBridgeId().
        /// </summary>
        public CalranexConferenceChain getConferenceChain()
        {
            if (getLocalConferenceBridgeId() != null)
            {
                return m_provider.Get_conferenceChainFactory().getConferenceChain(getLocalConferenceBridgeId());
            }
            else
                return null;
        }

        /// <summary>
        /// Returns false for null or for an address already in the list. Otherwise it adds the
        /// address and increments its call count once, which setState(34) undoes.
        /// </summary>
        public bool insertExternalAddress(ExtraProviderAddress epa)
        {
            if (epa == null)
                return false;
            if (m_externalAddresses.contains(epa))
                return false;
            m_externalAddresses.addElement(epa);
            epa.incrementCallCount();
            return true;
        }
        public string getGlobalizedCallingParty()
        {
            return m_globalizedCallingParty;
        }
        public bool isConference()
        {
            return m_isConference;
        }
        public int getCFwdAllKeyPressIndicator()
        {
            return m_callForwardAllKPI;
        }
        /// <summary>
        /// Stored as given, with no check of range or state.
        /// </summary>
        public void setCFwdAllKeyPressIndicator(int value)
        {
            m_callForwardAllKPI = value;
        }
    }
}
#pragma warning restore 1591
