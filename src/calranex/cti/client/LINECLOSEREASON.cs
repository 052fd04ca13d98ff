/*
 * Int codes for why a line closed. They run in sequence from 0 to 11, plus two outliers,
 * CTI_MANAGER_FAILURE at 257 and DEVICE_PROTOCOL_SWITCHOVER at 888, so code that checks the range
 * of a reason must allow for both.
 */
namespace com.calranex.cti.client;

public interface LINECLOSEREASON
{
    public const int UNKNOWN = 0;
    public const int CALL_MANAGER_FAILURE = 1;
    public const int DEVICE_UNREGISTERED = 2;
    public const int REHOMING_FAILURE = 3;
    public const int UNDEFINED_LINE = 4;
    public const int DEVICE_REMOVED = 5;
    public const int PROVIDER_CLOSING = 6;
    public const int UNSUPPORTED_PROTOCOL = 7;
    public const int LINE_RESTRICTED = 8;
    public const int NOT_SUPPORTED_MEDIA_TYPE = 9;
    public const int RESET_TIMER_EXPIRED = 10;
    public const int DEVICE_UNSUPPORTED_CONFIGURATION = 11;
    public const int CTI_MANAGER_FAILURE = 257;
    public const int DEVICE_PROTOCOL_SWITCHOVER = 888;
}
