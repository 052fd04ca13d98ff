/*
 * A container whose tag is -1 and that starts out complete, so decoding has nothing to read for
 * it; a blank copy is a new instance.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.evreren.asn1
{
	public class EndContainer : ASN1Container
	{
		[LineNumberTable(new byte[]
		{
			159,
			168,
			104,
			103,
			107
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EndContainer()
		{
			theTag = -1;
			state = COMPLETE;
		}

		protected internal override void setTag()
		{
			// The tag stays -1 whatever subTag holds.
			theTag = -1;
		}

		[LineNumberTable(new byte[]
		{
			1,
			104,
			98
		})]
		public override bool sameType(ASN1Container asnc)
		{
			return asnc is EndContainer;
		}

		[LineNumberTable(64)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ASN1Container getBlankCopy()
		{
			return new EndContainer();
		}
	}
}
