/*
 * Int codes for line auto-accept status, where AUTOACCEPT_OFF is 0 and AUTOACCEPT_ON is 1.
 */
namespace com.calranex.cti.client;

public interface LINEAUTOACCEPTSTATUS
{
    public const int AUTOACCEPT_OFF = 0;
    public const int AUTOACCEPT_ON = 1;
}
