/*
 * Receives line and call events through the ICCNLineEvents callbacks. Most handlers only write one
 * debug trace line through the ProviderImpl held in CTQF, and only when its ctiDebugTraceEnabled()
 * returns true. CallStateChanged, ExistingCall and CallClosed also turn the call's leg ID and call
 * manager ID into one int via UniqueID. They pass that int to CTQF.ProviderCallParked together
 * with party numbers, a state, a reason and partitions. Every handler reads the four fields the
 * constructor fills: CTQF, the flag I, the line reference ProviderCallParked, and the provider ID
 * kept in append. The get...Enabled methods at the end return fixed answers, except four that
 * return I.
 */
namespace com.calranex.jtapi {
  using System.Runtime.CompilerServices;
  using java.lang;
  using java.util;
  using com.calranex.cti.client;
  using javax.telephony;
  using IKVM.Attributes;
  using javax.telephony.callcontrol;
  using com.calranex.cti.util;
  using System.Threading;
  using javax.telephony.events;

  /// <summary>
  /// Implements repeats, as metadata, the ICCNLineEvents interface that the class declaration
  /// lists, so each public callback and get...Enabled method in the region below satisfies that
  /// interface; the class is sealed, so no subclass can override a handler.
  /// </summary>
  [SourceFile("CTQF"), Implements(new string[] { "com.calranex.cti.client.ICCNLineEvents" })]
  public sealed class ParkDnObserverImpl : Object, ICCNLineEvents {
    // Stores the provider that every handler traces through and that three handlers forward call
    // data to; a null provider throws at getProviderID before the object exists.
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal ParkDnObserverImpl(ProviderImpl provider) {
      this.I = false;
      this.CTQF = provider;
      // ProviderCallParked starts null; StringBuffer.append of a null Object writes the text null,
      // so traces that print this field show {Line:null} while it stays unassigned.
      this.ProviderCallParked = null;
      // The provider ID is read once here and reused as the "(id)" prefix, so later traces show
      // the ID the provider had at construction rather than calling getProviderID per event.
      this.append = provider.getProviderID();
    }

    #region ICCNLineEvents Members

    // This overload receives no line, so the trace names the ProviderCallParked field instead and
    // prints the reason code as a raw int, for example reason 3 gives "...} LineOutOfServiceEvent;
    // reason=3".
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void LineOutOfService(int i) {
      // Each handler checks ctiDebugTraceEnabled() first, so the StringBuffer and every getter it
      // calls run only while tracing is on; with tracing off this overload does nothing at all.
      if (this.CTQF.ctiDebugTraceEnabled()) {
        // Unlike most handlers further down, the line-state traces start with the provider object
        // itself, not the cached "(id)" prefix.
        this.CTQF.ctiDebugTrace(new StringBuffer().append((Object)this.CTQF)
          .append("{Line:").append((Object)this.ProviderCallParked)
          .append("} LineOutOfServiceEvent; reason=")
          .append(i).toString());
      }
    }

