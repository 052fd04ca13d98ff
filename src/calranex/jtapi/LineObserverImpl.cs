/*
 * Connects one CTI client line to the JTAPI layer. It opens the ICCNLine with itself as the event
 * sink and receives its line and call callbacks, writing an optional debug trace for each. Most
 * callbacks are handed on to the AddressCallObserver, some with fewer arguments or with reason
 * codes translated. The eventsEnabled flag is set at construction and flipped by enableEvents and
 * disableEvents, each of which then calls ChangeEventFilter, and it answers most of the filter
 * getters at the end. The observer also keeps a list of opened lines with call filtering enabled;
 * enableEvents and LineInService add this line to it, while disableEvents, LineOutOfService,
 * LineClosed and close remove it.
 */
namespace com.calranex.jtapi
{
    using IKVM.Attributes;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Sealed Java-style object implementing ICCNLineEvents. Each instance ties one ICCNLine to the
    /// provider that supplies tracing and settings and to the observer that receives the forwarded
    /// events.
    /// </summary>
    [ImplementsAttribute(new string[] { "com.calranex.cti.client.ICCNLineEvents" })]
    [SourceFileAttribute("CTQF")]
    public sealed class LineObserverImpl : java.lang.Object, com.calranex.cti.client.ICCNLineEvents
    {
        // Supplies the trace switches and trace sinks, the exception handler, the provider ID and
        // the JTAPI properties. Assigned only in the constructor.
        internal ProviderImpl provider;
        // Receives forwarded events and holds the list of opened lines whose call filter is
        // enabled, which several methods here add to or remove from.
        internal AddressCallObserver callObserver;
        // Switch read by most of the get...Enabled filter methods. Written only by the
        // constructor, enableEvents and disableEvents.
        internal bool eventsEnabled;
        // The wrapped line. Set in the constructor, used in most trace messages and list updates,
        // and set to null as the last step of close.
        internal com.calranex.cti.client.ICCNLine line;
        // Read once from provider.getProviderID() and printed inside parentheses as the prefix of
        // most call and line trace messages.
        internal string providerId;

        // Stores every field before calling line.Open(this), so callbacks that arrive during or
        // right after Open already find provider, callObserver, line, eventsEnabled and providerId
        // set. A failure in Open does not leave the constructor. A mappable exception is wrapped
        // in a LineOpenFailedException whose message is "caught " followed by the mapped
        // exception, and it is handed to the provider's exception handler. The constructor then
        // returns normally. Only an exception whose mapping is null is rethrown to the caller.
        [MethodImpl(MethodImplOptions.NoInlining), ThrowsAttribute(new string[] { "com.calranex.jtapi.LineOpenFailedException" })]
        internal LineObserverImpl(ProviderImpl provider, AddressCallObserver callObserver, com.calranex.cti.client.ICCNLine line, bool eventsEnabled)
        {
            this.provider = provider;
            this.callObserver = callObserver;
            this.line = line;
            this.eventsEnabled = eventsEnabled;
            // Read before Open so that trace output from callbacks raised by Open already carries
            // the provider prefix.
            this.providerId = provider.getProviderID();
            try
            {
                line.Open(this);
            }
            catch (System.Exception caught)
            {
                // Converts the caught .NET exception to a java.lang.Exception. A null result is
                // rethrown unchanged on the next lines, and any other result is reported below.
                java.lang.Exception mapped = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(caught, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                if (mapped == null)
                {
                    throw;
                }
                // The handler receives this observer as the source together with the wrapped
                // failure. Nothing is rethrown, so the caller gets a constructed object in either
                // case.
                provider.getExHandler().handle(this, new LineOpenFailedException(new java.lang.StringBuffer().append("caught ").append(mapped).toString()));
            }
        }

        // Closes the line, then unregisters it from the observer's filter-enabled list and drops
        // the reference. Removal and nulling sit after the try block, so they run even when Close
        // fails with a mappable exception. After this method, line is null, and every later method
        // here that reads it sees null.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void close()
        {
            try
            {
                this.line.Close();
            }
            catch (System.Exception caught)
            {
                // Same mapping as in the constructor: a null result is rethrown, and any other
                // result is handled below without rethrowing.
                java.lang.Exception mapped = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(caught, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                if (mapped == null)
                {
                    throw;
                }
                // An OutOfServiceException is dropped without a trace and any other mapped
                // exception is written to the implementation trace. Neither stops the cleanup that
                // follows.
                if (!(mapped is com.calranex.cti.client.OutOfServiceException))
                {
                    this.provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append("Caught exception while closing line ").append(mapped).toString());
                }
            }
            // Runs whether or not Close succeeded, so this line does not stay in the observer's
            // filter-enabled list.
            this.callObserver.removeOpenedLineWithCallFilterEnable(this.line);
            if (this.provider.ctiDebugTraceEnabled())
            {
                // Written only when CTI debug tracing is on. The size printed is read after the
                // removal above.
                this.provider.jtapiDebugTrace(new java.lang.StringBuffer().append(this.provider).append("{Line:").append(this.line).append("} close () Removed Line into Vector size = ").append(this.callObserver.getLineCallFilterEnabledSize()).toString());
            }
            // Cleared only at the end because the removal call and the trace message above both
            // still use the line.
            this.line = null;
        }

        // Turns the filter flag on and asks the line to re-read its event filter. Only if the
        // line's state then equals 1 does it register the line in the observer's filter-enabled
        // list. A CCNException from either call is traced and swallowed; in that case the line is
        // not added, but the flag stays true.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void enableEvents()
        {
            // Set before ChangeEventFilter so that any getter returning eventsEnabled already
            // reports true if it is read during that call.
            this.eventsEnabled = true;
            try
            {
                this.line.ChangeEventFilter();
                // A line whose state is not 1 is not listed here. LineInService adds it later if
                // it comes into service while eventsEnabled is true.
                if (this.line.getState() == 1)
                {
                    // Registration comes before the trace so that the size printed already
                    // includes this line.
                    this.callObserver.addOpenedLineWithCallFilterEnable(this.line);
                    this.provider.jtapiDebugTrace(new java.lang.StringBuffer().append(this.provider).append("{Line:").append(this.line).append("} enableEvents Added Line into Vector size = ").append(this.callObserver.getLineCallFilterEnabledSize()).toString());
                }
            }
            catch (com.calranex.cti.client.CCNException caught)
            {
                // The exception is only traced; nothing is rethrown, and the steps after the
                // failing call are skipped.
                com.calranex.cti.client.CCNException ex = IKVM.Runtime.ByteCodeHelper.MapException<com.calranex.cti.client.CCNException>(caught, IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
                this.provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append("Caught exception from ICCNLine.ChangeEventFilter: ").append(ex).toString());
            }
        }

        // Reverse of enableEvents: clears the flag, has the line re-read its filter, then removes
        // the line from the observer's list. Unlike the add in enableEvents, the removal sits
        // outside the try block, so it does not depend on the line state or on ChangeEventFilter
        // succeeding.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void disableEvents()
        {
            // Cleared first so the filter getters report false while ChangeEventFilter runs.
            this.eventsEnabled = false;
            try
            {
                this.line.ChangeEventFilter();
            }
            catch (com.calranex.cti.client.CCNException caught)
            {
                com.calranex.cti.client.CCNException ex = IKVM.Runtime.ByteCodeHelper.MapException<com.calranex.cti.client.CCNException>(caught, IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
                // Traced and swallowed as in enableEvents. Control then continues to the
                // unconditional removal below.
                this.provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append("Caught exception from ICCNLine.ChangeEventFilter: ").append(ex).toString());
            }
            // Runs even when the filter change threw, so a line added by enableEvents or
            // LineInService is taken out of the list here.
            this.callObserver.removeOpenedLineWithCallFilterEnable(this.line);
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.jtapiDebugTrace(new java.lang.StringBuffer().append(this.provider).append("{Line:").append(this.line).append("} disableEvents Removed Line into Vector size = ").append(this.callObserver.getLineCallFilterEnabledSize()).toString());
            }
        }

