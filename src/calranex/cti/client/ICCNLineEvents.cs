/*
 * Callback contract for line listeners, the type taken by ICCNLine.Open and
 * ICCNProvider.OpenParkDns. It receives line lifecycle notices; per-call state, tone, DTMF and
 * party-info changes; and started and ended notices for conference, transfer, barge, recording and
 * monitoring. Bool getters ending in Enabled are declared apart from the callbacks, and
 * getToneChangedEnabled alone returns int. Some getters, such as those for transfer failure,
 * conference failure and hunt call status, have no callback declared here under a matching name.
 * Some callbacks, such as LineClosed and ConferenceStateChanged, have no getter.
 */
namespace com.calranex.cti.client;

public interface ICCNLineEvents
{
    void LineClosed(ICCNLine iccnl, int i);

    void LineOutOfService(ICCNLine iccnl, int i);

    void LineInService(ICCNLine iccnl);

    void AutoAcceptStatusChanged(ICCNLine iccnl, int i);

    bool getCallStateChangedEnabled();

    bool getCallSecurityStatusUpdateEnabled();

    /// <summary>
    /// CallStateChanged, NewCall and ExistingCall each receive the ICCNCall together with an
    /// ICCNCallInfo argument in the first two positions.
    /// </summary>
    void CallStateChanged(ICCNCall iccnc, ICCNCallInfo iccnci, int i, int j, string str,
        string str1, int k, int l);

    void NewCall(ICCNCall iccnc, ICCNCallInfo iccnci, int i, byte[] barr, int j, int k,
        int l, string str, int i1);

    /// <summary>
    /// ExistingCall takes nineteen parameters. Its first seven share types and positions with
    /// NewCall, and getExistingCallCompletedEnabled pairs with ExistingCallCompletedEvent further
    /// down.
    /// </summary>
    void ExistingCall(ICCNCall iccnc, ICCNCallInfo iccnci, int i, byte[] barr, int j, int k,
        int l, int i1, CCNParticipantInfo[] ccnpiarr, string str, int j1, bool flag,
        bool flag1, bool flag2, string str1, string str2, bool flag3, int k1, string str3);

    void CallSecurityStatusUpdateEvent(ICCNCall iccnc, int i);

    void CallClosed(ICCNCall iccnc, CCNCallID ccncid, CCNGlobalCallID ccngcid, int i);

    void PlayDTMFComplete(ICCNCall iccnc, int i, int j);

    bool getDTMFEnabled();

    void DTMF(ICCNCall iccnc, int i);

    bool getRingEnabled();

    void Ring(ICCNCall iccnc);

    /// <summary>
    /// Unlike every other Enabled getter in this interface, this one returns int rather than bool,
    /// so an implementer returns a number here.
    /// </summary>
    int getToneChangedEnabled();

    void ToneChanged(ICCNCall iccnc, int i, int j, int k, int l);

    bool getGlobalCallIDChangedEnabled();

    /// <summary>
    /// GlobalCallIDChanged receives two CCNGlobalCallID values in fixed order, and both have the
    /// same type. Swapping them still compiles.
    /// </summary>
    void GlobalCallIDChanged(ICCNCall iccnc, ICCNCallInfo iccnci, CCNGlobalCallID ccngcid,
        CCNGlobalCallID ccngcid1);

    bool getCallPartyInfoChangedEnabled();

    void CallPartyInfoChanged(ICCNCall iccnc, ICCNCallInfo iccnci, bool flag, bool flag1,
        int i);

    /// <summary>
    /// ConferenceStateChanged has fifteen parameters and no Enabled getter of its own.
    /// </summary>
    void ConferenceStateChanged(ICCNCall iccnc, int i, CCNGlobalCallID ccngcid, int j,
        CCNParticipantInfo ccnpi, CCNParticipantInfo[] ccnpiarr, CCNParticipantInfo ccnpi1,
        int k, ICCNCall[] iccncarr, CCNParticipantInfo ccnpi2, string str, string str1,
        string str2, bool flag, string str3);

    void LineCallForwardChanged(ICCNLine iccnl, CCNCallForwardInformation[] ccncfiarr);

    bool getLineForwardAllStatusEnabled();

    bool getExistingCallEventEnabled();

    bool getNewCallEventEnabled();

    /// <summary>
    /// LineConferenceStartedEvent takes twenty-three positional parameters. Each of the four
    /// Line...EndedEvent callbacks begins with the line, an int and two flags.
    /// </summary>
    void LineConferenceStartedEvent(ICCNLine iccnl, int i, string str, string str1,
        CCNGlobalCallID ccngcid, CCNGlobalCallID[] ccngcidarr, bool flag, string str2, int j,
        string str3, string str4, string str5, int k, int[] iarr, string str6, int l,
        CCNPartyDnInfo ccnpdi, string str7, string str8, string str9, string str10,
        string str11, string str12);

    void LineConferenceEndedEvent(ICCNLine iccnl, int i, bool flag, bool flag1, ICCNCall[]
        iccncarr, string str, string str1, string str2, string str3);

    void LineTransferStartedEvent(ICCNLine iccnl, int i, string str, string str1,
        CCNGlobalCallID ccngcid, CCNGlobalCallID ccngcid1, int j, int k, bool flag,
        string str2, int l, string str3, string str4, string str5, string str6, CCNCallID
        ccncid, CCNCallID ccncid1);

