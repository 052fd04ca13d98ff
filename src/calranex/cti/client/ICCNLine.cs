/*
 * Contract for one line on a device. It is opened with an ICCNLineEvents listener, can then be
 * queried for identity, state, labels, forwarding and intercom and pickup settings, and acts on
 * calls through Connect, UnPark, Pickup and startMonitor. Members marked with the Throws attribute
 * from IKVM.Attributes declare CCNException as a checked exception, so Java-side callers must
 * handle it. getDevice returns the ICCNDevice for the line.
 */
namespace com.calranex.cti.client;

using IKVM.Attributes;

public interface ICCNLine
{
    /// <summary>
    /// These constants are compile-time values copied into the code that uses them, so changing one
    /// means recompiling those callers.
    /// </summary>
    public const string DEFAULT_MEDIA_DEVICE_NAME = "";

    public const int DEFAULT_MEDIA_RESOURCE_ID = 0;

    /// <summary>
    /// Open takes the ICCNLineEvents listener for this line and may throw CCNException.
    /// </summary>
    [Throws(new string[] {"com.calranex.cti.client.CCNException"})]
    void Open(ICCNLineEvents iccnle);

    string getName();

    string getPartition();

    [Throws(new string[] {"com.calranex.cti.client.CCNException"})]
    void Close();

    bool isOpen();

    [Throws(new string[] {"com.calranex.cti.client.CCNException"})]
    void Connect(CCNGlobalCallID ccngcid, string str, string str1, byte[] barr, string str2, int i, int j);

    /// <summary>
    /// SetMessageWaiting takes fourteen positional arguments: a string followed by a repeating mix
    /// of ints and four flags. A call site must match the order exactly, because same-typed
    /// arguments swapped in place still compile.
    /// </summary>
    [Throws(new string[] {"com.calranex.cti.client.CCNException"})]
    void SetMessageWaiting(string str, int i, bool flag, int j, int k, bool flag1, int l, int i1,
        bool flag2, int j1, int k1, bool flag3, int l1, int i2);

    /// <summary>
    /// Returns a java.util.Enumeration, walked with hasMoreElements and nextElement. Its elements
    /// come back as plain objects that callers must cast.
    /// </summary>
    java.util.Enumeration EnumerateCalls();

    ICCNDevice getDevice();

    int getInstance();

    int getState();

    bool isRestricted();

    [Throws(new string[] {"com.calranex.cti.client.CCNException"})]
    void ChangeEventFilter();

    [Throws(new string[] {"com.calranex.cti.client.CCNException"})]
    ICCNLineInfo getInfo();

    [Throws(new string[] {"com.calranex.cti.client.CCNException"})]
    void SetCallForward(CCNCallForwardInformation[] ccncfiarr);

    [Throws(new string[] {"com.calranex.cti.client.CCNException"})]
    CCNCallForwardInformation[] getCtiForwarding();

    [Throws(new string[] {"com.calranex.cti.client.CCNException"})]
    void SetRingerStatus(int i);

    [Throws(new string[] {"com.calranex.cti.client.CCNException"})]
    void UnPark(CCNGlobalCallID ccngcid, string str, string str1);

    [Throws(new string[] {"com.calranex.cti.client.CCNException"})]
    void setAutoAcceptStatus(int i);

    int getAutoAcceptStatus();

    string getDisplayName();

    string getUnicodeDisplayName();

    int getAutoAnswerStatus();

    bool isIntercomLine();

    bool isIntercomTargetSet();

    /// <summary>
    /// The intercom target is exposed twice, as default values and as current values. Each has a
    /// number plus ASCII and Unicode labels. setIntercomInfo takes three strings and
    /// resetIntercomTarget takes none.
    /// </summary>
    string getDefaultIntercomTargetNumber();

    string getDefaultIntercomTargetAsciiLabel();

    string getDefaultIntercomTargetUnicodeLabel();

    string getIntercomTargetNumber();

    string getIntercomTargetAsciiLabel();

    string getIntercomTargetUnicodeLabel();

    [Throws(new string[] {"com.calranex.cti.client.CCNException"})]
    void setIntercomInfo(string str, string str1, string str2);

    [Throws(new string[] {"com.calranex.cti.client.CCNException"})]
    void resetIntercomTarget();

    int getRecordingConfig();

    [Throws(new string[] {"com.calranex.cti.client.CCNException"})]
    void startMonitor(CCNGlobalCallID ccngcid, string str, string str1, string str2, int i, int j, int k);

    [Throws(new string[] {"com.calranex.cti.client.CCNException"})]
    CCNGlobalCallID Pickup(int i, string str);

    string getPickupGroupNumber();

    string getPickupGroupPartition();

    int getMaxCalls();

    int getBusyTrigger();

    string getAsciiLabel();

    string getUnicodeLabel();

    string getVMPilotDN();
}