    // Prints the line object passed in rather than the ProviderCallParked field; the int argument
    // does not appear in this trace.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void LineOutOfService(ICCNLine iccnl, int i) {
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(new StringBuffer().append((Object)this.CTQF)
          .append("{Line:").append(iccnl)
          .append("} LineOutOfServiceEvent").toString());
      }
    }

    // No-argument form, so the line shown is the ProviderCallParked field.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void LineInService() {
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(new StringBuffer().append((Object)this.CTQF)
          .append("{Line:").append((Object)this.ProviderCallParked)
          .append("} LineInServiceEvent").toString());
      }
    }

    // Trace-only; the auto-accept status value is not printed, only the line and the event name.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void AutoAcceptStatusChanged(ICCNLine iccnl, int i) {
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(new StringBuffer().append((Object)this.CTQF)
          .append("{Line:").append(iccnl)
          .append("} AutoAcceptStatusChanged").toString());
      }
    }

    // Line-carrying form of LineInService; the given line is appended as an Object, so a null line
    // prints as null.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void LineInService(ICCNLine iccnl) {
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(new StringBuffer().append((Object)this.CTQF)
          .append("{Line:").append((Object)iccnl)
          .append("} LineInServiceEvent").toString());
      }
    }

    // Prints the close reason as a raw int after "LineClosedEv; reason=".
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void LineClosed(int i) {
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(new StringBuffer().append((Object)this.CTQF)
          .append("{Line:").append((Object)this.ProviderCallParked)
          .append("} LineClosedEv; reason=").append(i).toString());
      }
    }

    // Line-carrying form; the reason argument is not printed here.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void LineClosed(ICCNLine iccnl, int i) {
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(new StringBuffer().append((Object)this.CTQF)
          .append("{Line:").append(iccnl)
          .append("} LineClosedEv").toString());
      }
    }

    // Empty body: line info changes cause no action, and getLineInfoChangedEnabled below returns
    // false.
    public void LineInfoChanged(ICCNLineInfo iccnli) {
    }

    // Empty body: tone changes cause no action, and getToneChangedEnabled below returns 0.
    public void ToneChanged(ICCNCall iccnc, int i1, int i2, int i3, int i4) {
    }

    // Besides the optional trace, this handler always forwards the call's parties and state to
    // CTQF.ProviderCallParked. The first party is the last redirected party, and the first
    // partition is the last redirecting party's partition.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CallStateChanged(ICCNCall iccnc, ICCNCallInfo iccnci, int i1, int i2, string str1, string str2, int i3, int i4) {
      // The int ID is derived before the trace, so the CallID the trace prints is the same value
      // that is forwarded below.
      var uniqueID = new UniqueID(iccnc.getCallID().callLegID, iccnc.getCallID().callManagerID);
      var intValue = uniqueID.intValue();
      // The forward-destination partition and the decoded call info are fetched from iccnci only
      // inside this branch, so with tracing off those getters are never called here.
      if (this.CTQF.ctiDebugTraceEnabled()) {
        // str1 is printed as the forward destination and i4 as the security status; i1 and i2 go
        // through CTITrace to become readable state and cause names.
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append("{Line:").append((Object)this.ProviderCallParked)
            .append("|").append(iccnc)
            .append("} CallStateChanged [")
            .append(" state=").append(CTITrace.callState(i1))
            .append(" cause=").append(CTITrace.callStateCause(i2))
            .append(" destType=").append(CTITrace.destinationType(iccnc.getDestinationType()))
            .append(" destCM=").append(iccnc.getDestinationCallManagerID())
            .append(" fwdDestination=").append(str1)
            .append(" fwdDestinationPartition=").append(iccnci.getfwdDestinationPartyDnInfo().getPartition())
            .append(" callSecurityStatus= ").append(i4)
            .append(" CallID=").append(intValue)
            .append(CTITrace.decodeCallInfo(iccnci))
            .append(" ]").toString());
      }
      // Argument order matters: party (last redirected), calling, called, state i1, reason from
      // iccnci, the UniqueID int, then the three partitions in the same party order. The cause i2
      // is traced but not forwarded; the reason comes from iccnci.getReason().
      this.CTQF.ProviderCallParked(
          iccnci.getLastRedirectedParty(), iccnci.getCallingParty(), iccnci.getCalledParty(),
          i1, iccnci.getReason(), intValue, iccnci.getlastRedirectingPartyDnInfo().getPartition(), iccnci.getCallingPartyDnInfo().getPartition(),
          iccnci.getCalledPartyDnInfo().getPartition());
    }

    // Trace-only: nothing is forwarded to CTQF.ProviderCallParked, unlike CallStateChanged and
    // ExistingCall. The state is decoded by CTITrace, while auxData and destCM are printed as raw
    // ints.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void NewCall(ICCNCall iccnc, ICCNCallInfo iccnci, int i1, byte[] barr, int i2, int i3, int i4, string str, int i5) {
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append("{Line:").append((Object)this.ProviderCallParked)
            .append("|").append(iccnc)
            .append("} NewCall [")
            .append(" state=").append(CTITrace.callState(i1))
            .append(" auxData=").append(i2)
            .append(" destCM=").append(i3)
            .append(" destType=").append(CTITrace.destinationType(i4))
            .append(CTITrace.decodeCallInfo(iccnci))
            .append(" ]").toString());
      }
    }

    // Follows the same steps as CallStateChanged: derive the int ID, trace if enabled, then
    // forward. The first party forwarded is the original party, and its partition comes from the
    // original called party DN info instead of the last redirecting party.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ExistingCall(ICCNCall iccnc, ICCNCallInfo iccnci, int i1, byte[] barr,
        int i2, int i3, int i4, int i5, CCNParticipantInfo[] ccnpiarr, string str1, int i6,
        bool b1, bool b2, bool b3, string str2, string str3, bool b4, int i7, string str4) {
      // Built from the same two call ID fields as in CallStateChanged, so the same call yields the
      // same int in both handlers.
      var uniqueID = new UniqueID(iccnc.getCallID().callLegID, iccnc.getCallID().callManagerID);
      var intValue = uniqueID.intValue();
      // cause i5 is printed as a raw int here, while CallStateChanged decodes its cause through
      // CTITrace; conference parties are rendered by CTITrace.participantInfoToString.
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append("{Line:").append((Object)this.ProviderCallParked)
            .append("|").append(iccnc)
            .append("} ExistingCall [")
            .append(" state=").append(CTITrace.callState(i1))
            .append(" auxData=").append(i2)
            .append(" destCM=").append(i3)
            .append(" destType=").append(CTITrace.destinationType(i4))
            .append(" cause=").append(i5)
            .append(" confParties=").append(CTITrace.participantInfoToString(ccnpiarr))
            .append(" callSecurityStatus= ").append(i7)
            .append(" CallID=").append(intValue)
            .append(CTITrace.decodeCallInfo(iccnci))
            .append(" ]").toString());
      }
      // Same argument order as the CallStateChanged forward: party, calling, called, state i1,
      // reason, ID, then the three partitions.
      this.CTQF.ProviderCallParked(
          iccnci.getOriginalParty(), iccnci.getCallingParty(), iccnci.getCalledParty(),
          i1, iccnci.getReason(), intValue, iccnci.getOriginalCalledPartyDnInfo().getPartition(), iccnci.getCallingPartyDnInfo().getPartition(),
          iccnci.getCalledPartyDnInfo().getPartition());
        }
    
    // Trace-only; the security status is printed as a raw int, and
    // getCallSecurityStatusUpdateEnabled below returns false.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CallSecurityStatusUpdateEvent(ICCNCall iccnc, int i) {
      if (CTQF.ctiDebugTraceEnabled()) {
        CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(append).append(")")
            .append("{Line:").append((Object)ProviderCallParked)
            .append("|").append(iccnc)
            .append("} CallSecurityStatusUpdateEvent [")
            .append("callSecurityStatus= ").append(i)
            .append(" ]")
            .toString());

      }      
    }

    // With tracing on, this handler writes two lines: a bare CallClosed marker, then one carrying
    // the derived CallID and the call's line name as the park DN. It then always forwards a
    // closing record to CTQF.ProviderCallParked.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CallClosed(ICCNCall iccnc, CCNCallID ccncid, CCNGlobalCallID ccngcid, int i) {
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append("{Line:").append((Object)this.ProviderCallParked)
            .append("|").append(iccnc)
            .append("} CallClosed []")
            .toString());
      }
      // The ID is derived only after the first trace line, from the same leg and call manager
      // fields the other forwarding handlers use, so the closing record matches the ID sent
      // earlier for this call.
      var uniqueID = new UniqueID(iccnc.getCallID().callLegID, iccnc.getCallID().callManagerID);
      var intValue = uniqueID.intValue();
      // The second line names iccnc.getLineName() as "Park DN", which is the same value forwarded
      // as the called party below.
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append("{Line:").append((Object)this.ProviderCallParked)
            .append("|").append(iccnc)
            .append("} CallClosed [")
            .append(" CallID=").append(intValue)
            .append(" Park DN=").append(iccnc.getLineName())
            .append(" ]").toString());
      }
      // Closing record: null last-redirected and calling parties and null partitions, the line
      // name as the called party, the fixed values 1 and 99 in the state and reason positions, and
      // the derived ID.
      this.CTQF.ProviderCallParked(null, null, iccnc.getLineName(), 1, 99, intValue, null, null, null);
    }

    // Trace-only; the digit is printed as the raw int it arrives as, and getDTMFEnabled below
    // returns false.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void DTMF(ICCNCall iccnc, int i) {
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append("{Line:").append((Object)this.ProviderCallParked)
            .append("|").append(iccnc)
            .append("} DTMF [digit=").append(i)
            .append("]").toString());
      }
    }

    // Trace-only; getRingEnabled below returns false.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Ring(ICCNCall iccnc) {
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append("{Line:").append((Object)this.ProviderCallParked)
            .append("|").append(iccnc)
            .append("} Ring").toString());
      }
    }

    // Prints the callID of the old and new global IDs; both objects are dereferenced while
    // tracing, so a null one throws only when tracing is on.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void GlobalCallIDChanged(ICCNCall iccnc, ICCNCallInfo iccnci, CCNGlobalCallID ccngcid1, CCNGlobalCallID ccngcid2) {
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append("{Line:").append((Object)this.ProviderCallParked)
            .append("|").append(iccnc)
            .append("} GlobalCallIDChanged [")
            .append(" old=").append(ccngcid1.callID)
            .append(" new=").append(ccngcid2.callID)
            .append(CTITrace.decodeCallInfo(iccnci))
            .append(" ]").toString());
      }
    }

    // The result is printed in hex through Integer.toHexString, for example 26 prints as 1a, while
    // completionID stays decimal.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void PlayDTMFComplete(ICCNCall iccnc, int i1, int i2) {
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append("{Line:").append((Object)this.ProviderCallParked)
            .append("|").append(iccnc)
            .append("} PlayDTMFComplete [")
            .append(" completionID=").append(i1)
            .append(" result=").append(Integer.toHexString(i2))
            .append(" ]").toString());
      }
    }

    // The flags are turned into 1 or 0 and compared with 0 again when appended, which returns the
    // original bool: true gives 1, and 1 != 0 prints true.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CallPartyInfoChanged(ICCNCall iccnc, ICCNCallInfo iccnci, bool b1, bool b2, int i) {
      int callingChanged = b1 ? 1 : 0;
      int calledChanged = b2 ? 1 : 0;
      if (this.CTQF.ctiDebugTraceEnabled()) {
        // The field labels are appended without separators, so one value runs straight into the
        // next label, such as "callingPartyChanged= truecalledPartyChanged= false".
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append("{Line:").append((Object)this.ProviderCallParked)
            .append("|").append(iccnc)
            .append("} CallPartyInfoChanged [")
            .append("callingPartyChanged= ").append(callingChanged != 0)
            .append("calledPartyChanged= ").append(calledChanged != 0)
            .append("farEndPointType=").append(i)
            .append(CTITrace.decodeCallInfo(iccnci))
            .append(" ]").toString());
      }
    }

    // Only some arguments reach the trace: numbers and names from str1 to str4, partitions from
    // str9 and str10, reason i1 and the globalized calling party str11; the rest are accepted for
    // the interface and not used.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CallPrivacyChangedEvent(ICCNCall iccnc, string str1, string str2, string str3, string str4,
        string str5, string str6, int i1, bool b1, bool b2, bool b3, bool b4, string str7, string str8,
        int i2, int i3, string str9, string str10, string str11) {
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append("{Line:").append((Object)this.ProviderCallParked)
            .append("|").append(iccnc)
            .append("} CallPrivacyChangedEvent [")
            .append("calling= ").append(str1)
            .append("callingPartyName= ").append(str2)
            .append("callingPartyPartition="). append(str9)
            .append("called= ").append(str3)
            .append("calledPartyName= ").append(str4)
            .append("calledPartyPartition="). append(str10)
            .append("reason=").append(i1)
            .append("globalizedCallingParty=").append(str11)
            .append(" ]")
            .toString());
      }
    }

    // Same fields as CallPrivacyChangedEvent, plus the call's select status, which is read from
    // iccnc only while tracing.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CallSelectChangedEvent(ICCNCall iccnc, string str1, string str2, string str3,
        string str4, string str5, string str6, int i1, bool b1, bool b2, bool b3, bool b4,
        string str7, string str8, int i2, int i3, string str9, string str10, string str11) {
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append("{Line:").append((Object)this.ProviderCallParked)
            .append("|").append(iccnc)
            .append("} CallSelectChangedEvent [")
            .append("calling= ").append(str1)
            .append("callingPartyName= ").append(str2)
            .append("calling Partition= ").append(str9)
            .append("called= ").append(str3)
            .append("calledPartyName= ").append(str4)
            .append("calledPartition= ").append(str10)
            .append("reason=").append(i1)
            .append("CallSelectStatus=").append(iccnc.getCallSelectStatus())
            .append("globalizedCallingParty=").append(str11)
            .append(" ]")
            .toString());
      }
    }

    // The changed party and the controller may be null and then print as null through the
    // conditional. ccngcid is dereferenced without a check, so a null global ID throws while
    // tracing.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ConferenceStateChanged(ICCNCall iccnc, int i1, CCNGlobalCallID ccngcid, int i2,
              CCNParticipantInfo ccnpi1, CCNParticipantInfo[] ccnpiarr, CCNParticipantInfo ccnpi2,
              int i3, ICCNCall[] iccncarr, CCNParticipantInfo ccnpi3, string str1, string str2, string str3, bool b, string str4) {
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append("{Line:").append((Object)this.ProviderCallParked)
            .append("|").append(iccnc)
            .append("} ConferenceStateChanged [")
            .append(" id=").append(i1)
            .append(" new=").append(ccngcid.callID)
            .append(" modifyStatus=").append(i2)
            .append(" changedParty=").append(ccnpi1 == null ? (string)null : ccnpi1.number)
            .append(" confParties=").append(CTITrace.participantInfoToString(ccnpiarr))
            .append(" controller=").append(ccnpi2 == null ? (string)null : ccnpi2.number)
            .append(" reason=").append(i3).append(" ]")
            .toString());
      }
    }

    // Line-less overload, so the trace names the ProviderCallParked field;
    // CTITrace.callForwardInfoToString renders the whole forward array.
    // getLineForwardAllStatusEnabled below is one of the two bool getters that return true.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void LineCallForwardChanged(CCNCallForwardInformation[] ccncfiarr) {
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append("{Line:").append((Object)this.ProviderCallParked)
            .append("} LineCallForwardChanged [")
            .append(" forwardArray= ").append(CTITrace.callForwardInfoToString(ccncfiarr)).append("]").toString());
      }
    }

    // Same trace as the line-less overload, but the line shown is the one passed in.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void LineCallForwardChanged(ICCNLine iccnl, CCNCallForwardInformation[] ccncfiarr) {
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append("{Line:").append(iccnl)
            .append("} LineCallForwardChanged [")
            .append(" forwardArray= ")
            .append(CTITrace.callForwardInfoToString(ccncfiarr)).append("]")
            .toString());
      }
    }

    // Prints the transaction, controller and GCID details, then str6 and str7 joined by a colon
    // with no label, for example "a:b]".
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void LineTransferStartedEvent(ICCNLine iccnl, int i1, string str1, string str2,
        CCNGlobalCallID ccngcid1, CCNGlobalCallID ccngcid2, int i2, int i3, bool b, string str3,
        int i4, string str4, string str5, string str6, string str7, CCNCallID ccncid1, CCNCallID ccncid2) {
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append("{Line:").append((Object)this.ProviderCallParked).append("} LineTransferStartedEvent [")
            .append(" transactionID= ").append(i1)
            .append(" ControllerNumber= ").append(str1)
            .append(" ControllerName= ").append(str2)
            .append(" ControllerPartition= ").append(str4)
            .append(" SurvivingGCID= ").append(ccngcid1)
            .append(" OtherCallGCID= ").append(ccngcid2)
            .append(" SurvivingCallType= ").append(i2)
            .append(" OtherCallType= ").append(i3)
            .append(" controllerDeviceName= ").append(str5)
            .append(str6).append(":").append(str7).append("]").toString());
      }
    }
    
    // success comes from b1 alone, converted to 1 or 0 and back to a bool for printing.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void LineTransferEndedEvent(ICCNLine iccnl, int i, bool b1, bool b2, ICCNCall[] iccncarr) {
      int success = b1 ? 1 : 0;
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append("{Line:").append((Object)this.ProviderCallParked)
            .append("} LineTransferEndedEvent [")
            .append(" transactionID= ").append(i)
            .append(" success= ").append(success != 0)
            .append("]").toString());
      }
    }

    // Writes one header line with the count of other-call GCIDs, then one line per GCID; the loop
    // runs only inside the tracing branch.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void LineConferenceStartedEvent(ICCNLine iccnl, int i1, string str1, string str2,
        CCNGlobalCallID ccngcid, CCNGlobalCallID[] ccngcidarr, bool b, string str3, int i2,
        string str4, string str5, string str6, int i3, int[] iarr, string str7, int i4,
        CCNPartyDnInfo ccnpdi, string str8, string str9, string str10, string str11,
        string str12, string str13) {
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append("{Line:").append((Object)this.ProviderCallParked).append("} LineConferenceStartedEvent [")
            .append(" transactionID= ").append(i1)
            .append(" ControllerNumber= ").append(str1)
            .append(" ControllerName= ").append(str2)
            .append(" ControllerPartition= ").append(str4)
            .append(" SurvivingGCID= ").append(ccngcid)
            .append(" Number of OtherCallGCIDs= ").append(ccngcidarr.Length)
            .append("controllerDeviceName= ").append(str8)
            .append("requestorDeviceName= ").append(str9)
            .append("]").toString());
        // For an array of two IDs this adds "OtherCallGCID[0]= ..." and "OtherCallGCID[1]= ...";
        // an empty array adds no lines after a header showing 0, and a null array throws at
        // Length.
        int index = 0;
        while (index < ccngcidarr.Length) {
          this.CTQF.ctiDebugTrace(new StringBuffer()
            .append(" OtherCallGCID[")
            .append(index).append("]= ")
            .append(ccngcidarr[index])
            .toString());
          index++;
        }
      }
    }

    // Mirrors LineTransferEndedEvent: only the transaction ID and the success flag from b1 are
    // printed.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void LineConferenceEndedEvent(ICCNLine iccnl, int i, bool b1, bool b2, ICCNCall[] iccncarr,
        string str1, string str2, string str3, string str4) {
      int success = b1 ? 1 : 0;
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append("{Line:").append((Object)this.ProviderCallParked).append("} LineConferenceEndedEvent [")
            .append(" transactionID= ").append(i)
            .append(" success= ").append(success != 0)
            .append("]").toString());
      }
    }

    // remoteInUse is taken from b; the transaction ID appears twice in the resulting line.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void LineBargeStartedEvent(ICCNLine iccnl,
        int i1, string str1, string str2,
        CCNGlobalCallID ccngcid1, CCNGlobalCallID ccngcid2,
        bool b, string str3, int i2, string str4) {
      // The same bool-to-int-to-bool step as in the other handlers: true prints true.
      int remoteInUse = b ? 1 : 0;
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append("{Line:").append((Object)this.ProviderCallParked).append("} LineBargeStartedEvent [")
            .append(" transactionID= ").append(i1)
            .append("ControllerNumber= ").append(str2)
            .append("ControllerName= ").append(str1)
            .append("ControllerPartition= ").append(str4)
            .append(" transactionID= ").append(i1)
            .append(" SurvivingGCID= ").append(ccngcid1)
            .append(" OtherCallGCID= ").append(ccngcid2)
            .append("bRemoteInUse= ").append(remoteInUse != 0)
            .append("]").toString());
      }
    }

    // b1 is the success flag and b2 the remote-in-use flag, each converted to 1 or 0 and printed
    // back as a bool.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void LineBargeEndedEvent(ICCNLine iccnl, int i, bool b1, bool b2) {
      int remoteInUse = b2 ? 1 : 0;
      int success = b1 ? 1 : 0;
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append("{Line:").append((Object)this.ProviderCallParked).append("} LineBargeEndedEvent [")
            .append(" transactionID= ").append(i)
            .append(" bRemoteInUse= ").append(remoteInUse != 0)
            .append(" success= ").append(success != 0)
            .append("]").toString());
      }
    }

    // Same trace layout as LineBargeStartedEvent under the CBarge event name; the trailing string,
    // int and party DN arguments are not printed.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void LineCBargeStartedEvent(ICCNLine iccnl,
        int i1, string str1, string str2,
        CCNGlobalCallID ccngcid1, CCNGlobalCallID ccngcid2,
        bool b, string str3, int i2, string str4, string str5, string str6, string str7,
        int i3, CCNPartyDnInfo ccnpdi) {
      int remoteInUse = b ? 1 : 0;
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append("{Line:").append((Object)this.ProviderCallParked).append("} LineCBargeStartedEvent [")
            .append(" TransactionID= ").append(i1)
            .append(" ControllerNumber= ").append(str2)
            .append(" ControllerName= ").append(str1)
            .append(" ControllerPartition=").append(str4)
            .append(" transactionID= ").append(i1)
            .append(" SurvivingGCID= ").append(ccngcid1)
            .append(" OtherCallGCID= ").append(ccngcid2)
            .append("bRemoteInUse= ").append(remoteInUse != 0)
            .append("]").toString());
      }
    }

    // Same flag mapping as LineBargeEndedEvent: b1 is success and b2 is remote-in-use.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void LineCBargeEndedEvent(ICCNLine iccnl, int i, bool b1, bool b2) {
      int remoteInUse = b2 ? 1 : 0;
      int success = b1 ? 1 : 0;
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append("{Line:").append((Object)this.ProviderCallParked).append("} LineCBargeEndedEvent [")
            .append(" transactionID= ").append(i)
            .append(" bRemoteInUse= ").append(remoteInUse != 0)
            .append(" success= ").append(success != 0)
            .append("]").toString());
      }
    }

    // Empty body; getExistingCallCompletedEnabled below returns false.
    public void ExistingCallCompletedEvent(ICCNLine iccnl) {
    }

    // Trace-only, although getHoldReversionEnabled below returns true, one of the two bool getters
    // that do.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CallHoldReversionEvent(ICCNCall iccnc) {
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append("{Line:").append((Object)this.ProviderCallParked)
            .append("|").append(iccnc)
            .append("} CallHoldReversionEvent []")
            .toString());
      }
    }

    // These short traces print no brace or separator: with ProviderCallParked still null and ID 5
    // the line reads "(5)nullRecordingStEv".
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CallRecordingStartedEvent(ICCNCall iccnc) {
      if (this.CTQF.ctiDebugTraceEnabled()) {
          this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append((Object)this.ProviderCallParked)
            .append("RecordingStEv").toString());
      }
    }

    // Same short layout as the recording-started trace; the two int arguments are not printed.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CallRecordingEndedEvent(ICCNCall iccnc, int i1, int i2) {
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append((Object)this.ProviderCallParked)
            .append("RecordingEndEv").toString());
      }
    }

    // Short-layout trace; the two int arguments are not included.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CallMonitoringStartedEvent(ICCNCall iccnc, int i1, int i2) {
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append((Object)this.ProviderCallParked)
            .append("MonitoringStEv").toString());
      }
    }

    // Short-layout trace; none of the four int arguments are included.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CallMonitoringEndedEvent(ICCNCall iccnc, int i1, int i2, int i3, int i4) {
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append((Object)this.ProviderCallParked)
            .append("MonitoringEndedEv").toString());
      }
    }

    // Short-layout trace; the attribute info object is not printed.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CallAttributeInfoEvent(ICCNCall iccnc, CCNCallAttributeInfo ccncai) {
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append((Object)this.ProviderCallParked)
            .append("AttributeInfoEvent")
            .toString());
      }
    }

    // Short-layout trace with a trailing space after the event name.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CallPresentEvent(ICCNCall iccnc) {
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append((Object)this.ProviderCallParked)
            .append("CallPresentEvent ").toString());
      }
    }
    
    // Reads the intercom target number and both labels from the line while tracing, so a null line
    // throws only when tracing is on.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void LineIntercomInfoChangedEv(ICCNLine iccnl) {
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append("{Line:").append((Object)iccnl).append("} LineIntercomInfoChangedEv [")
            .append(" IntercomTargetInfo: DN=").append(iccnl.getIntercomTargetNumber())
            .append(" AsciiLabel=").append(iccnl.getIntercomTargetAsciiLabel())
            .append(" UnicodeLabel=").append(iccnl.getIntercomTargetUnicodeLabel())
            .append("]").toString());
      }
    }

    // Same intercom fields as LineIntercomInfoChangedEv, plus the failure reason as a raw int.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void LineIntercomInfoRestorationFailedEv(ICCNLine iccnl, int i) {
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append("{Line:").append((Object)iccnl).append("} LineIntercomInfoRestorationFailedEv [")
            .append(" IntercomTargetInfo: DN=").append(iccnl.getIntercomTargetNumber())
            .append(" AsciiLabel=").append(iccnl.getIntercomTargetAsciiLabel())
            .append(" UnicodeLabel=").append(iccnl.getIntercomTargetUnicodeLabel())
            .append(" reason=").append(i)
            .append("]").toString());
      }
    }

    // There is no space between the event name and "to", so i equal to 2 prints
    // "...RecordConfigChangedto 2".
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void LineRecordingConfigChanged(ICCNLine iccnl, int i) {
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append("Line:").append((Object)iccnl)
            .append("RecordConfigChanged").append("to ")
            .append(i)
            .toString());
      }
    }

    // Prints the old pickup group as str1/str2 and the new one as str3/str4.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void LinePickupGroupChanged(ICCNLine iccnl, string str1, string str2, string str3, string str4) {
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append("Line:").append((Object)iccnl)
            .append(" Pickup Group Info changed from ").append(str1).append("/").append(str2)
            .append(" to ").append(str3)
            .append("/").append(str4)
            .toString());
      }
    }

    // The first call is shown as the event's call and the second as the consult call.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CallFeatureCancelledEvent(ICCNCall iccnc1, ICCNCall iccnc2) {
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append("{Line:").append((Object)this.ProviderCallParked)
            .append("|").append(iccnc1)
            .append("} CallFeatureCancelledEvent [ consultCall =")
            .append((Object)iccnc2).append(" ]").toString());
      }
    }

    // The park state is decoded by CTITrace.parkState. Park DN and parked party are each printed
    // as number:partition, and the existing flag b goes through the usual 1/0 round trip.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void LineParkStatusEvent(ICCNLine iccnl, CCNGlobalCallID ccngcid, string str1,
              int i, string str2, string str3, string str4, string str5, bool b) {
      int existing = b ? 1 : 0;
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append("{Line:").append(iccnl)
            .append("} LineParkStatusEvent [")
            .append(" GCID of call:").append(ccngcid)
            .append(" Transaction ID: ").append(str1)
            .append(" Park Status: ").append(CTITrace.parkState(i))
            .append(" ParkDN:partition :").append(str2).append(":").append(str3)
            .append(" parkedParty:partition :").append(str4).append(":").append(str5)
            .append(" isExisting :").append(existing != 0)
            .append("]").toString());
      }
    }

    // Cause, monitor target CID and transaction ID are printed as raw ints; the target DN,
    // partition and initiator device come from the string arguments.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void LineMonitorTerminatedEvent(ICCNLine iccnl, int i1, int i2, string str1,
        string str2, int i3, string str3) {
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append("{Line:").append(iccnl)
            .append("} LineMonitorTerminatedEvent [")
            .append(" Transaction ID : ").append(i1)
            .append(" Cause : ").append(i2)
            .append(" Monitor Target DN : ").append(str1)
            .append(" Monitor Target Partition : ").append(str2)
            .append(" Monitor Taget CID : ").append(i3)
            .append(" Initiator Device : ").append(str3)
            .append(" ]").toString());
      }
    }

    // Appends the associated-info string after the event name with no label.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void LineAssociatedInfoChanged(ICCNLine iccnl, string str) {
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append("{Line:").append(iccnl)
            .append("} LineAssociatedInfoChanged ").append(str)
            .toString());
      }
    }

    // Uses a "{Call:" prefix instead of "{Line:" and separates the status with a tab character.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CallOrphanStatusEvent(ICCNCall iccnc, int i) {
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append("{Call:").append(iccnc)
            .append("} CallOrphanStatusEvent status=\t")
            .append(i)
            .toString());
      }
    }

    // Call-scoped trace with no extra fields.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CallSendMediaToBIBStartedEvent(ICCNCall iccnc) {
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append("{Call:").append(iccnc)
            .append("} CallSendMediaToBIBStartedEvent")
            .toString());
      }
    }

    // Prints the result as a raw int after "result=".
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CallSendMediaToBIBEndedEvent(ICCNCall iccnc, int i) {
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append("{Call:").append(iccnc)
            .append("} CallSendMediaToBIBEndedEvent result=").append(i)
            .toString());
      }
    }

    // The two ints are printed under the labels mType and tDir, in that order.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CallMonitorUpdatedEvent(ICCNCall iccnc, int i1, int i2) {
      if (this.CTQF.ctiDebugTraceEnabled()) {
        this.CTQF.ctiDebugTrace(
            new StringBuffer()
            .append("(").append(this.append).append(")")
            .append("{Call:").append(iccnc)
            .append("} CallMonitorUpdatedEvent [")
            .append(" mType : ").append(i1)
            .append(" tDir : ").append(i2)
            .append(" ]").toString());
      }
    }

    // This and most of the get...Enabled methods below return constants. The bool getters return
    // false, except getLineForwardAllStatusEnabled and getHoldReversionEnabled, which return true.
    public bool getGlobalCallIDChangedEnabled() {
      return false;
    }

    public bool getDTMFEnabled() {
      return false;
    }

    public bool getCallStateChangedEnabled() {
      return this.I;
    }

    public bool getCallPartyInfoChangedEnabled() {
      return this.I;
    }

    public bool getExistingCallEventEnabled() {
      return this.I;
    }

    public bool getNewCallEventEnabled() {
      return this.I;
    }

    // Returns true regardless of any state.
    public bool getLineForwardAllStatusEnabled() {
      return true;
    }

    public bool getLineInfoChangedEnabled() {
      return false;
    }

    // The one getter typed int rather than bool; it returns 0.
    public int getToneChangedEnabled() {
      return 0;
    }

    public bool getRingEnabled() {
      return false;
    }

    public bool getTransferStartedEventEnabled() {
      return false;
    }

    public bool getTransferEndedEventEnabled() {
      return false;
    }

    public bool getTransferFailedEventEnabled() {
      return false;
    }

    public bool getConferenceStartedEventEnabled() {
      return false;
    }

    public bool getConferenceEndedEventEnabled() {
      return false;
    }

    public bool getConferenceFailedEventEnabled() {
      return false;
    }

    public bool getBargeStartedEventEnabled() {
      return false;
    }

    public bool getBargeEndedEventEnabled() {
      return false;
    }

    public bool getCBargeStartedEventEnabled() {
      return false;
    }

    public bool getCBargeEndedEnabled() {
      return false;
    }

    public bool getCallSelectChangedEventEnabled() {
      return false;
    }

    public bool getPrivacyChangedEventEnabled() {
      return false;
    }

    public bool getExistingCallCompletedEnabled() {
      return false;
    }

    // Returns true regardless of any state, unlike the other event-type getters around it.
    public bool getHoldReversionEnabled() {
      return true;
    }

    public bool getIntercomInfoChangedEnabled() {
      return false;
    }

    public bool getIntercomInfoRestorationFailedEnabled() {
      return false;
    }

    public bool getCallRecordingStartedEventEnabled() {
      return false;
    }

    public bool getCallRecordingEndedEventEnabled() {
      return false;
    }

    public bool getCallMonitoringStartedEventEnabled() {
      return false;
    }

    public bool getCallMonitoringEndedEventEnabled() {
      return false;
    }

    public bool getCallAttributeInfoEventEnabled() {
      return false;
    }

    public bool getCallSecurityStatusUpdateEnabled() {
      return false;
    }

    public bool getCallPresentEventEnabled() {
      return false;
    }

    public bool getParkStatusEventEnabled() {
      return false;
    }

    public bool getCallFeatureCancelledEventEnabled() {
      return false;
    }

    public bool getMonitoringTerminatedEventEnabled() {
      return false;
    }

    public bool getCallOrphanStatusEventEnabled() {
      return false;
    }

    public bool getLineHuntCallStatusEventEnabled() {
      return false;
    }

    public bool getCallMonitorUpdatedEventEnabled() {
      return false;
    }

    public bool getCallSendMediaToBIBEventsEnabled() {
      return false;
    }
    #endregion

    // Provider set by the constructor; every handler traces through it, and three handlers forward
    // call data to its ProviderCallParked method.
    internal ProviderImpl CTQF;
    // Shared answer for the four getters that return it; the constructor sets it to false.
    internal bool I;
    // Line shown in the "{Line:...}" part of most traces; the constructor leaves it null.
    internal ICCNLine ProviderCallParked;
    // Provider ID captured at construction and printed inside parentheses at the start of most
    // traces.
    internal string append;
  }
}
