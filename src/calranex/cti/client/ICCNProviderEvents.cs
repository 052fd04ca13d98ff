/*
 * Callback contract passed to ICCNProvider.Open. It covers provider lifecycle (in service, out of
 * service, open completed, closed), device and line add, remove, restrict and activate notices,
 * registration changes, feature activation, pickup alerts and capability changes. DeviceRegistered
 * and DeviceUnregistered are overloaded, one form taking an ICCNDevice and the other a
 * CCNDeviceInfo, so an implementer must provide both.
 */
namespace com.calranex.cti.client;

public interface ICCNProviderEvents
{
    void ProviderInService();

    void DeviceAdded(ICCNDevice iccnd, int i);

    void DeviceRestricted(ICCNDevice iccnd, int i);

    void DeviceActivated(ICCNDevice iccnd);

    /// <summary>
    /// This form takes an array of devices, while ProviderDeviceConfigurationChanged_V2 takes a
    /// single device with remote destination info.
    /// </summary>
    void ProviderDeviceConfigurationChanged(ICCNDevice[] iccndarr);

    void DeviceRemoved(ICCNDevice iccnd, int i);

    /// <summary>
    /// This is the only Enabled getter in this interface; no other callback here has one.
    /// </summary>
    bool getDeviceRegisteredEnabled();

    void DeviceOpenedTerminal(ICCNDevice iccnd, int i);

    void LineRestricted(ICCNDevice iccnd, ICCNLine iccnl, int i);

    void LineActivated(ICCNDevice iccnd, ICCNLine iccnl);

    void ProviderOutOfService();

    void DeviceRegistered(ICCNDevice iccnd, int i, string str, int j, int k, int l, int i1);

    void FeatureActivated(int i, string str, string str1, string str2, string str3,
        string str4, string str5, string str6, string str7, string str8, string str9,
        string str10);

    void ProviderDeviceConfigurationChanged_V2(ICCNDevice iccnd, CCNRemoteDestinationInfo[]
        ccnrdiarr);

    void ProviderOpenCompleted(int i, com.calranex.cti.protocol.UnicodeString us, int j);

    void ProviderAuthenticationInfoEvent(int i);

    void FeatureActivationUnRegistered(int i, int j);

    void ProviderClosed(int i);

    void ProviderCallPickupAlert(string str, string str1, CCNGlobalCallID ccngcid,
        string str2, string str3, string str4, com.calranex.cti.protocol.UnicodeString us,
        bool flag, bool flag1, int i, CCNPartyDnInfo ccnpdi, string str5, string str6,
        string str7, com.calranex.cti.protocol.UnicodeString us1, bool flag2, bool flag3,
        int j, CCNPartyDnInfo ccnpdi1, int k);

    void ProviderPickupNotificationRegistrationClosedEvent(int i, string str, string str1);

    void ProviderDeviceIPAddressChanged(ICCNDevice iccnd);

    void providerCapabilityChanged(ICCNProviderCapability iccnpc);

    void DeviceUnregistered(ICCNDevice iccnd, int i, string str);

    void DeviceRegistered(CCNDeviceInfo ccndi, int i, string str, int j, int k, int l);

    void DeviceUnregistered(CCNDeviceInfo ccndi, int i, string str);
}
