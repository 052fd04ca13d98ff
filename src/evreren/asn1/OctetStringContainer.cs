using System.Runtime.CompilerServices;

using com.evreren.asn1;

namespace com.evreren.asn1
{
	public partial class OctetStringContainer:ASN1Container
	{
		/// <summary>
		/// Holds len bytes of data from offset; null data leaves the value empty, as a blank copy for
		/// decoding.
		/// </summary>
		public OctetStringContainer(int special, bool present, int optionTag, byte[] data, int offset, int len) : base(special, present, optionTag, ASN1.OCTET_STRING)
		{
			// An OCTET STRING may be sent in chunks, constructed with indefinite length.
			this.special |= ASN1.INDEFINITE_LENGTH;
			if (data != null)
			{
				addData(data, offset, len, true, true);
			}
		}

		public override bool sameType(ASN1Container asnc)
		{
			return asnc is OctetStringContainer;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ASN1Container getBlankCopy()
		{
			// The copy keeps the special flags and the option tag but holds no data, with offset
			// and length both zero.
			return new OctetStringContainer(special, true, optionTag, null, 0, 0);
		}
	}
}
