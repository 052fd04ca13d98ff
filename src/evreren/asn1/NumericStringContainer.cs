/*
 * Holds an ASN.1 NumericString value and rejects any content byte that is not an ASCII digit or a
 * space. The base class's character check runs first, and this class scans the bytes only when the
 * flag is true and charactersChecked is still not true afterwards. getBlankCopy gives an empty
 * container with the same settings, for decoding into.
 */
using System;
using System.Runtime.CompilerServices;

using ASN_Exception = com.evreren.asn1.ASN_Exception;
using java.lang;

namespace com.evreren.asn1
{
	
	public partial class NumericStringContainer:CharacterStringContainer
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void  checkCharacters(bool b)
		{
			bool flag = true;
			int check = (b)?1:0;
			base.checkCharacters(check != 0);
			if (charactersChecked != flag)
			{
				if (check != 0)
				{
					int i = dataOffset;
					while (i < dataLen + dataOffset)
					{
						// Bytes 48 to 57 are '0' to '9' and 32 is a space; any other byte in the
						// data range stops the scan at its index.
						if (!(data[i] >= 48 && data[i] < 58) && data[i] != 32)
							break;
						i++;
					}
					// The index falls short of the end only when the scan broke on a bad byte;
					// e.g. data "12a" stops at 'a', and the message ends in 'a'.
					if (i < dataLen + dataOffset)
					{
						int invalidChar = data[i];
						System.String text = new StringBuffer().append("Invalid NumericString character:").append((char) invalidChar).toString();
						throw new ASN_Exception(text);
					}
				}
			}
		}
		
		public NumericStringContainer(int special, bool present, int optionTag, byte[] data, int offset, int len, int minLen, int maxLen) : base(special, present, optionTag, ASN1.NUMERIC_STRING, 1, data, offset, len, 1, minLen, maxLen)
		{
		}

		public override bool sameType(ASN1Container asnc)
		{
			return asnc is NumericStringContainer;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ASN1Container getBlankCopy()
		{
			try
			{
				return new NumericStringContainer(special, true, optionTag, null, 0, 0, minLen, maxLen);
			}
			catch (ASN_Exception)
			{
				// If the constructor throws, the caller gets null rather than an exception.
				return null;
			}
		}
	}
}
