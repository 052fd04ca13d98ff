/*
 * Query-only view of a line: Can... flags for call features; current and maximum counts of active,
 * held and hold-pending calls; a parked-call count; the message-waiting lamp mode; and Java-style
 * Enumeration and Hashtable collections. getLine returns an ICCNLine.
 */
namespace com.calranex.cti.client;

public interface ICCNLineInfo
{
    bool CanBlindTransfer();

    bool CanCompleteCall();

    bool CanConference();

    bool CanForward();

    bool CanHold();

    bool CanPark();

    bool CanTransfer();

    java.util.Enumeration EnumerateCalls();

    ICCNLine getLine();

    int getNumActiveCalls();

    int getNumCallsOnHold();

    int getNumHoldPending();

    int getMaxActiveCalls();

    int getMaxCallsOnHold();

    int getMessageWaitingLampMode();

    java.util.Hashtable getCtiForwardInfo();

    int getNumParkedCalls();

    int getMaxHoldPending();

    java.util.Enumeration EnumerateGlobalCallIDs();
}
