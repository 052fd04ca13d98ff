using System;
namespace com.evreren.asn1
{
	public partial class UTF8StringContainer:OctetStringContainer
	{
		/// <summary>
		/// Holds len bytes of UTF-8 text from offset; null data leaves the value empty.
		/// </summary>
		public UTF8StringContainer(int special, bool present, int optionTag, byte[] data, int offset, int len) : base(special, present, optionTag, data, offset, len)
		{
			subTag = ASN1.UTF8_STRING;
		}

		public override bool sameType(ASN1Container asnc)
		{
			if ((System.Object) asnc is UTF8StringContainer)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Returns an empty copy of the same kind, keeping the tag options.
		/// </summary>
		public override ASN1Container getBlankCopy()
		{
			return new UTF8StringContainer(special, true, optionTag, null, 0, 0);
		}
	}
}
