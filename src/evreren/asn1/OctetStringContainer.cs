using System.Runtime.CompilerServices;

using com.evreren.asn1;

namespace com.evreren.asn1
{
	public partial class OctetStringContainer:ASN1Container
	{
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
