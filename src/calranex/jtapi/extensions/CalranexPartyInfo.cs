namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// What is known of one party of a call: its address, names, presentation flags, number type,
	/// locale, voice mailbox and URL.
	/// </summary>
	[global::IKVM.Attributes.SourceFileAttribute("CalranexPartyInfo.java")]
	public interface CalranexPartyInfo
	{
		javax.telephony.Address getAddress();
		bool getAddressPI();
		string getDisplayName();
		bool getDisplayNamePI();
		int getNumberType();
		string getUnicodeDisplayName();
		CalranexUrlInfo getUrlInfo();
		string getVoiceMailbox();
		int getlocale();
	}
}
