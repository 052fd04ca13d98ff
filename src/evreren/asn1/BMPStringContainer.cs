/*
 * Holds a BMPString value as a character-string container whose flags always allow
 * indefinite-length encoding. It matches only other BMPStringContainer instances and can make
 * empty copies of itself.
 */
namespace com.evreren.asn1
{
	public partial class BMPStringContainer : CharacterStringContainer
	{

		public BMPStringContainer(int special, bool present, int optionTag, byte[] data, int offset, int len, int charSize, int minLen, int maxLen) : base(special, present, optionTag, ASN1.BMP_STRING, 2, data, offset, len, charSize, minLen, maxLen)
		{
			this.special |= ASN1.INDEFINITE_LENGTH;
		}

		public override bool sameType(ASN1Container container)
		{
			if ( ((object) container) is BMPStringContainer )
			{
				return true;
			} 
			else
			{
				return false;
			}
		}

		public override ASN1Container getBlankCopy()
		{
			ASN1Container container;
			try
			{
				container = new BMPStringContainer(special, true, optionTag, null, 0, 0, 1, minLen, maxLen);
			}
			catch (ASN_Exception)
			{
				// A copy that the constructor rejects comes back as null.
				return null;
			}
			return container;
		}
	}
}
