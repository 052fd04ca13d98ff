/*
 * Holds a UniversalString, passing 4 and a caller-chosen charSize to the character string base and
 * always setting the INDEFINITE_LENGTH flag. getBlankCopy builds an empty one with charSize 1 and
 * the same length limits, or returns null if that constructor throws.
 */
using System;
namespace com.evreren.asn1
{
	public partial class UniversalStringContainer : CharacterStringContainer
	{
		public UniversalStringContainer(int special, bool present, int optionTag, byte[] data, int offset, int len, int charSize, int minLen, int maxLen) : base(special, present, optionTag, ASN1.UNIVERSAL_STRING, 4, data, offset, len, charSize, minLen, maxLen)
		{
			this.special |= ASN1.INDEFINITE_LENGTH;
		}

		public override bool sameType(ASN1Container asnc)
		{
			if ((System.Object) asnc is UniversalStringContainer)
			{
				return true;
			}
			return false;
		}
		public override ASN1Container getBlankCopy()
		{
			try
			{
				return new UniversalStringContainer(special, true, optionTag, null, 0, 0, 1, minLen, maxLen);
			}
			catch (com.evreren.asn1.ASN_Exception)
			{
			}
			return null;
		}
	}
}
