/*
 * Int codes for IP addressing mode, running from IPV4 at 0 through UNKNOWN_ANATRED at 4.
 */
namespace com.calranex.cti.client;

public interface IPADDRESSINGMODE
{
    public const int IPV4 = 0;
    public const int IPV6 = 1;
    public const int IPV4_V6 = 2;
    public const int UNKNOWN = 3;
    public const int UNKNOWN_ANATRED = 4;
}
