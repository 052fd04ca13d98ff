/*
 * An INTEGER container retagged as ENUMERATED and built from an int, reusing IntegerContainer's
 * byte encoding and trimming.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.evreren.asn1
{
	public partial class EnumeratedContainer : IntegerContainer
	{
		[Throws(new string[]
		{
			"com.evreren.asn1.ASN_Exception"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EnumeratedContainer(int special, bool present, int optionTag, int value) : base(special, present, optionTag, null, 0, 0, true)
		{
			subTag = ASN1.ENUMERATED;
			// The base was given null data, so the value comes only from convertInt, which stores
			// minimal two's complement bytes.
			convertInt(value);
		}

		[LineNumberTable(new byte[]
		{
			6,
			104,
			98
		})]
		public override bool sameType(ASN1Container asnc)
		{
			return asnc is EnumeratedContainer;
		}

		[LineNumberTable(new byte[]
		{
			20,
			189
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ASN1Container getBlankCopy()
		{
			ASN1Container result;
			try
			{
				result = new EnumeratedContainer(special, true, optionTag, 0);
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
