namespace com.calranex.cti.client.implementation {
    using System;
    
    /// <summary>
    /// Bundles a Device, an ICCNProviderEvents observer and an extra object together with the
    /// owning Provider. The fields dev, obs and regUnRegEv are public and can be changed after
    /// construction.
    /// </summary>
    public class DeviceObserverRegistration : java.lang.Object {
        private readonly Provider provider;
        
        
        /// <summary>
        /// Stores the arguments in order: a becomes provider, b becomes dev, c becomes obs and d
        /// becomes regUnRegEv. No argument is checked for null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal DeviceObserverRegistration(Provider a, Device b, ICCNProviderEvents c, object d) : 
                base() {
            provider = a;
            this.dev = b;
            this.obs = c;
            this.regUnRegEv = d;
        }
        
        public Device dev;
        
        public ICCNProviderEvents obs;
        
        public object regUnRegEv;
    }

    
    /// <summary>
    /// Message thread that turns queued protocol objects into handler calls on the provider's
    /// calls, lines, devices or on the provider itself.
    /// </summary>
    internal sealed class ProviderEventThread : com.calranex.cti.util.MessageThread {
        internal readonly int id;
        
        private readonly Provider provider;
        
        /// <summary>
        /// The thread name is the provider's string followed by " EventThread". The provider's
        /// error and miscDebug trace channels are passed to the base thread.
        /// </summary>
        internal ProviderEventThread(Provider provider) :
                base(new java.lang.StringBuffer().append(provider).append(" EventThread").toString(), provider.traceModule.error, provider.traceModule.miscDebug) {
            this.provider = provider;
        }
        
        /// <summary>
        /// Copies the periodic wakeup and queue statistics settings from the provider, fixes the
        /// statistics reporting interval at 100, turns on batching and returns true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override sealed bool initialize() {
            this.setPeriodicWakeupEnabled(provider.periodicWakeupEnabled);
            this.setPeriodicWakeupInterval(provider.periodicWakeupInterval);
            this.setCollectStatistics(provider.queueStatsEnabled);
            this.setStatisticsReportingInterval(100);
            this.setBatchMessages(true);
            return true;
        }
        
