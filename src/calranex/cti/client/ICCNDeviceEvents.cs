/*
 * Callback contract that a device listener implements. Most device-level events, such as key
 * presses, lamp, ring and display changes, media transmission and reception, media resources and
 * device-state changes, come with a bool getter named after the event. The interface only declares
 * each pair and nothing here links a getter to its callback, so an implementer must keep each
 * getter consistent with the callback it names. Arguments are mostly positional ints, strings and
 * byte arrays, so their order must match exactly.
 */
namespace com.calranex.cti.client;

public interface ICCNDeviceEvents
{
    bool getDeviceModeChangedEnabled();

    void DeviceModeChanged(ICCNDevice iccnd, int i);

    bool getKeyPressedEnabled();

    void KeyPressed(ICCNDevice iccnd, int i);

    bool getFeatureButtonPressedEnabled();

    void FeatureButtonPressed(ICCNDevice iccnd, int i, int i1);

    bool getLampModeChangedEnabled();

    void LampModeChanged(ICCNDevice iccnd, int i, int i1, int i2);

    bool getRingModeChangedEnabled();

    void RingModeChanged(ICCNDevice iccnd, int i);

    bool getDisplayChangedEnabled();

    void DisplayChanged(ICCNDevice iccnd, string str);

    bool getDeviceSoftKeyPressedEnabled();

    void DeviceSoftKeyPressed(ICCNDevice iccnd, int i, ICCNCall iccnc);

    /// <summary>
    /// DeviceClosed, DeviceOutOfService, DeviceInService, LineAdded and LineRemoved have no
    /// matching getter, so this interface gives an implementer no way to switch them off.
    /// </summary>
    void DeviceClosed(ICCNDevice iccnd, int i);

    void DeviceOutOfService(ICCNDevice iccnd, int i);

    void DeviceInService(ICCNDevice iccnd, int i, int i1, bool flag, int j);

    void LineAdded(ICCNDevice iccnd, ICCNLine iccnl, int i);

    void LineRemoved(ICCNDevice iccnd, ICCNLine iccnl, int i);

    bool getStartTransmissionEnabled();

    /// <summary>
    /// StartTransmission takes fourteen positional parameters: the device, a string, four ints, a
    /// flag, two ints, the call, a string, an int, its CCNCallID and a trailing int. An implementer
    /// has to keep this exact order.
    /// </summary>
    void StartTransmission(ICCNDevice iccnd, string str, int i,
        int i1, int i2, int i3, bool flag, int j,
        int k, ICCNCall iccnc, string str1, int l, CCNCallID ccncid, int i4);

    bool getStopTransmissionEnabled();

    void StopTransmission(ICCNDevice iccnd, ICCNCall iccnc, string str, int i, CCNCallID ccncid,
        int j);

    bool getStartReceptionEnabled();

    /// <summary>
    /// StartReception follows the StartTransmission layout with twelve parameters. It has one fewer
    /// int before the flag and one fewer between the flag and the call.
    /// </summary>
    void StartReception(ICCNDevice iccnd, string str, int i,
        int i1, int i2, bool flag, int j, ICCNCall
        iccnc, string str1, int k, CCNCallID ccncid, int l);

    bool getStopReceptionEnabled();

    void StopReception(ICCNDevice iccnd, ICCNCall iccnc, string str, int i, CCNCallID ccncid,
        int j);

    bool getTransmissionKeyEnabled();

    void TransmissionKey(ICCNDevice iccnd, ICCNCall iccnc, CCNCallID ccncid, int i,
        CCNMediaEncryptionKeyInfo ccnmeki);

    bool getReceptionKeyEnabled();

    void ReceptionKey(ICCNDevice iccnd, ICCNCall iccnc, CCNCallID ccncid, int i,
        CCNMediaEncryptionKeyInfo ccnmeki);

    bool getDeviceDataEnabled();

    void DeviceDataEvent(ICCNDevice iccnd, byte[] barr, int i);

    bool getOpenLogicalChannelEnabled();

    void CallOpenLogicalChannel(ICCNDevice iccnd, CCNCallID ccncid, ICCNCall iccnc, int i,
        int i1, int i2, int i3, bool flag);

    bool getSnapshotEnabled();

    /// <summary>
    /// getSnapshotEnabled is the only getter declared near SnapshotEvent and
    /// SnapshotCompletedEvent; the completion callback has none of its own.
    /// </summary>
    void SnapshotEvent(ICCNDevice iccnd, CCNMediaCallSecurityIndicator[] ccnmcsiarr);

    void SnapshotCompletedEvent(ICCNDevice iccnd);

    /// <summary>
    /// The device-state group names its getters EventFilter rather than Enabled, but each still
    /// returns bool and sits just before its callback.
    /// </summary>
    bool getDeviceStateIdleEventFilter();

    void DeviceStateIdleEvent(ICCNDevice iccnd);

    bool getDeviceStateAlertingEventFilter();

    void DeviceStateAlertingEvent(ICCNDevice iccnd);

    bool getDeviceStateHeldEventFilter();

    void DeviceStateHeldEvent(ICCNDevice iccnd);

    bool getDeviceStateActiveEventFilter();

    void DeviceStateActiveEvent(ICCNDevice iccnd);

    bool getDeviceStateWhisperEventFilter();

    void DeviceStateWhisperEvent(ICCNDevice iccnd);

    bool getMediaResourceAllocatedEnabled();

    void MediaResourceAllocated(ICCNDevice iccnd, int i, string str, int i1,
        byte[] barr, int j, int k, int l);

    bool getMediaResourceDeallocatedEnabled();

    void MediaResourceDeallocated(ICCNDevice iccnd, int i, int i1);

    bool getMediaResourceUpdatedEnabled();

    void MediaResourceUpdated(ICCNDevice iccnd, int i, int i1, byte[] barr, int j,
        int k);

    bool getMediaConnectionAddedEnabled();

    void MediaConnectionAdded(ICCNDevice iccnd, int i, int i1, int i2);

    bool getMediaConnectionRemovedEnabled();

    void MediaConnectionRemoved(ICCNDevice iccnd, int i, int i1, int i2);

    bool getExistingMediaResourceEnabled();

    void ExistingMediaResource(ICCNDevice iccnd, int i, int i1, string str, int j,
        byte[] barr, int k, int[] iarr);

    bool getExistingMediaResourceCompletedEnabled();

    void ExistingMediaResourceCompleted(ICCNDevice iccnd);

    bool getDNDChangedEnabled();

    void DNDChanged(ICCNDevice iccnd, bool flag);

    bool getDNDOptionChangedEnabled();

    void DNDOptionChanged(ICCNDevice iccnd, int i);

    /// <summary>
    /// DeviceOpenMediaPortForCall is declared before its getter, unlike the rest of the interface.
    /// Member order in an interface has no effect on behavior.
    /// </summary>
    void DeviceOpenMediaPortForCall(ICCNDevice iccnd, CCNCallID ccncid, ICCNCall iccnc, int
        i);

    bool getDeviceOpenMediaPortForCallEnabled();
}
