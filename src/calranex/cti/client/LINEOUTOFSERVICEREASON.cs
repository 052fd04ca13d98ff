/*
 * Int codes for why a line went out of service. They run in sequence from 0 to 6, plus
 * CTI_MANAGER_FAILURE at 257.
 */
namespace com.calranex.cti.client;

public interface LINEOUTOFSERVICEREASON
{
    public const int UNKNOWN = 0;
    public const int CALL_MANAGER_FAILURE = 1;
    public const int REHOME_TO_HIGHER_PRIORITY_CM = 2;
    public const int NOCALLMANAGER_AVAILABLE = 3;
    public const int DEVICE_FAILURE = 4;
    public const int DEVICE_UNREGISTERED = 5;
    public const int ENERGYWISE_POWER_SAVE_PLUS = 6;
    public const int CTI_MANAGER_FAILURE = 257;
}
