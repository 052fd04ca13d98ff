/*
 * Wraps a nested container array with its own ASN1Template, so a whole structure can sit as one
 * element of an outer template. Encoding, decoding and completion are delegated to that inner
 * template. The tag seen by the outer template is copied from the first nested element by setTag.
 */
namespace com.evreren.asn1
{
	public class CompositeContainer : ASN1Container
	{
		public ASN1Container[] asn1Def;
		private ASN1Template asn1Template;
		/// <summary>
		/// The outer template matches and writes this element by the first nested element's tags; a
		/// completed container is first set back to NEW_DATA.
		/// </summary>
		protected internal override void setTag()
		{
			if ((state & COMPLETE) != 0)
			{
				state &= unchecked((int)(0xfdffffff));
				state |= NEW_DATA;
			}
			explicitTag = asn1Def[0].explicitTag;
			theTag = asn1Def[0].theTag;
		}
		public CompositeContainer(ASN1Container[] asncarr)
		{
			asn1Def = asncarr;
			asn1Template = new ASN1Template(asncarr);
		}
		public override bool isComplete()
		{
			return asn1Template.isComplete();
		}
		internal override int derEncodeInit(ASN1Container[] containers, int index)
		{
			dataLen = asn1Template.derEncodeInit();
			setTag();
			return dataLen;
		}
		internal override int derEncode(ASN1Container[] containers, int index, byte[] output, int offset)
		{
			return asn1Template.derEncode(output, offset);
		}
		internal override void berEncodeInit(ASN1Container[] containers, int index)
		{
			state = NEW_DATA;
			asn1Template.berEncodeInit();
			setTag();
		}
		internal override int berEncodeUpdate(ASN1Container[] containers, int index, byte[] output, int offset)
		{
			// CANNOT_CONTINUE is reported until the inner template finishes.
			state = CANNOT_CONTINUE;
			int written = asn1Template.berEncodeUpdate(output, offset);
			if (asn1Template.isComplete())
			{
				state = COMPLETE;
			}
			return written;
		}
		internal override void initializeForDecode()
		{
			setEntryEmpty();
			setTag();
			state = CHECK_TAG;
			if (explicitTag != - 1)
			{
				state |= CHECK_EXPLICIT_TAG;
			}
			dataPresent = true;
			asn1Template.berDecodeInit();
		}
		internal override int berDecodeUpdate(ASN1Template template, int index, byte[] input, int offset, int end)
		{
			// A tag and length header already read by the outer template is moved into the inner
			// one so decoding continues from it, and is cleared from the outer one.
			if (template.tagAndLenLen != 0)
			{
				System.Array.Copy(template.tagAndLen, 0, asn1Template.tagAndLen, 0, template.tagAndLenLen);
				asn1Template.tagAndLenLen = template.tagAndLenLen;
				template.tagAndLenLen = 0;
			}
			int consumed = asn1Template.berDecodeUpdate(input, offset, end - offset);
			if (asn1Template.isComplete())
			{
				state |= COMPLETE;
			}
			return consumed;
		}
		internal override bool compareTag(int tag, ASN1Container[] containers, int index)
		{
			return asn1Def[0].compareTag(tag, asn1Def, 0);
		}
		public override bool sameType(ASN1Container asnc)
		{
			if (!((object)asnc is com.evreren.asn1.CompositeContainer))
			{
				return false;
			}
			com.evreren.asn1.CompositeContainer other = (com.evreren.asn1.CompositeContainer)asnc;
			if (asn1Def == null)
			{
				if (other.asn1Def == null)
				{
					return true;
				}
				return false;
			}
			if (asn1Def.Length != other.asn1Def.Length)
			{
				return false;
			}
			// Only the array length and the first element's type are compared.
			return asn1Def[0].sameType(other.asn1Def[0]);
		}
		public override ASN1Container getBlankCopy()
		{
			if (asn1Def == null)
			{
				return new com.evreren.asn1.CompositeContainer(null);
			}
			int count = asn1Def.Length;
			ASN1Container[] copies = new ASN1Container[count];
			// Each element is replaced by its own blank copy, so the new composite gets a separate
			// set of containers.
			for (int index = 0; index < count; index++)
			{
				copies[index] = asn1Def[index].getBlankCopy();
			}
			return new com.evreren.asn1.CompositeContainer(copies);
		}
		public override void clearSensitiveData()
		{
			for (int index = 0; index < asn1Def.Length; index++)
			{
				asn1Def[index].clearSensitiveData();
			}
		}
	}
}
