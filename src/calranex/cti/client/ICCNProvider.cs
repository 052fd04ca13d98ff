/*
 * Top-level client contract for a server connection. It carries connection settings, including
 * server name, login, password, app info, instance id, TFTP and CAPF servers, certificate path and
 * FIPS mode, plus an Open that takes an ICCNProviderEvents listener. It hands out ICCNDevice
 * objects through EnumerateDevices, GetDevice and CreateDevice, opens park numbers with an
 * ICCNLineEvents listener, and reports capability flags through its can... methods. Members marked
 * Throws declare CCNException.
 */
namespace com.calranex.cti.client;

using IKVM.Attributes;

public interface ICCNProvider
{
    /// <summary>
    /// 257 matches the CTI_MANAGER_FAILURE constants in LINECLOSEREASON and LINEOUTOFSERVICEREASON,
    /// which sit apart from those types' small codes starting at 0.
    /// </summary>
    public const int CTI_MANAGER_FAILURE = 257;

    string getServerName();

    string getCurrentServerName();

    void setServerName(string str);

    string getLogin();

    void setLogin(string str);

    string getPassword();

    void setPassword(string str);

    string getAppInfo();

    string getProviderID();

    int getCTIProviderID();

    void setAppInfo(string str);

    [Throws(new string[] {"com.calranex.cti.client.CCNException"})]
    void Open(ICCNProviderEvents iccnpe);

    [Throws(new string[] {"com.calranex.cti.client.CCNException"})]
    void Close();

    [Throws(new string[] {"com.calranex.cti.client.CCNException"})]
    java.util.Enumeration EnumerateDevices();

    [Throws(new string[] {"com.calranex.cti.client.CCNException"})]
    ICCNDevice GetDevice(string str);

    [Throws(new string[] {"com.calranex.cti.client.CCNException"})]
    ICCNDevice CreateDevice(string str);

    [Throws(new string[] {"com.calranex.cti.client.CCNException"})]
    void RemoveDevice(string str);

    bool isOnlyCreatedDynamically(string str);

    [Throws(new string[] {"com.calranex.cti.client.CCNException"})]
    CCNGlobalCallID CreateGlobalCallID();

    /// <summary>
    /// The callback guard is a plain bool with a setter and getter.
    /// </summary>
    void setCallbackGuardEnabled(bool flag);

    bool getCallbackGuardEnabled();

    bool canControlAnyDevice();

    bool canMonitorParkDNs();

    [Throws(new string[] {"com.calranex.cti.client.CCNException"})]
    java.util.Enumeration EnumerateParkDns();

    [Throws(new string[] {"com.calranex.cti.client.CCNException"})]
    void RegisterFeature(int i);

    /// <summary>
    /// OpenParkDns takes the same listener type as ICCNLine.Open. CloseParkDns takes no arguments.
    /// </summary>
    [Throws(new string[] {"com.calranex.cti.client.CCNException"})]
    void OpenParkDns(ICCNLineEvents iccnle);

    [Throws(new string[] {"com.calranex.cti.client.CCNException"})]
    void CloseParkDns();

    string getCallManagerVersion();

    [Throws(new string[] {"com.calranex.cti.client.CCNException"})]
    MediaDeviceConfigInfo GetDeviceConfigInfo(string str);

    int getAppDSCPValue();

    void setInstanceID(string str);

    string getInstanceID();

    void setTFTPServer(string str);

    string getTFTPServer();

    void setCAPFServer(string str);

    string getCAPFServer();

    void setCertificatePath(string str);

    string getCertificatePath();

    void setSecurityOptions(bool flag);

    bool getSecurityOptions();

    void setFIPSCompliant(bool flag);

    bool isFIPSCompliant();

    /// <summary>
    /// setCertStorePassphrase and setSSOTicket are the only settings here with no matching getter.
    /// </summary>
    void setCertStorePassphrase(string str);

    bool canModifyCallingParty();

    bool canMonitor();

    bool canRecord();

    bool canSupportIPv6();

    bool canSupportConnectedTransferConference();

    bool canObserveTerminalsWithRollOverMode();

    bool canAutoPickup();

    object getSharedlineLock();

    [Throws(new string[] {"com.calranex.cti.client.CCNException"})]
    java.util.Enumeration EnumerateCalls();

    [Throws(new string[] {"com.calranex.cti.client.CCNException"})]
    void registerPickupAlert(string str, string str1);

    [Throws(new string[] {"com.calranex.cti.client.CCNException"})]
    void unregisterPickupAlert(string str, string str1);

    CCNPickupGroup[] getRegisteredPickupGroups();

    void setSSOTicket(string str);
}