        // Translates an out-of-service reason from the line into the code passed to
        // callObserver.lineOutOfService. Reasons 0 to 6 and 0x101 (257) have their own cases.
        // Reasons 1 to 5 map to the consecutive codes 0x3e9 to 0x3ed. Examples: reason 3 returns
        // 0x3eb, reason 6 returns 0x3f2, and reason 7 has no case and returns 0x65.
        private int mapOutOfServiceReason(int reason)
        {
            switch (reason)
            {
                case 0:
                    return 0x65;

                case 1:
                    return 0x3e9;

                case 2:
                    return 0x3ea;

                case 3:
                    return 0x3eb;

                case 4:
                    return 0x3ec;

                case 5:
                    return 0x3ed;

                case 6:
                    return 0x3f2;

                case 0x101:
                    return 0x3ef;
            }
            // Fallback for any reason without a case, including negative values. It is the same
            // code that reason 0 gets.
            return 0x65;
        }

        // The same kind of table for line-closed reasons, used by LineClosed; only 0 to 3 are
        // listed. The two tables differ: reason 2 gives 0x3ed here but 0x3ea in
        // mapOutOfServiceReason, and reason 3 gives 0x3ee here instead of 0x3eb. Reason 1 gives
        // 0x3e9 in both. Reason 4 or higher gives 0x65.
        private int mapLineClosedReason(int reason)
        {
            switch (reason)
            {
                case 0:
                    return 0x65;

                case 1:
                    return 0x3e9;

                case 2:
                    return 0x3ed;

                case 3:
                    return 0x3ee;
            }
            // Fallback for unlisted reasons, equal to the result for reason 0.
            return 0x65;
        }