        /// <summary>
        /// a is the maximum queue depth and is traced when debug tracing is on. A warning alarm is
        /// raised when a reaches provider.ProviderAuthenticationInfoEvent. For example, with that
        /// value at 500, a depth of 500 alarms and 499 does not.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override sealed void statisticsGathered(int a) {
            if (this.provider.traceModule.ctiImplDebugTraceEnabled()) {
                this.provider.traceModule.ctiImplDebugTrace(new java.lang.StringBuffer().append(this).append(" event queue statistics:").append(" max queue depth: ").append(a).toString());
            }
            if (a >= this.provider.ProviderAuthenticationInfoEvent) {
                this.provider.traceModule.sendWarningAlarm(this.provider.calledPartyUnicodeDisplayName, this.provider.callingParty, new java.lang.StringBuffer().append("max queue depth: ").append(a).toString());
            }
        }
        
        /// <summary>
        /// Dispatches by type in a fixed order: CallEvent, then LineEvent, then DeviceEvent, then
        /// ProviderEvent. An object matching more than one type goes only to the first branch it
        /// matches, so reordering these tests changes the routing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override sealed void messageReceived(object a) {
            // This trace covers Event objects only. Objects of any other type still run through
            // the tests below and are dropped if none match.
            if (a is com.calranex.cti.protocol.Event) {
                if (this.provider.traceModule.ctiImplDebugTraceEnabled()) {
                    this.provider.traceModule.ctiImplDebugTrace(new java.lang.StringBuffer().append(this).append(" handling event ").append(((com.calranex.cti.protocol.Event)a).toShortString()).toString());
                }
            }
            if (a is com.calranex.cti.protocol.CallEvent) {
                com.calranex.cti.protocol.CallEvent b = (com.calranex.cti.protocol.CallEvent)a;
                // The call is looked up through provider.I from the event's four ids. A null
                // result means there is no matching call, and the event is only traced.
                Call c = this.provider.I(b.callCallManagerID, b.callLegID, b.lineID, b.lineCallManagerID);
                if (c != null) {
                    // With callbackGuardEnabled, an exception from a handler is passed to
                    // logApplicationException and dispatching continues. Without it, the exception
                    // leaves messageReceived. The same pattern repeats in each branch below.
                    if (this.provider.callbackGuardEnabled) {
                        try {
                            c.I(b);
                        }catch (System.Exception e) {
                            this.provider.logApplicationException(e);
                        }
                    }
                    else {
                        c.I(b);
                    }
                }
                else {
                    if (this.provider.traceModule.ctiImplDebugTraceEnabled()) {
                        this.provider.traceModule.ctiImplDebugTrace(new java.lang.StringBuffer().append(this).append(" invalid call handle : (").append(b.callCallManagerID).append("/").append(b.callLegID).append(")").toString());
                    }
                }
            }
            else {
                if (a is com.calranex.cti.protocol.LineEvent) {
                    com.calranex.cti.protocol.LineEvent d = (com.calranex.cti.protocol.LineEvent)a;
                    // When both line ids are zero there is no line to route to. Only a
                    // NewCallEvent is acted on, by closing its call leg. Any other zero-line event
                    // is dropped.
                    if (d.lineCallManagerID == 0 && d.lineID == 0) {
                        if (a is com.calranex.cti.protocol.NewCallEvent) {
                            com.calranex.cti.protocol.NewCallEvent e = (com.calranex.cti.protocol.NewCallEvent)a;
                            if (this.provider.traceModule.ctiDebugTraceEnabled()) {
                                this.provider.traceModule.ctiDebugTrace(new java.lang.StringBuffer().append(this).append(" closing unused call-tag call leg [").append(e.callCallManagerID).append("/").append(e.callLegID).append("]").toString());
                            }
                            try {
                                // The close request carries a fresh request ID, zeros for both
                                // line ids, and the call ids taken from the event.
                                this.provider.Z(new com.calranex.cti.protocol.CallCloseRequest(this.provider.getRequestID(), 0, 0, e.callCallManagerID, e.callLegID));
                            }catch (System.Exception f) {
                                com.calranex.cti.util.ThrowableHandler.check(this.toString(), f, this.provider.traceModule.error);
                                if (this.provider.traceModule.ctiDebugTraceEnabled()) {
                                    this.provider.traceModule.ctiDebugTrace(new java.lang.StringBuffer().append(this).append(" caught exception closing unused call-tag call leg [").append(e.callCallManagerID).append("/").append(e.callLegID).append("]: ").append(f).toString());
                                }
                            }
                        }
                    }
                    else {
                        // The handle is built from (lineCallManagerID, lineID). A line missing
                        // from lineMap only produces a debug trace.
                        Line g = this.provider.lineMap.getLine(new LineHandle(d.lineCallManagerID, d.lineID));
                        if (g != null) {
                            if (this.provider.callbackGuardEnabled) {
                                try {
                                    g.I(d);
                                }catch (System.Exception h) {
                                    this.provider.logApplicationException(h);
                                }
                            }
                            else {
                                g.I(d);
                            }
                        }
                        else {
                            if (this.provider.traceModule.ctiDebugTraceEnabled()) {
                                this.provider.traceModule.ctiDebugTrace(new java.lang.StringBuffer().append(this).append(" invalid line handle: (").append(d.lineCallManagerID).append("/").append(d.lineID).append(")").toString());
                            }
                        }
                    }
                }
                else {
                    if (a is com.calranex.cti.protocol.DeviceEvent) {
                        com.calranex.cti.protocol.DeviceEvent i = (com.calranex.cti.protocol.DeviceEvent)a;
                        // The device is found by (deviceCallManagerID, deviceID). A device missing
                        // from deviceMap is only traced.
                        Device j = this.provider.deviceMap.getDevice(new DeviceHandle(i.deviceCallManagerID, i.deviceID));
                        if (j != null) {
                            if (this.provider.callbackGuardEnabled) {
                                try {
                                    j.I(i);
                                }catch (System.Exception k) {
                                    this.provider.logApplicationException(k);
                                }
                            }
                            else {
                                j.I(i);
                            }
                        }
                        else {
                            if (this.provider.traceModule.ctiDebugTraceEnabled()) {
                                this.provider.traceModule.ctiDebugTrace(new java.lang.StringBuffer().append(this).append(" invalid device handle: (").append(i.deviceCallManagerID).append("/").append(i.deviceID).append(")").toString());
                            }
                        }
                    }
                    else {
                        // Provider-level events go to provider.HandleEvent. An object matching
                        // none of the four types is ignored without any trace.
                        if (a is com.calranex.cti.protocol.ProviderEvent) {
                            com.calranex.cti.protocol.ProviderEvent l = (com.calranex.cti.protocol.ProviderEvent)a;
                            if (this.provider.callbackGuardEnabled) {
                                try {
                                    this.provider.HandleEvent(l);
                                }catch (System.Exception m) {
                                    this.provider.logApplicationException(m);
                                }
                            }
                            else {
                                this.provider.HandleEvent(l);
                            }
                        }
                    }
                }
            }
        }
    }

    
    /// <summary>
    /// Watchdog thread that ends the provider's session once a wait passes with no condition signal
    /// and no counted events.
    /// </summary>
    internal sealed class HeartbeatReceiveThread : java.lang.Thread {
        internal readonly com.calranex.cti.util.AutoResetCondition wakeupCondition;
        
        /// <summary>
        /// Holds the same value as the lower clamp that run applies as a literal.
        /// </summary>
        internal readonly long minWaitMillis;
        
        /// <summary>
        /// Holds the same value as the upper clamp that run applies as a literal.
        /// </summary>
        internal readonly long maxWaitMillis;
        
        internal readonly com.calranex.cti.util.Token shutdownToken;
        
        /// <summary>
        /// Twice the constructor's interval, in milliseconds. run derives its wait time from this
        /// value.
        /// </summary>
        internal readonly long heartbeatTimeoutMillis;
        
        internal readonly long heartbeatTimeoutSeconds;
        
        internal bool running;
        
        /// <summary>
        /// Counts activity since run last checked. run resets it to 0 when it uses it to survive a
        /// wait that returned false.
        /// </summary>
        internal int eventCount;
        
        private readonly Provider provider;
        
        
        /// <summary>
        /// Each call lets run continue past one false wait. Calls made before that check are
        /// counted only once.
        /// </summary>
        public void incrementEventCount() {
            eventCount++;
        }
        
        /// <summary>
        /// Stops the watchdog. The work runs only if shutdownToken.take() returns true and the
        /// thread is still running. The final trace is written in every case.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void I() {
            if (this.shutdownToken.take()) {
                if (this.running) {
                    if (this.provider.traceModule.miscDebugTraceEnabled()) {
                        this.provider.traceModule.miscDebugTrace(new java.lang.StringBuffer().append(this).append(" shutting down").toString());
                    }
                    this.running = false;
                    // Setting the condition lets the wait in run end early, so the loop sees
                    // running as false without waiting the full interval.
                    this.wakeupCondition.@set();
                    if (!this.equals(java.lang.Thread.currentThread())) {
                        if (this.provider.traceModule.miscDebugTraceEnabled()) {
                            this.provider.traceModule.miscDebugTrace(new java.lang.StringBuffer().append(this).append(" waiting for exit").toString());
                        }
                        try {
                            this.join();
                        }catch (java.lang.InterruptedException b) {
                            if (this.provider.traceModule.miscDebugTraceEnabled()) {
                                this.provider.traceModule.miscDebugTrace(new java.lang.StringBuffer().append(this).append("Interrupted Exception").append((object)b).toString());
                            }
                        }
                    }
                }
            }
            if (this.provider.traceModule.miscDebugTraceEnabled()) {
                this.provider.traceModule.miscDebugTrace(new java.lang.StringBuffer().append(this).append(" finished shutting down").toString());
            }
        }
        
        /// <summary>
        /// b is the heartbeat interval. Both timeouts are twice b: b = 30 gives
        /// heartbeatTimeoutSeconds 60 and heartbeatTimeoutMillis 60000. The thread is named from
        /// toString and is not started here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal HeartbeatReceiveThread(Provider a, long b) : 
                base() {
            this.wakeupCondition = new com.calranex.cti.util.AutoResetCondition();
            this.minWaitMillis = 10000;
            this.maxWaitMillis = 500000;
            this.shutdownToken = new com.calranex.cti.util.Token();
            this.running = true;
            this.eventCount = 0;
            this.provider = a;
            this.heartbeatTimeoutSeconds = 2 * b;
            this.heartbeatTimeoutMillis = 2 * b * 1000;
            this.setName(this.toString());
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override sealed string toString() {
            return new java.lang.StringBuffer().append(this.provider).append(" HeartbeatReceiveThread").toString();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void resetWakeupTimer() {
            this.wakeupCondition.@set();
            if (this.provider.traceModule.miscDebugTraceEnabled()) {
                this.provider.traceModule.miscDebugTrace(new java.lang.StringBuffer().append(this).append(" wait condition reset").toString());
            }
        }
        
        /// <summary>
        /// Loops waiting on the condition until shutdown or inactivity, then reports the session
        /// ended to the provider.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override sealed void run() {
            int a = 1;
            // The wait is the timeout plus 1 percent, clamped to 10000..500000 ms. For example,
            // 60000 gives 60600; 6000 gives 6060, raised to 10000; 600000 gives 606000, lowered to
            // 500000.
            long b = global::IKVM.Runtime.ByteCodeHelper.d2l((0.01 * this.heartbeatTimeoutMillis) + this.heartbeatTimeoutMillis);
            if (b < 10000) {
                b = 10000;
            }
            else {
                if (b > 500000) {
                    b = 500000;
                }
            }
            if (this.provider.traceModule.miscDebugTraceEnabled()) {
                this.provider.traceModule.miscDebugTrace(new java.lang.StringBuffer().append(this).append(" starting up").toString());
            }
            bool c = false;
            try {
                for (; ; ) {
                    // a starts at 1 so the first pass always waits. The loop ends once running is
                    // false, or once a wait returns false with no events counted.
                    if (!this.running || a == 0) {
                        break;
                    }
                    a = this.wakeupCondition.waitTrue(b) ? 1 : 0;
                    // A false wait with events counted, for example eventCount 3, resets the count
                    // to 0 and keeps a at 1, so the thread waits another full period.
                    if (a == 0) {
                        if (this.eventCount > 0) {
                            this.eventCount = 0;
                            a = 1;
                        }
                    }
                }
                if (this.provider.traceModule.miscDebugTraceEnabled()) {
                    this.provider.traceModule.miscDebugTrace(new java.lang.StringBuffer().append(this).append(" server heartbeat or message not received for ").append(b).append(" mili-second").toString());
                }
                // Reached whenever the loop ends, including a shutdown through I, so sessionEnded
                // is called in both cases.
                this.provider.sessionEnded(this);
                // c marks that the body finished. The finally block traces "exiting" only when an
                // exception is escaping; the normal path traces it below instead.
                c = true;
            }finally {
                if (!c) {
                    if (this.provider.traceModule.miscDebugTraceEnabled()) {
                        this.provider.traceModule.miscDebugTrace(new java.lang.StringBuffer().append(this).append(" exiting").toString());
                    }
                }
            }
            if (this.provider.traceModule.miscDebugTraceEnabled()) {
                this.provider.traceModule.miscDebugTrace(new java.lang.StringBuffer().append(this).append(" exiting").toString());
            }
        }
    }
}
