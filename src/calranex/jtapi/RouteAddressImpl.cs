/*
 * Keeps the route callbacks registered on a route address and ties them to the address's line
 * handling. Registering a callback adds it to a locked list capped at ten entries. It then opens
 * the address's lines, turns on event filters for terminals that need them and enables call
 * events. Cancelling removes the callback and reverses those steps where the address or terminal
 * reports they are no longer needed. The callback list also feeds the overrides that decide
 * whether the address counts as observed and whether its lines may close. Active route sessions
 * and forced session ends go through the call observer, which exists only after createCallObserver
 * has run.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using com.calranex.cti.util;
using com.calranex.jtapi;

namespace com.calranex.jtapi
{
    /// <summary>
    /// Implements the Route Address Interface
    /// </summary>
    [Implements(new string[] { "javax.telephony.callcenter.RouteAddress" })]
    [SourceFile("CTQF")]
    public sealed class RouteAddressImpl : IntraProviderAddress, javax.telephony.callcenter.RouteAddress, javax.telephony.Address
    {
        // The callback list is created here, so every method can lock on it without a null check.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal RouteAddressImpl(string name, string dirName, ProviderImpl prov)
            : base(name, dirName, prov)
        {
            elements = new ArrayList();
        }

        // Registered route callbacks. The list object is also the monitor that guards every read
        // and change of its contents in this class.
        internal ArrayList elements;

        // Call observer that holds the active route sessions of this address.
        internal RouteAddressCallObserver routeCallObserver;

        //@@  <comment>
        //       *  This method retrieves an array of currently registered Route 
        //       *  Callbacks on this address.  This will return null if there
        //       *  are no registered callbacks.
        //       *  @returns array of currently registered callbacks.
        //       *  @throws javax.telephony.MethodNotSupportedException
        //       *    address does not support Route Callback.
        //       *
        //       */
        //  </comment>
        [IKVM.Attributes.Throws(new string[] { "javax.telephony.MethodNotSupportedException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public javax.telephony.callcenter.RouteCallback[] getRouteCallback()
        {
            // The size check and the copy share one lock, so a concurrent register or cancel can't
            // change the count between them. The caller gets a snapshot, and later changes to the
            // list don't show in the returned array.
            lock (elements)
            {
                int size = elements.size();
                if (size != 0)
                {
                    javax.telephony.callcenter.RouteCallback[] routeCallbacks = new javax.telephony.callcenter.RouteCallback[size];
                    elements.copyInto(routeCallbacks);
                    return routeCallbacks;
                }
            }
            // Returns null rather than an empty array when no callback is registered.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override sealed AddressCallObserver createCallObserver()
        {
            // Keeps a reference to the observer handed to the base class, so
            // getActiveRouteSessions and endRouteSession can reach its route sessions. Until this
            // runs, the former returns null and the latter does nothing.
            routeCallObserver = new RouteAddressCallObserver(this);
            return routeCallObserver;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override sealed bool hasCallObservers()
        {
            lock (elements)
            {
                // A registered route callback counts as an observer, so the address stays observed
                // even when the base class reports none.
                if ((!elements.isEmpty()) || (base.hasCallObservers()))
                {
                    return true;
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override sealed bool shouldCloseLines()
        {
            lock (elements)
            {
                // Lines may close only when no route callback is registered and the base class
                // also agrees; a single callback keeps them open.
                if (elements.isEmpty() && base.shouldCloseLines())
                {
                    return true;
                }
            }
            return false;
        }

        [IKVM.Attributes.Throws(new string[] { "javax.telephony.ResourceUnavailableException", "javax.telephony.MethodNotSupportedException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void registerRouteCallback(javax.telephony.callcenter.RouteCallback rc)
        {
            if (provider.jtapiDebugTraceEnabled())
            {
                provider.traceRequest((new java.lang.StringBuffer())
                    .append("[").append((object)this)
                    .append("]Request: registerRouteCallback(").append((object)rc)
                    .append(")")
                    .toString());
            }
            // A null callback is rejected with reason code 1 before anything is added or any line
            // is touched.
            if (rc == null)
            {
                int reason = 1;
                throw new ResourceUnavailableExceptionImpl(reason);
            }
            lock (elements)
            {
                // At most ten callbacks can be registered. The eleventh attempt fails with reason
                // code 2 and leaves the list unchanged. The list isn't checked for duplicates
                // here, so registering the same callback twice takes two slots.
                if (elements.size() >= 10)
                {
                    int i = 2;
                    throw new ResourceUnavailableExceptionImpl(i);
                }
                elements.addElement((object)rc);
            }
            provider.miscDebugTrace("External RouteCallback added");

            // Line setup runs after the callback is in the list and outside its lock. If it throws
            // a Java exception, the error is only traced and the callback stays registered.
            // Exceptions that don't map to java.lang.Exception are rethrown.
            try
            {
                openAllLines();
                // A terminal on the address's lines gets its event filter switched on only if it
                // reports that it needs it.
                for (java.util.Enumeration terminals = lineTerminals.elements(); terminals.hasMoreElements(); )
                {
                    TerminalImpl terminalImpl = (TerminalImpl)terminals.nextElement();
                    if (terminalImpl.needsEventFilterEnabled())
                    {
                        terminalImpl.enableEventFilter();
                    }
                }
                enableCallEvents();
            }
            catch (System.Exception theException)
            {
                java.lang.Exception exception = ByteCodeHelper.MapException<java.lang.Exception>(theException, ByteCodeHelper.MapFlags.None);
                if (exception == null)
                {
                    throw;
                }

                if (provider.jtapiDebugTraceEnabled())
                {
                    provider.traceRequest((new java.lang.StringBuffer())
                        .append("[").append((object)this)
                        .append("]")
                        .append((object)exception)
                        .toString());
                }
            }
        }

        //@@  <comment>
        //       *  Cancels a RouteCallback.
        //       *
        //       *  @param rc The RouteCallback to cancel.
        //       *  @throws javax.telephony.MethodNotSupportedException
        //       *      address does not support Route Callback.
        //       *
        //       */
        //  </comment>
        [IKVM.Attributes.Throws(new string[] { "javax.telephony.MethodNotSupportedException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void cancelRouteCallback(javax.telephony.callcenter.RouteCallback rc)
        {
            if (provider.jtapiDebugTraceEnabled())
            {
                provider.traceRequest((new java.lang.StringBuffer())
                  .append("[").append((object)toPrintString())
                  .append("]Request: cancelRouteCallback(").append((object)rc)
                  .append(")")
                  .toString());
            }
            // A null callback skips the removal, but the cleanup steps below still run.
            if (rc != null)
            {
                lock (elements)
                {
                    elements.removeElement((object)rc);
                    provider.miscDebugTrace("External RouteCallback removed");
                    if (elements.size() == 0)
                    {
                        provider.miscDebugTrace("Internal RouteCallObserver removed");
                    }
                }
            }
            // Cleanup runs after the removal, so any check against the callback list already sees
            // the callback gone. Each step acts only where the address or terminal reports it is
            // needed.
            closeLinesIfUnobserved();

            for (java.util.Enumeration terminals = lineTerminals.elements(); terminals.hasMoreElements(); )
            {
                TerminalImpl terminalImpl = (TerminalImpl)terminals.nextElement();
                if (terminalImpl.needsEventFilterDisabled())
                {
                    terminalImpl.disableEventFilter();
                }
            }

            if (needsCallEventsDisabled())
            {
                disableCallEvents();
            }
        }

        //@@  <comment>
        //       *  Gets an array of RouteSessions that are currently active, or null
        //       *  if no call observer has been created for this address. 
        //       *  @returns array of active route sessions.
        //       *  @throws javax.telephony.MethodNotSupportedException
        //       *      address does not support Route Callback.
        //       *
        //       */
        //  </comment>
        [IKVM.Attributes.Throws(new string[] { "javax.telephony.MethodNotSupportedException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public javax.telephony.callcenter.RouteSession[] getActiveRouteSessions()
        {
            // Null until createCallObserver has run.
            if ((object)routeCallObserver != null)
            {
                return routeCallObserver.getRouteSessions();
            }
            return null;
        }

        //@@  <comment>
        //       *  End a RouteSession forcibly.  This should be called only if the 
        //       *  provider knows that the route session of a call has ended (but 
        //       *  callback on the route address has not been informed).
        //       *  @param rsi The Route Session to end.
        //       *
        //       */
        //  </comment>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void endRouteSession(RouteSessionImpl rsi)
        {
            if (provider.jtapiDebugTraceEnabled())
            {
                provider.traceRequest((new java.lang.StringBuffer())
                    .append("[").append((object)toPrintString())
                    .append("]Request: endRouteSession(").append((object)rsi)
                    .append(")")
                    .toString());
            }
            // Without a call observer the request is only traced and nothing is ended.
            if ((object)routeCallObserver != null)
            {
                routeCallObserver.endRouteSession(rsi);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed javax.telephony.capabilities.AddressCapabilities getCapabilities()
        {
            // A new capabilities object is built on every call.
            return new RouteAddressCapabilitiesImpl(this);
        }
    }
}
