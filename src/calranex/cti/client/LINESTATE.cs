/*
 * Int codes for line state. OUT_OF_SERVICE is 0, so a default int reads as out of service.
 */
namespace com.calranex.cti.client;

public interface LINESTATE
{
    public const int OUT_OF_SERVICE = 0;
    public const int IN_SERVICE = 1;
    public const int UNKNOWN = 2;
}
