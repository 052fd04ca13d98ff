namespace com.evreren.asn1
{
	public partial class BMPStringContainer : CharacterStringContainer
	{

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
				return null;
			}
			return container;
		}
	}
}
