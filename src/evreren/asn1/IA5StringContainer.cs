/*
 * Checks IA5 string content after the base character check. Unless the base has already marked the
 * characters checked, a clearFirst call scans the bytes and throws on the first one above 127,
 * quoting it in the message. The constructor also sets INDEFINITE_LENGTH in special, and a blank
 * copy keeps the length limits.
 */
using System.Runtime.CompilerServices;
using java.lang;
using IKVM.Attributes;

namespace com.evreren.asn1
{
	public partial class IA5StringContainer : CharacterStringContainer
	{
		[Throws(new string[]
		{
			"com.evreren.asn1.ASN_Exception"
		})]
		[LineNumberTable(new byte[]
		{
			159,
			114,
			66,
			135,
			105,
			97,
			134,
			103,
			98,
			107,
			2,
			244,
			69,
			112,
			129,
			106,
			159,
			6
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void checkCharacters(bool clearFirst)
		{
			base.checkCharacters(clearFirst);
			if (charactersChecked)
			{
				return;
			}
			if (clearFirst)
			{
				int index;
				// The scan stops at the first byte whose signed value is negative, meaning above
				// 127; reaching the end means every byte passed.
				for (index = dataOffset; index < dataOffset + dataLen; index++)
				{
					if ((sbyte)data[index] < 0)
					{
						break;
					}
				}
				if (index >= dataOffset + dataLen)
				{
					return;
				}
				int character = data[index];
				string message = new StringBuffer().append("Invalid IA5String character:").append((char)character)
					.toString();
				throw new ASN_Exception(message);
			}
		}

		[Throws(new string[]
		{
			"com.evreren.asn1.ASN_Exception"
		})]
		public IA5StringContainer(int special, bool present, int optionTag, byte[] data, int offset, int len, int minLen, int maxLen) : base(special, present, optionTag, ASN1.IA5_STRING, 1, data, offset, len, 1, minLen, maxLen)
		{
			this.special |= ASN1.INDEFINITE_LENGTH;
		}

		[LineNumberTable(new byte[]
		{
			92,
			104,
			98
		})]
		public override bool sameType(ASN1Container asnc)
		{
			return asnc is IA5StringContainer;
		}

		[LineNumberTable(new byte[]
		{
			106,
			191,
			12
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ASN1Container getBlankCopy()
		{
			ASN1Container result;
			try
			{
				result = new IA5StringContainer(special, true, optionTag, (byte[])null, 0, 0, minLen, maxLen);
				return result;
			}
			catch (ASN_Exception)
			{
			}
			// If construction throws ASN_Exception, the copy is null.
			return null;
		}
	}
}
