/*
 * Int codes for lamp modes. Numbering starts at 1 with OFF, so 0 has no name here.
 */
namespace com.calranex.cti.client;

public interface LAMPMODE
{
    public const int OFF = 1;
    public const int ON = 2;
    public const int WINK = 3;
    public const int FLASH = 4;
    public const int BLINK = 5;
}
