/*
 * Int codes for two media bit rates, starting at 1, so 0 has no name here.
 */
namespace com.calranex.cti.client;

public interface MEDIABITRATE
{
    public const int RATE_5_3 = 1;
    public const int RATE_6_4 = 2;
}
