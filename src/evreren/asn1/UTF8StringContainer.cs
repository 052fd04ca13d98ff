using System;
namespace com.evreren.asn1
{
	public partial class UTF8StringContainer:OctetStringContainer
	{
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
