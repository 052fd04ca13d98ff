/*
 * Holds a TeletexString as a character string with one-byte characters and always sets the
 * INDEFINITE_LENGTH flag in special. getBlankCopy builds an empty one with the same length limits,
 * or returns null if that constructor throws ASN_Exception.
 */
using System;
namespace com.evreren.asn1
{
	public partial class TeletexStringContainer : CharacterStringContainer
	{
		public TeletexStringContainer(int special, bool present, int optionTag, byte[] data, int offset, int len, int minLen, int maxLen) : base(special, present, optionTag, ASN1.TELETEX_STRING, 1, data, offset, len, 1, minLen, maxLen)
		{
			this.special |= ASN1.INDEFINITE_LENGTH;
		}

		public override bool sameType(ASN1Container asnc)
		{
			if ((System.Object) asnc is TeletexStringContainer)
			{
				return true;
			}
			return false;
		}
		public override ASN1Container getBlankCopy()
		{
			try
			{
				return new TeletexStringContainer(special, true, optionTag, null, 0, 0, minLen, maxLen);
			}
			catch (com.evreren.asn1.ASN_Exception)
			{
			}
			return null;
		}
	}
}