    void LineTransferEndedEvent(ICCNLine iccnl, int i, bool flag, bool flag1, ICCNCall[]
        iccncarr);

    void LineBargeStartedEvent(ICCNLine iccnl, int i, string str, string str1,
        CCNGlobalCallID ccngcid, CCNGlobalCallID ccngcid1, bool flag, string str2, int j,
        string str3);

    void LineBargeEndedEvent(ICCNLine iccnl, int i, bool flag, bool flag1);

    void LineCBargeStartedEvent(ICCNLine iccnl, int i, string str, string str1,
        CCNGlobalCallID ccngcid, CCNGlobalCallID ccngcid1, bool flag, string str2, int j,
        string str3, string str4, string str5, string str6, int k, CCNPartyDnInfo ccnpdi);

    void LineCBargeEndedEvent(ICCNLine iccnl, int i, bool flag, bool flag1);

    /// <summary>
    /// CallPrivacyChangedEvent and CallSelectChangedEvent have identical nineteen-parameter lists,
    /// so only the method name tells them apart.
    /// </summary>
    void CallPrivacyChangedEvent(ICCNCall iccnc, string str, string str1, string str2, string
        str3, string str4, string str5, int i, bool flag, bool flag1, bool flag2, bool flag3,
        string str6, string str7, int j, int k, string str8, string str9, string str10);

    void CallSelectChangedEvent(ICCNCall iccnc, string str, string str1, string str2, string
        str3, string str4, string str5, int i, bool flag, bool flag1, bool flag2, bool flag3,
        string str6, string str7, int j, int k, string str8, string str9, string str10);

    void CallHoldReversionEvent(ICCNCall iccnc);

    void CallRecordingStartedEvent(ICCNCall iccnc);

    void CallRecordingEndedEvent(ICCNCall iccnc, int i, int j);

    void CallMonitoringStartedEvent(ICCNCall iccnc, int i, int j);

    void CallMonitoringEndedEvent(ICCNCall iccnc, int i, int j, int k, int l);

    void CallAttributeInfoEvent(ICCNCall iccnc, CCNCallAttributeInfo ccncai);

    void CallPresentEvent(ICCNCall iccnc);

    void CallFeatureCancelledEvent(ICCNCall iccnc, ICCNCall iccnc1);

    void CallOrphanStatusEvent(ICCNCall iccnc, int i);

    void CallSendMediaToBIBStartedEvent(ICCNCall iccnc);

    void CallSendMediaToBIBEndedEvent(ICCNCall iccnc, int i);

    /// <summary>
    /// Each feature getter here is a plain bool. getCBargeEndedEnabled drops the Event suffix that
    /// its neighbors use.
    /// </summary>
    bool getTransferStartedEventEnabled();

    bool getTransferEndedEventEnabled();

    bool getTransferFailedEventEnabled();

    bool getConferenceStartedEventEnabled();

    bool getConferenceEndedEventEnabled();

    bool getConferenceFailedEventEnabled();

    bool getBargeStartedEventEnabled();

    bool getBargeEndedEventEnabled();

    bool getCBargeStartedEventEnabled();

    bool getCBargeEndedEnabled();

    bool getCallSelectChangedEventEnabled();

    bool getPrivacyChangedEventEnabled();

    bool getHoldReversionEnabled();

    bool getExistingCallCompletedEnabled();

    bool getIntercomInfoChangedEnabled();

    bool getIntercomInfoRestorationFailedEnabled();

    bool getCallRecordingStartedEventEnabled();

    bool getCallRecordingEndedEventEnabled();

    bool getCallMonitoringStartedEventEnabled();

    bool getCallMonitoringEndedEventEnabled();

    bool getCallAttributeInfoEventEnabled();

    bool getCallPresentEventEnabled();

    bool getCallFeatureCancelledEventEnabled();

    bool getParkStatusEventEnabled();

    bool getMonitoringTerminatedEventEnabled();

    bool getCallOrphanStatusEventEnabled();

    bool getCallMonitorUpdatedEventEnabled();

    bool getCallSendMediaToBIBEventsEnabled();

    void ExistingCallCompletedEvent(ICCNLine iccnl);

    void LineIntercomInfoChangedEv(ICCNLine iccnl);

    void LineIntercomInfoRestorationFailedEv(ICCNLine iccnl, int i);

    void LineRecordingConfigChanged(ICCNLine iccnl, int i);

    void LinePickupGroupChanged(ICCNLine iccnl, string str, string str1, string str2,
        string str3);

    void LineParkStatusEvent(ICCNLine iccnl, CCNGlobalCallID
        ccngcid, string str, int i, string str1, string str2, string str3, string str4, bool
        flag);

    void LineAssociatedInfoChanged(ICCNLine iccnl, string str);

    void LineMonitorTerminatedEvent(ICCNLine iccnl, int i, int j, string str, string str1, int k,
        string str2);

    /// <summary>
    /// No callback with a matching name is declared for this getter.
    /// </summary>
    bool getLineHuntCallStatusEventEnabled();

    void CallMonitorUpdatedEvent(ICCNCall iccnc, int i, int j);

}
