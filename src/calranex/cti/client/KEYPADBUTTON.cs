/*
 * Int codes for keypad buttons. Each digit maps to its own value from 0 to 9, CHARA to CHARD take
 * 10 to 13, then STAR is 14 and POUND is 15.
 */
namespace com.calranex.cti.client;

public interface KEYPADBUTTON
{
    public const int ZERO = 0;
    public const int ONE = 1;
    public const int TWO = 2;
    public const int THREE = 3;
    public const int FOUR = 4;
    public const int FIVE = 5;
    public const int SIX = 6;
    public const int SEVEN = 7;
    public const int EIGHT = 8;
    public const int NINE = 9;
    public const int CHARA = 10;
    public const int CHARB = 11;
    public const int CHARC = 12;
    public const int CHARD = 13;
    public const int STAR = 14;
    public const int POUND = 15;
}