        // Removes the line from the observer's filter-enabled list before notifying the observer,
        // so the list no longer holds it when lineOutOfService runs. The raw reason i is converted
        // by mapOutOfServiceReason; for example, i = 0x101 reaches the observer as 0x3ef and i = 9
        // as 0x65. The iccnl argument is not used here; this.line is used for the list, the trace
        // and the notification.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LineOutOfService(com.calranex.cti.client.ICCNLine iccnl, int i)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append(this.provider).append("{Line:").append(this.line).append("} LineOutOfServiceEvent").toString());
            }
            // Removed whatever eventsEnabled is set to. LineInService puts the line back only when
            // events are enabled.
            this.callObserver.removeOpenedLineWithCallFilterEnable(this.line);
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.jtapiDebugTrace(new java.lang.StringBuffer().append(this.provider).append("{Line:").append(this.line).append("} open() Added Line into Vector size = ").append(this.callObserver.getLineCallFilterEnabledSize()).toString());
            }
            this.callObserver.lineOutOfService(this.line, this.mapOutOfServiceReason(i));
        }

        // Counterpart of LineOutOfService. The line goes back into the observer's filter-enabled
        // list only while eventsEnabled is true, so a line whose events were disabled stays out of
        // the list. lineInService is called in every case, after the list update.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LineInService(com.calranex.cti.client.ICCNLine iccnl)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append(this.provider).append("{Line:").append(this.line).append("} LineInServiceEvent").toString());
            }
            if (this.eventsEnabled)
            {
                this.callObserver.addOpenedLineWithCallFilterEnable(this.line);
                if (this.provider.ctiDebugTraceEnabled())
                {
                    this.provider.jtapiDebugTrace(new java.lang.StringBuffer().append(this.provider).append("{Line:").append(this.line).append("} open() Added Line into Vector size = ").append(this.callObserver.getLineCallFilterEnabledSize()).toString());
                }
            }
            this.callObserver.lineInService(this.line);
        }

        // Uses the line passed in by the caller rather than this.line, both in the trace and in
        // the call to the observer. The status value i is passed on without translation.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AutoAcceptStatusChanged(com.calranex.cti.client.ICCNLine iccnl, int i)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append(this.provider).append("{Line:").append(iccnl).append("} AutoAcceptStatusChanged").toString());
            }
            this.callObserver.AutoAcceptStatusChanged(iccnl, i);
        }

        // Works like LineOutOfService: it unregisters the line, then notifies the observer with
        // the reason translated by mapLineClosedReason, so i = 2 arrives as 0x3ed. It neither
        // calls Close nor clears this.line; close does both.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LineClosed(com.calranex.cti.client.ICCNLine iccnl, int i)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append(this.provider).append("{Line:").append(this.line).append("} LineClosedEv").toString());
            }
            this.callObserver.removeOpenedLineWithCallFilterEnable(this.line);
            this.callObserver.lineClosed(this.line, this.mapLineClosedReason(i));
        }

        // Empty body: the event is ignored. getLineInfoChangedEnabled returns false for it.
        public void LineInfoChanged(com.calranex.cti.client.ICCNLineInfo iccnli)
        {
        }

        // The trace decodes i1 as a tone, i2 as a feature ID and i3 as a required-code type
        // through CTITrace. i4 appears in the trace as dir but is not forwarded; the other four
        // arguments go to toneChanged in order.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ToneChanged(com.calranex.cti.client.ICCNCall iccnc, int i1, int i2, int i3, int i4)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(this.line).append("|").append(iccnc).append("} ToneChanged [").append(" tone=").append(com.calranex.cti.client.CTITrace.tone(i1)).append(" cause=").append(com.calranex.cti.client.CTITrace.featureID(i2)).append(" destType=").append(com.calranex.cti.client.CTITrace.whichCodeRequired(i3)).append(" dir=").append(i4).append("]").toString());
            }
            this.callObserver.toneChanged(iccnc, i1, i2, i3);
        }

        // Forwards the call, the call info, the state i1, the cause i2, str1 (traced as fwdDest)
        // and i4 (traced as SecStat); str2 and i3 are not passed on. When tracing is on, the
        // message also reads the destination type and call manager ID from the call and the
        // forwarded party's partition from iccnci. Those getters are therefore called only while
        // tracing is enabled.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CallStateChanged(com.calranex.cti.client.ICCNCall iccnc, com.calranex.cti.client.ICCNCallInfo iccnci, int i1, int i2, string str1, string str2, int i3, int i4)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(this.line).append("|").append(iccnc).append("} CallStateChanged (V2) [").append("state=").append(com.calranex.cti.client.CTITrace.callState(i1)).append(" cause=").append(com.calranex.cti.client.CTITrace.callStateCause(i2)).append(" destType=").append(com.calranex.cti.client.CTITrace.destinationType(iccnc.getDestinationType())).append(" destCM=").append(iccnc.getDestinationCallManagerID()).append(" fwdDest=").append(str1).append(":").append(iccnci.getfwdDestinationPartyDnInfo().getPartition()).append(" SecStat=").append(i4).append(com.calranex.cti.client.CTITrace.decodeCallInfo(iccnci)).append("]").toString());
            }
            this.callObserver.callStateChanged(iccnc, iccnci, i1, i2, str1, i4);
        }

        // Passes the call, the call info, the state, the byte array, i3 and i4 (traced as destCM
        // and destType) to newCall. i2 is only traced, as auxData. i5 and str are neither traced
        // nor forwarded.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NewCall(com.calranex.cti.client.ICCNCall iccnc, com.calranex.cti.client.ICCNCallInfo iccnci, int i1, byte[] barr, int i2, int i3, int i4, string str, int i5)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                // Besides the arguments, the trace reads the parent call and CTI call type from
                // the call object, and decodes the state and destination type through CTITrace.
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(this.line).append("|").append(iccnc).append("} NewCall [").append("state=").append(com.calranex.cti.client.CTITrace.callState(i1)).append(" auxData=").append(i2).append(" destCM=").append(i3).append(" destType=").append(com.calranex.cti.client.CTITrace.destinationType(i4)).append(com.calranex.cti.client.CTITrace.decodeCallInfo(iccnci)).append(" pCall=").append(iccnc.getParentCall()).append(" CallType=").append(iccnc.getCtiCallType()).append("]").toString());
            }
            this.callObserver.newCall(iccnc, iccnci, i1, barr, i3, i4);
        }

        // Forwards fourteen of the nineteen arguments, in their original relative order. i2 is
        // only traced, as auxData. str1, i6, b1 and b2 are neither traced nor forwarded. b3 is
        // forwarded without being traced.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ExistingCall(com.calranex.cti.client.ICCNCall iccnc, com.calranex.cti.client.ICCNCallInfo iccnci, int i1, byte[] barr, int i2, int i3, int i4, int i5, com.calranex.cti.client.CCNParticipantInfo[] ccnpiarr, string str1, int i6, bool b1, bool b2, bool b3, string str2, string str3, bool b4, int i7, string str4)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                // Participant details are turned into text by CTITrace.participantInfoToString,
                // and the call info is appended through decodeCallInfo at the end.
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(this.line).append("|").append(iccnc).append("} ExistingCall [").append("state=").append(com.calranex.cti.client.CTITrace.callState(i1)).append(" auxData=").append(i2).append(" destCM=").append(i3).append(" destType=").append(com.calranex.cti.client.CTITrace.destinationType(i4)).append(" cause=").append(i5).append(" confParties=").append(com.calranex.cti.client.CTITrace.participantInfoToString(ccnpiarr)).append(" localConferenceBridgeId=").append(str2).append(" localConferenceBridgeName=").append(str3).append(" localConferenceBridgePartition=").append(str4).append(" bAdvanceAdhocConference=").append(b4).append(" CallType=").append(iccnc.getCtiCallType()).append(" CallSecurityStatus=").append(i7).append(com.calranex.cti.client.CTITrace.decodeCallInfo(iccnci)).append("]").toString());
            }
            this.callObserver.existingCall(iccnc, iccnci, i1, barr, i3, i4, i5, ccnpiarr, b3, str2, str3, b4, i7, str4);
        }

        // Passes the security status to the observer unchanged. Its filter getter,
        // getCallSecurityStatusUpdateEnabled, also checks a JTAPI property, unlike most getters
        // here.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CallSecurityStatusUpdateEvent(com.calranex.cti.client.ICCNCall iccnc, int i)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(this.line).append("|").append(iccnc).append("} CallSecurityStatusUpdateEvent [").append("CallSecurityStatus=").append(i).append("]").toString());
            }
            this.callObserver.callSecurityStatusUpdateEvent(iccnc, i);
        }

        // Only the call and the int i reach callClosed. The call ID and global call ID arguments
        // are neither traced nor forwarded.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CallClosed(com.calranex.cti.client.ICCNCall iccnc, com.calranex.cti.client.CCNCallID ccncid, com.calranex.cti.client.CCNGlobalCallID ccngcid, int i)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(this.line).append("|").append(iccnc).append("} CallClosed []").toString());
            }
            this.callObserver.callClosed(iccnc, i);
        }

        // The digit value i is traced in decimal and forwarded unchanged to dtmfEvent.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DTMF(com.calranex.cti.client.ICCNCall iccnc, int i)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(this.line).append("|").append(iccnc).append("} DTMF [digit=").append(i).append("]").toString());
            }
            this.callObserver.dtmfEvent(iccnc, i);
        }

        // Trace only; nothing is forwarded to the observer. getRingEnabled returns false for this
        // event.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Ring(com.calranex.cti.client.ICCNCall iccnc)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(this.line).append("|").append(iccnc).append("} Ring").toString());
            }
        }

        // Traces the callID field of the old and the new global call ID, then forwards all four
        // arguments in the same order, old before new.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GlobalCallIDChanged(com.calranex.cti.client.ICCNCall iccnc, com.calranex.cti.client.ICCNCallInfo iccnci, com.calranex.cti.client.CCNGlobalCallID ccngcid1, com.calranex.cti.client.CCNGlobalCallID ccngcid2)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(this.line).append("|").append(iccnc).append("} GCIDChange [").append("old= ").append(ccngcid1.callID).append(" new=").append(ccngcid2.callID).append(com.calranex.cti.client.CTITrace.decodeCallInfo(iccnci)).append("]").toString());
            }
            this.callObserver.globalCallIDChanged(iccnc, iccnci, ccngcid1, ccngcid2);
        }

        // The result i2 is printed in hexadecimal in the trace, so 255 shows as ff. Both ints are
        // forwarded unchanged.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PlayDTMFComplete(com.calranex.cti.client.ICCNCall iccnc, int i1, int i2)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(this.line).append("|").append(iccnc).append("} PlayDTMFComplete [").append("completionID=").append(i1).append(" result=").append(java.lang.Integer.toHexString(i2)).append("]").toString());
            }
            this.callObserver.playDTMFComplete(iccnc, i1, i2);
        }

        // b1 and b2 appear in the trace as cgC and cdC, and i as farEndType. All five arguments
        // are forwarded in order.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CallPartyInfoChanged(com.calranex.cti.client.ICCNCall iccnc, com.calranex.cti.client.ICCNCallInfo iccnci, bool b1, bool b2, int i)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(this.line).append("|").append(iccnc).append("} CallPartyInfoChanged [").append("cgC=").append(b1).append(" cdC=").append(b2).append(" farEndType=").append(i).append(com.calranex.cti.client.CTITrace.decodeCallInfo(iccnci)).append(" CallType=").append(iccnc.getCtiCallType()).append("]").toString());
            }
            this.callObserver.callPartyInfoChanged(iccnc, iccnci, b1, b2, i);
        }

        // Forwards all nineteen arguments in order. The trace prints most of them but skips str5
        // and str6, and it also reads the call's current privacy flag.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CallPrivacyChangedEvent(com.calranex.cti.client.ICCNCall iccnc, string str1, string str2, string str3, string str4, string str5, string str6, int i1, bool b1, bool b2, bool b3, bool b4, string str7, string str8, int i2, int i3, string str9, string str10, string str11)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(this.line).append("|").append(iccnc).append("} CallPrivacyChangedEvent [").append("calling=").append(str1).append(" callingPartyName=").append(str2).append(" callingPartition=").append(str9).append(" called=").append(str3).append(" calledPartyName=").append(str4).append(" calledPartition=").append(str10).append(" reason=").append(i1).append(" Privacy=").append(iccnc.isPrivacyOn()).append(" CallingPi=").append(b1).append(" CallingNamePi=").append(b2).append(" CalledPi=").append(b3).append(" CalledNamePi=").append(b4).append(" UnicodeCalling=").append(str7).append(" UnicodeCalled=").append(str8).append(" CallingLocale=").append(i2).append(" CalledLocale=").append(i3).append(" GlobalizedCallingParty=").append(str11).append("]").toString());
            }
            this.callObserver.callPrivacyChangedEvent(iccnc, str1, str2, str3, str4, str5, str6, i1, b1, b2, b3, b4, str7, str8, i2, i3, str9, str10, str11);
        }

        // Takes the same argument list as CallPrivacyChangedEvent and forwards all of it. The
        // trace records only the line and the call, with empty brackets.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CallSelectChangedEvent(com.calranex.cti.client.ICCNCall iccnc, string str1, string str2, string str3, string str4, string str5, string str6, int i1, bool b1, bool b2, bool b3, bool b4, string str7, string str8, int i2, int i3, string str9, string str10, string str11)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(this.line).append("|").append(iccnc).append("} CallSelectChanged [").append("]").toString());
            }
            this.callObserver.callSelectChangedEvent(iccnc, str1, str2, str3, str4, str5, str6, i1, b1, b2, b3, b4, str7, str8, i2, i3, str9, str10, str11);
        }

        // Forwards only the call. getHoldReversionEnabled follows eventsEnabled for this event.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CallHoldReversionEvent(com.calranex.cti.client.ICCNCall iccnc)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(this.line).append("|").append(iccnc).append("} CallHoldReversionEvent]").toString());
            }
            this.callObserver.callHoldReversionEvent(iccnc);
        }

        // All fifteen arguments go to conferenceStateChanged unchanged. With tracing on, the idle
        // calls are joined into one string, each preceded by a space. Each of the three
        // participant infos prints its number, or null when the object is absent.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ConferenceStateChanged(com.calranex.cti.client.ICCNCall iccnc, int i1, com.calranex.cti.client.CCNGlobalCallID ccngcid, int i2, com.calranex.cti.client.CCNParticipantInfo ccnpi1, com.calranex.cti.client.CCNParticipantInfo[] ccnpiarr, com.calranex.cti.client.CCNParticipantInfo ccnpi2, int i3, com.calranex.cti.client.ICCNCall[] iccncarr, com.calranex.cti.client.CCNParticipantInfo ccnpi3, string str1, string str2, string str3, bool b, string str4)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                // Starts empty, so a null or empty idle-call array prints nothing after Idle=. Two
                // calls A and B give " A B".
                string idleCalls = "";
                if (iccncarr != null)
                {
                    for (int index = 0; index < iccncarr.Length; index++)
                    {
                        idleCalls = new java.lang.StringBuffer().append(idleCalls).append(" ").append(iccncarr[index]).toString();
                    }
                }
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(this.line).append("|").append(iccnc).append("} ConferenceStateChanged [").append("id=").append(i1).append(" new=").append(ccngcid.callID).append(" Status=").append(i2).append(" changed=").append(ccnpi1 == null ? null : ccnpi1.number).append(" Parties=").append(com.calranex.cti.client.CTITrace.participantInfoToString(ccnpiarr)).append(" controller=").append(ccnpi2 == null ? null : ccnpi2.number).append(" reason=").append(i3).append(" RIU=").append(iccnc.isRemoteInUse()).append(" Priv=").append(iccnc.isPrivacyOn()).append(" Idle=").append(idleCalls).append(" req=").append(ccnpi3 == null ? null : ccnpi3.number).append(" reqDName=").append(str1).append(" BdgeId=").append(str2).append(" BdgeN=").append(str3).append(" BdgePart=").append(str4).append(" AdvanConf=").append(b).append("]").toString());
            }
            this.callObserver.conferenceStateChanged(iccnc, i1, ccngcid, i2, ccnpi1, ccnpiarr, ccnpi2, i3, iccncarr, ccnpi3, str1, str2, str3, b, str4);
        }

        // Only the forward-information array goes to lineCallForwardChanged; the line argument is
        // used only in the trace. getLineForwardAllStatusEnabled returns true whatever
        // eventsEnabled is set to.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LineCallForwardChanged(com.calranex.cti.client.ICCNLine iccnl, com.calranex.cti.client.CCNCallForwardInformation[] ccncfiarr)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(this.line).append("} LineCallForwardChanged [").append("forwardArray=").append(com.calranex.cti.client.CTITrace.callForwardInfoToString(ccncfiarr)).append("]").toString());
            }
            this.callObserver.lineCallForwardChanged(ccncfiarr);
        }

        // Forwards fifteen of the seventeen arguments. str3 and i4 are only traced. str4 is
        // printed beside str1 as the controller's second part.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LineTransferStartedEvent(com.calranex.cti.client.ICCNLine iccnl, int i1, string str1, string str2, com.calranex.cti.client.CCNGlobalCallID ccngcid1, com.calranex.cti.client.CCNGlobalCallID ccngcid2, int i2, int i3, bool b, string str3, int i4, string str4, string str5, string str6, string str7, com.calranex.cti.client.CCNCallID ccncid1, com.calranex.cti.client.CCNCallID ccncid2)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(this.line).append("} LineTransferStartedEvent [").append("ID=").append(i1).append(" Ctrller=").append(str1).append(":").append(str4).append(" CtrllerN=").append(str2).append(" Surv=").append(ccngcid1).append(" OtherGCID=").append(ccngcid2).append(" SurvType=").append(i2).append(" OtherType=").append(i3).append(" RIU=").append(b).append(" UCtrlName=").append(str3).append(" UCCtrlN=").append(str3).append(" locale=").append(i4).append(" cntrlDev=").append(str5).append(" huntDn=").append(str6).append(":").append(str7).append(" fCtrlCi=").append(ccncid1).append(" oCtrlCi=").append(ccncid2).append("]").toString());
            }
            this.callObserver.transferStartedEvent(iccnl, i1, str1, str2, ccngcid1, ccngcid2, i2, i3, b, str4, str5, str6, str7, ccncid1, ccncid2);
        }

        // Builds the same space-separated idle-call list as ConferenceStateChanged for the trace,
        // then forwards all five arguments unchanged.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LineTransferEndedEvent(com.calranex.cti.client.ICCNLine iccnl, int i, bool b1, bool b2, com.calranex.cti.client.ICCNCall[] iccncarr)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                string idleCalls = "";
                if (iccncarr != null)
                {
                    for (int index = 0; index < iccncarr.Length; index++)
                    {
                        idleCalls = new java.lang.StringBuffer().append(idleCalls).append(" ").append(iccncarr[index]).toString();
                    }
                }
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(this.line).append("} LineTransferEndedEvent [").append("ID=").append(i).append(" success=").append(b1).append(" RIU=").append(b2).append(" IdleCalls=").append(idleCalls).append("]").toString());
            }
            this.callObserver.transferEndedEvent(iccnl, i, b1, b2, iccncarr);
        }

        // Forwards twenty-one of the twenty-three arguments; str3 and i2 are only traced. With
        // tracing on, the arrays are summarised as counts on the main line, and each other-call
        // global call ID then gets a trace line of its own.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LineConferenceStartedEvent(com.calranex.cti.client.ICCNLine iccnl, int i1, string str1, string str2, com.calranex.cti.client.CCNGlobalCallID ccngcid, com.calranex.cti.client.CCNGlobalCallID[] ccngcidarr, bool b, string str3, int i2, string str4, string str5, string str6, int i3, int[] iarr, string str7, int i4, com.calranex.cti.client.CCNPartyDnInfo ccnpdi, string str8, string str9, string str10, string str11, string str12, string str13)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                // Both counts default to 0, so a null array traces as Others=0 or Types=0 instead
                // of failing on Length.
                int otherCount = 0;
                if (ccngcidarr != null)
                {
                    otherCount = ccngcidarr.Length;
                }
                int typeCount = 0;
                if (iarr != null)
                {
                    typeCount = iarr.Length;
                }
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(this.line).append("} LineConferenceStartedEvent [").append("ID=").append(i1).append(" Ctrl=").append(str1).append(":").append(str4).append(" CtrlN=").append(str2).append(" huntDn=").append(str10).append(":").append(str11).append(" reqHunt=").append(str12).append(":").append(str13).append(" Surviv=").append(ccngcid).append(" Others=").append(otherCount).append(" Types=").append(typeCount).append(" RIU=").append(b).append(" UCCtrlName=").append(str3).append(" locale=").append(i2).append(" Req=").append(str5).append(" ReqN=").append(str6).append(" ctrlDev=").append(str8).append(" reqDev=").append(str9).append("]").toString());
                // Writes one extra line per entry, so two other calls give OtherCallGCID[0] and
                // OtherCallGCID[1]. The null check in the loop condition skips the loop for a null
                // array.
                for (int index = 0; ccngcidarr != null && index < ccngcidarr.Length; index++)
                {
                    this.provider.ctiDebugTrace(new java.lang.StringBuffer().append(" OtherCallGCID[").append(index).append("]=").append(ccngcidarr[index]).toString());
                }
            }
            this.callObserver.conferenceStartedEvent(iccnl, i1, str1, str2, ccngcid, ccngcidarr, b, str4, str5, str6, i3, iarr, str7, i4, ccnpdi, str8, str9, str10, str11, str12, str13);
        }

        // Builds the idle-call list the same way as LineTransferEndedEvent and adds both hunt DN
        // pairs to the trace. All nine arguments are forwarded in order.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LineConferenceEndedEvent(com.calranex.cti.client.ICCNLine iccnl, int i, bool b1, bool b2, com.calranex.cti.client.ICCNCall[] iccncarr, string str1, string str2, string str3, string str4)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                string idleCalls = "";
                if (iccncarr != null)
                {
                    for (int index = 0; index < iccncarr.Length; index++)
                    {
                        idleCalls = new java.lang.StringBuffer().append(idleCalls).append(" ").append(iccncarr[index]).toString();
                    }
                }
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(this.line).append("} LineConferenceEndedEvent [").append("ID=").append(i).append(" success=").append(b1).append(" RIU=").append(b2).append(" IdleCalls=").append(idleCalls).append(" huntDn=").append(str1).append(":").append(str2).append(" reqHunt=").append(str3).append(":").append(str4).append("]").toString());
            }
            this.callObserver.conferenceEndedEvent(iccnl, i, b1, b2, iccncarr, str1, str2, str3, str4);
        }

        // Forwards eight of the ten arguments; str3 and i2 appear only in the trace. The trace
        // prints str2 as ControllerNumber and str1 as ControllerName, and prints i1 twice.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LineBargeStartedEvent(com.calranex.cti.client.ICCNLine iccnl, int i1, string str1, string str2, com.calranex.cti.client.CCNGlobalCallID ccngcid1, com.calranex.cti.client.CCNGlobalCallID ccngcid2, bool b, string str3, int i2, string str4)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(this.line).append("} LineBargeStartedEvent [").append("transactionID=").append(i1).append(" ControllerNumber=").append(str2).append(" ControllerName=").append(str1).append(" Controller Partition=").append(str4).append(" transactionID=").append(i1).append(" SurvivingGCID=").append(ccngcid1).append(" OtherCallGCID=").append(ccngcid2).append(" bRemoteInUse=").append(b).append(" UnicodeCtrlName=").append(str3).append(" locale=").append(i2).append("]").toString());
            }
            this.callObserver.bargeStartedEvent(iccnl, i1, str1, str2, ccngcid1, ccngcid2, b, str4);
        }

        // All four arguments are forwarded unchanged; the trace labels b1 as success and b2 as
        // bRemoteInUse.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LineBargeEndedEvent(com.calranex.cti.client.ICCNLine iccnl, int i, bool b1, bool b2)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(this.line).append("} LineBargeEndedEvent [").append("transactionID=").append(i).append(" success=").append(b1).append(" bRemoteInUse=").append(b2).append("]").toString());
            }
            this.callObserver.bargeEndedEvent(iccnl, i, b1, b2);
        }

        // Forwards ten of the fifteen arguments. str3 and i2 are traced but not forwarded. str7,
        // i3 and ccnpdi are neither traced nor forwarded.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LineCBargeStartedEvent(com.calranex.cti.client.ICCNLine iccnl, int i1, string str1, string str2, com.calranex.cti.client.CCNGlobalCallID ccngcid1, com.calranex.cti.client.CCNGlobalCallID ccngcid2, bool b, string str3, int i2, string str4, string str5, string str6, string str7, int i3, com.calranex.cti.client.CCNPartyDnInfo ccnpdi)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(this.line).append("} LineCBargeStartedEvent [").append("TransactionID=").append(i1).append(" ControllerNumber=").append(str2).append(" ControllerName=").append(str1).append(" Controller Partition=").append(str4).append(" transactionID=").append(i1).append(" SurvivingGCID=").append(ccngcid1).append(" OtherCallGCID=").append(ccngcid2).append(" bRemoteInUse=").append(b).append(" UnicodeCtrlName=").append(str3).append(" locale=").append(i2).append(" requestorNumber=").append(str5).append(" requestorName=").append(str6).append("]").toString());
            }
            this.callObserver.cBargeStartedEvent(iccnl, i1, str1, str2, ccngcid1, ccngcid2, b, str4, str5, str6);
        }

        // All four arguments are forwarded unchanged, with the same trace layout as
        // LineBargeEndedEvent.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LineCBargeEndedEvent(com.calranex.cti.client.ICCNLine iccnl, int i, bool b1, bool b2)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(this.line).append("} LineCBargeEndedEvent [").append("TransactionID=").append(i).append(" success=").append(b1).append(" bRemoteInUse=").append(b2).append("]").toString());
            }
            this.callObserver.cBargeEndedEvent(iccnl, i, b1, b2);
        }

        // Trace only, labelled with the passed line; nothing is forwarded.
        // getExistingCallCompletedEnabled returns false for this event.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ExistingCallCompletedEvent(com.calranex.cti.client.ICCNLine iccnl)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(iccnl).append("} ExistingCallCompletedEvent []").toString());
            }
        }

        // Only the call is forwarded. The trace writes the call right after the line's text with
        // no separator.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CallRecordingStartedEvent(com.calranex.cti.client.ICCNCall iccnc)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(this.line).append(iccnc).append("CallRecordingStartedEvent").toString());
            }
            this.callObserver.callRecordingStartedEvent(iccnc);
        }

        // Both ints are forwarded unchanged; the trace prints them space-separated after the event
        // name.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CallRecordingEndedEvent(com.calranex.cti.client.ICCNCall iccnc, int i1, int i2)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(this.line).append(iccnc).append("CallRecordingEndedEvent ").append(i1).append(" ").append(i2).toString());
            }
            this.callObserver.callRecordingEndedEvent(iccnc, i1, i2);
        }

        // The trace labels i1 as Mode and i2 as toneD; both are forwarded unchanged.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CallMonitoringStartedEvent(com.calranex.cti.client.ICCNCall iccnc, int i1, int i2)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(this.line).append(iccnc).append("CallMonitoringStartedEvent ").append("Mode=").append(i1).append(" toneD=").append(i2).toString());
            }
            this.callObserver.callMonitoringStartedEvent(iccnc, i1, i2);
        }

        // The four ints are forwarded in order. The trace labels i1 Mode, i2 Cause and i4 toneD,
        // and prints i3 without a label.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CallMonitoringEndedEvent(com.calranex.cti.client.ICCNCall iccnc, int i1, int i2, int i3, int i4)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(this.line).append(iccnc).append("CallMonitoringEndedEvent ").append("Mode=").append(i1).append(" Cause=").append(i2).append(" ").append(i3).append(" toneD=").append(i4).toString());
            }
            this.callObserver.callMonitoringEndedEvent(iccnc, i1, i2, i3, i4);
        }

        // The trace reads seven public fields of ccncai: type, number and partition, device name,
        // call ID, existing flag and tone direction. The object itself is forwarded unchanged.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CallAttributeInfoEvent(com.calranex.cti.client.ICCNCall iccnc, com.calranex.cti.client.CCNCallAttributeInfo ccncai)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(this.line).append(iccnc).append("CallAttriboEv ").append("Type=").append(ccncai.callAttributeType).append(" num=").append(ccncai.number).append(":").append(ccncai.partition).append(" dev=").append(ccncai.deviceName).append(" callID=").append(ccncai.callID).append(" ex=").append(ccncai.existing).append(" toneD=").append(ccncai.toneDirection).toString());
            }
            this.callObserver.callAttributeInfoEvent(iccnc, ccncai);
        }

        // With tracing on, the trace reads getCallPresentable from the call's info object. Only
        // the call is forwarded.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CallPresentEvent(com.calranex.cti.client.ICCNCall iccnc)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(this.line).append(iccnc).append("CallPresentEvent ").append("callPresentable=").append(iccnc.getCallInfo().getCallPresentable()).toString());
            }
            this.callObserver.callPresentEvent(iccnc);
        }

        // The trace reads the intercom target number and both labels from the passed line. The
        // single-argument lineEvent overload is used here; LineIntercomInfoRestorationFailedEv
        // below uses the overload that also takes a reason.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LineIntercomInfoChangedEv(com.calranex.cti.client.ICCNLine iccnl)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(iccnl).append("} LineIntercomInfoChangedEv [").append("IntercomTargetInfo: DN=").append(iccnl.getIntercomTargetNumber()).append(" AsciiLabel=").append(iccnl.getIntercomTargetAsciiLabel()).append(" UnicodeLabel=").append(iccnl.getIntercomTargetUnicodeLabel()).append("]").toString());
            }
            this.callObserver.lineEvent(iccnl);
        }

        // Forwards the line and reason i to the two-argument lineEvent overload. The trace shows
        // the same intercom target fields as the changed event.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LineIntercomInfoRestorationFailedEv(com.calranex.cti.client.ICCNLine iccnl, int i)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(iccnl).append("} LineIntercomInfoRestorationFailedEv [").append("IntercomTargetInfo: DN=").append(iccnl.getIntercomTargetNumber()).append(" AsciiLabel=").append(iccnl.getIntercomTargetAsciiLabel()).append(" UnicodeLabel=").append(iccnl.getIntercomTargetUnicodeLabel()).append(" reason= ").append(i).append("]").toString());
            }
            this.callObserver.lineEvent(iccnl, i);
        }

        // i is decoded by CTITrace.recordConfig for the trace only; the raw value is what the
        // observer receives.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LineRecordingConfigChanged(com.calranex.cti.client.ICCNLine iccnl, int i)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("Line:").append(iccnl).append("RecordConfigChanged to ").append(com.calranex.cti.client.CTITrace.recordConfig(i)).toString());
            }
            this.callObserver.lineRecordingConfigChanged(iccnl, i);
        }

        // The trace shows the change as str1/str2 to str3/str4. All five arguments are forwarded
        // in order.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LinePickupGroupChanged(com.calranex.cti.client.ICCNLine iccnl, string str1, string str2, string str3, string str4)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("Line:").append(iccnl).append(" PickupGroupChanged from ").append(str1).append("/").append(str2).append(" to ").append(str3).append("/").append(str4).toString());
            }
            this.callObserver.linePickupGroupChanged(iccnl, str1, str2, str3, str4);
        }

        // The trace decodes the park state i through CTITrace.parkState, and all nine arguments
        // are forwarded. Its filter getter, getParkStatusEventEnabled, asks the observer instead
        // of reading eventsEnabled.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LineParkStatusEvent(com.calranex.cti.client.ICCNLine iccnl, com.calranex.cti.client.CCNGlobalCallID ccngcid, string str1, int i, string str2, string str3, string str4, string str5, bool b)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(iccnl).append("} LineParkStatusEvent [GCID=").append(ccngcid).append(" ID:").append(str1).append(" Stat:").append(com.calranex.cti.client.CTITrace.parkState(i)).append(" Park=").append(str2).append(":").append(str3).append(" parked=").append(str4).append(":").append(str5).append(" isExis:").append(b).append("]").toString());
            }
            this.callObserver.lineParkStatusEvent(iccnl, ccngcid, str1, i, str2, str3, str4, str5, b);
        }

        // iccnc2 is traced as the consult call. Both calls are forwarded, original call first.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CallFeatureCancelledEvent(com.calranex.cti.client.ICCNCall iccnc1, com.calranex.cti.client.ICCNCall iccnc2)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(this.line).append("|").append(iccnc1).append("} CallFeatureCancelledEvent [consultCall=").append(iccnc2).append("]").toString());
            }
            this.callObserver.CallFeatureCancelledEvent(iccnc1, iccnc2);
        }

        // The orphan status i is traced and forwarded unchanged.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CallOrphanStatusEvent(com.calranex.cti.client.ICCNCall iccnc, int i)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(this.line).append("|").append(iccnc).append("} CallOrphanStatusEvent [status=").append(i).append("]").toString());
            }
            this.callObserver.CallOrphanStatusEvent(iccnc, i);
        }

        // Forwards only the call; getCallSendMediaToBIBEventsEnabled covers both this event and
        // its ended counterpart.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CallSendMediaToBIBStartedEvent(com.calranex.cti.client.ICCNCall iccnc)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(this.line).append("|").append(iccnc).append("} CallSendMediaToBIBStartedEvent").toString());
            }
            this.callObserver.CallSendMediaToBIBStartedEvent(iccnc);
        }

        // The result i is traced and forwarded unchanged.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CallSendMediaToBIBEndedEvent(com.calranex.cti.client.ICCNCall iccnc, int i)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(this.line).append("|").append(iccnc).append("} CallSendMediaToBIBEndedEvent result=").append(i).toString());
            }
            this.callObserver.CallSendMediaToBIBEndedEvent(iccnc, i);
        }

        // The trace labels each argument. All seven are forwarded in order, and
        // getMonitoringTerminatedEventEnabled asks the observer instead of reading eventsEnabled.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LineMonitorTerminatedEvent(com.calranex.cti.client.ICCNLine iccnl, int i1, int i2, string str1, string str2, int i3, string str3)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(iccnl).append("} LineMonitorTerminatedEvent [Transaction ID : ").append(i1).append(" Cause : ").append(i2).append(" Monitor Target DN : ").append(str1).append(" Monitor Target Partition : ").append(str2).append(" Monitor Taget CID : ").append(i3).append(" Initiator Device : ").append(str3).append("]").toString());
            }
            this.callObserver.lineMonitorTerminatedEvent(iccnl, i1, i2, str1, str2, i3, str3);
        }

        // The string is traced after the line and forwarded together with the passed line.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LineAssociatedInfoChanged(com.calranex.cti.client.ICCNLine iccnl, string str)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(iccnl).append("} LineAssociatedInfoChanged ").append(str).toString());
            }
            this.callObserver.LineAssociatedInfoChanged(iccnl, str);
        }

        // i1 is traced as mType and i2 as tDir; both are forwarded unchanged.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CallMonitorUpdatedEvent(com.calranex.cti.client.ICCNCall iccnc, int i1, int i2)
        {
            if (this.provider.ctiDebugTraceEnabled())
            {
                this.provider.ctiDebugTrace(new java.lang.StringBuffer().append("(").append(this.providerId).append(")").append("{Line:").append(this.line).append("|").append(iccnc).append("} CallMonitorEvent [mType =").append(i1).append(" tDir=").append(i2).append("]").toString());
            }
            this.callObserver.CallMonitorUpdatedEvent(iccnc, i1, i2);
        }

        // First of the filter getters. This one and most that follow simply return eventsEnabled,
        // so one enableEvents or disableEvents call switches them all together.
        public bool getGlobalCallIDChangedEnabled()
        {
            return this.eventsEnabled;
        }

        public bool getDTMFEnabled()
        {
            return this.eventsEnabled;
        }

        public bool getCallStateChangedEnabled()
        {
            return this.eventsEnabled;
        }

        public bool getCallPartyInfoChangedEnabled()
        {
            return this.eventsEnabled;
        }

        public bool getExistingCallEventEnabled()
        {
            return this.eventsEnabled;
        }

        public bool getNewCallEventEnabled()
        {
            return this.eventsEnabled;
        }

        public bool getTransferStartedEventEnabled()
        {
            return this.eventsEnabled;
        }

        public bool getTransferEndedEventEnabled()
        {
            return this.eventsEnabled;
        }

        public bool getTransferFailedEventEnabled()
        {
            return this.eventsEnabled;
        }

        public bool getConferenceStartedEventEnabled()
        {
            return this.eventsEnabled;
        }

        public bool getConferenceEndedEventEnabled()
        {
            return this.eventsEnabled;
        }

        public bool getConferenceFailedEventEnabled()
        {
            return this.eventsEnabled;
        }

        public bool getBargeStartedEventEnabled()
        {
            return this.eventsEnabled;
        }

        public bool getBargeEndedEventEnabled()
        {
            return this.eventsEnabled;
        }

        public bool getCBargeStartedEventEnabled()
        {
            return this.eventsEnabled;
        }

        public bool getCBargeEndedEnabled()
        {
            return this.eventsEnabled;
        }

        public bool getCallSelectChangedEventEnabled()
        {
            return this.eventsEnabled;
        }

        public bool getPrivacyChangedEventEnabled()
        {
            return this.eventsEnabled;
        }

        // Returns an int rather than a bool: 1 when events are enabled and 0 otherwise.
        public int getToneChangedEnabled()
        {
            if (this.eventsEnabled)
            {
                return 1;
            }
            return 0;
        }

        // Requires both eventsEnabled and the provider's getCallSecurityStatusChangedEv property;
        // if either is false, the result is false.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool getCallSecurityStatusUpdateEnabled()
        {
            return this.eventsEnabled && this.provider.getJTAPIProperties().getCallSecurityStatusChangedEv();
        }

        // Constant true, not affected by enableEvents or disableEvents.
        public bool getLineForwardAllStatusEnabled()
        {
            return true;
        }

        // Constant false; LineInfoChanged has an empty body.
        public bool getLineInfoChangedEnabled()
        {
            return false;
        }

        // Constant false; Ring only writes a trace line.
        public bool getRingEnabled()
        {
            return false;
        }

        // Constant false; ExistingCallCompletedEvent only writes a trace line.
        public bool getExistingCallCompletedEnabled()
        {
            return false;
        }

        public bool getHoldReversionEnabled()
        {
            return this.eventsEnabled;
        }

        // Delegates to the observer, so this setting does not depend on eventsEnabled.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool getIntercomInfoChangedEnabled()
        {
            return this.callObserver.isIntercomInfoChangedEnabled();
        }

        // Delegates to the observer, like getIntercomInfoChangedEnabled, and so does not depend on
        // eventsEnabled.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool getIntercomInfoRestorationFailedEnabled()
        {
            return this.callObserver.isIntercomInfoRestorationFailedEnabled();
        }

        public bool getCallRecordingStartedEventEnabled()
        {
            return this.eventsEnabled;
        }

        public bool getCallRecordingEndedEventEnabled()
        {
            return this.eventsEnabled;
        }

        public bool getCallMonitoringStartedEventEnabled()
        {
            return this.eventsEnabled;
        }

        public bool getCallMonitoringEndedEventEnabled()
        {
            return this.eventsEnabled;
        }

        public bool getCallAttributeInfoEventEnabled()
        {
            return this.eventsEnabled;
        }

        public bool getCallPresentEventEnabled()
        {
            return this.eventsEnabled;
        }

        public bool getCallFeatureCancelledEventEnabled()
        {
            return this.eventsEnabled;
        }

        // Read from the observer on each call rather than from eventsEnabled.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool getParkStatusEventEnabled()
        {
            return this.callObserver.isParkStatusEventEnabled();
        }

        // Read from the observer on each call rather than from eventsEnabled.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool getMonitoringTerminatedEventEnabled()
        {
            return this.callObserver.isMonitoringTerminatedEventEnabled();
        }

        public bool getCallOrphanStatusEventEnabled()
        {
            return this.eventsEnabled;
        }

        // Constant true, like getLineForwardAllStatusEnabled.
        public bool getLineHuntCallStatusEventEnabled()
        {
            return true;
        }

        public bool getCallMonitorUpdatedEventEnabled()
        {
            return this.eventsEnabled;
        }

        // Last of the getters that follow eventsEnabled.
        public bool getCallSendMediaToBIBEventsEnabled()
        {
            return this.eventsEnabled;
        }
    }
}
