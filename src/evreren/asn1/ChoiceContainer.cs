/*
 * Implements an ASN.1 CHOICE over a flat container array. The alternatives are the entries after
 * this index up to ASN1Template.findLastIndex, and a constructed alternative's nested entries are
 * skipped by jumping to its own last index. Encoding picks the first alternative that has data
 * present and marks the rest absent; decoding picks the first alternative whose compareTag accepts
 * the incoming tag and marks the others decode-empty. The pick is kept in chosenIndex, so an
 * encode init or checkTagAndLen must run before derEncode, berEncodeUpdate or berDecodeData. An
 * optional explicit tag wraps the chosen element.
 */
namespace com.evreren.asn1
{
	public class ChoiceContainer : ASN1Container
	{
		private int chosenIndex;
		/// <summary>
		/// Used when the choice is absent: after the base handling, every entry inside the choice
		/// is marked decode-empty.
		/// </summary>
		protected internal override void checkOptional(ASN1Template template, int index)
		{
			base.checkOptional(template, index);
			int lastIndex = ASN1Template.findLastIndex(template.asn1Def, index);
			int current = index + 1;
			while (current < lastIndex)
			{
				template.setEntryDecodeEmpty(current);
				if (template.asn1Def[current].aConstructed)
				{
					chosenIndex = ASN1Template.findLastIndex(template.asn1Def, current);
				}
				current++;
			}
		}
		public ChoiceContainer(int specialFlags, int option) : base(specialFlags, true, option, 16128)
		{
			aConstructed = true;
			state |= NEW_DATA;
			special = specialFlags;
			// Bits in this field request an explicit tag. Together with CHECK_EXPLICIT_TAG, they
			// are shifted down 16 places and joined with the low byte of special to form
			// explicitTag.
			int explicitBits = special & 0xe00000;
			if (explicitBits == 0)
			{
				return;
			}
			special |= CHECK_EXPLICIT_TAG;
			explicitBits |= CHECK_EXPLICIT_TAG;
			explicitBits = (int)((uint)explicitBits >> 16);
			explicitTag = explicitBits | special & 0xff;
		}
		internal override int derEncodeInit(ASN1Container[] containers, int index)
		{
			dataPresent = true;
			dataLen = 0;
			int lastIndex = ASN1Template.findLastIndex(containers, index);
			chosenIndex = - 1;
			// Alternatives are initialised in turn until one reports data present; dataLen then
			// holds its length, and each later alternative is forced absent.
			for (int current = index + 1; current < lastIndex; current++)
			{
				containers[current].special |= NO_MORE_DATA;
				if (chosenIndex == - 1)
				{
					dataLen = containers[current].derEncodeInit(containers, current);
					if (containers[current].dataPresent)
					{
						chosenIndex = current;
					}
				}
				else
				{
					containers[current].dataPresent = false;
				}
				if (containers[current].aConstructed)
				{
					current = ASN1Template.findLastIndex(containers, current);
				}
			}
			if (chosenIndex != - 1)
			{
				// The explicit wrapper adds its tag length and length-of-length around dataLen.
				if (explicitTag != - 1)
				{
					return ASN1Lengths.getTagLen(explicitTag) + dataLen + ASN1Lengths.getLengthLen(dataLen);
				}
				return dataLen;
			}
			dataPresent = false;
			return dataNotPresent(false, null, 0);
		}
		internal override int derEncode(ASN1Container[] containers, int index, byte[] output, int offset)
		{
			if (!dataPresent)
			{
				return dataNotPresent(true, output, offset);
			}
			int written = 0;
			if (explicitTag != - 1)
			{
				written = ASN1Lengths.writeTag(output, offset, explicitTag);
				written += ASN1Lengths.writeLength(output, offset + written, dataLen);
				offset += written;
			}
			state = COMPLETE;
			return written + containers[chosenIndex].derEncode(containers, chosenIndex, output, offset);
		}
		internal override void berEncodeInit(ASN1Container[] containers, int index)
		{
			dataPresent = true;
			int lastIndex = ASN1Template.findLastIndex(containers, index);
			state = 196608;
			chosenIndex = - 1;
			for (int current = index + 1; current < lastIndex; current++)
			{
				containers[current].special |= NO_MORE_DATA;
				// Unlike the DER path, alternatives are not initialised to test for data; the
				// first one already present is taken, and later ones are made absent and complete
				// so they write nothing.
				if (chosenIndex == - 1)
				{
					if (containers[current].dataPresent)
					{
						containers[current].berEncodeInit(containers, current);
						chosenIndex = current;
					}
				}
				else
				{
					containers[current].dataPresent = false;
					containers[current].state = COMPLETE;
				}
				if (containers[current].aConstructed)
				{
					current = ASN1Template.findLastIndex(containers, current);
				}
			}
			state |= WRITE_TAG;
			if (chosenIndex != - 1)
			{
				return;
			}
			dataPresent = false;
		}
		internal override int berEncodeUpdate(ASN1Container[] containers, int index, byte[] output, int offset)
		{
			if ((state & COMPLETE) != 0)
			{
				return 0;
			}
			if (!dataPresent)
			{
				state = COMPLETE;
				return dataNotPresent(true, output, offset);
			}
			int start = offset;
			// The explicit tag is written as one byte followed by 0x80, the BER indefinite-length
			// form, so the content length need not be known. When the chosen element completes,
			// two zero bytes close it as end-of-contents.
			if (explicitTag != - 1 && (state & WRITE_TAG) != 0)
			{
				output[offset] = unchecked((byte)explicitTag);
				output[offset + 1] = unchecked((byte)0x80);
				offset += 2;
			}
			if ((state & WRITE_TAG) != 0)
			{
				state ^= WRITE_TAG;
			}
			// Output can span several calls; the return value counts only this call's bytes.
			offset += containers[chosenIndex].berEncodeUpdate(containers, chosenIndex, output, offset);
			if (containers[chosenIndex].isComplete())
			{
				state = COMPLETE;
				if (explicitTag != - 1)
				{
					output[offset] = 0;
					output[offset + 1] = 0;
					offset += 2;
				}
			}
			return offset - start;
		}
		internal override void initializeForDecode()
		{
			setEntryEmpty();
			state = 0;
			state = CHECK_TAG;
			if (explicitTag != - 1)
			{
				state |= CHECK_EXPLICIT_TAG;
			}
			dataPresent = false;
		}
		protected internal override int checkTagAndLen(ASN1Template template, int index, byte[] input, int offset, int length)
		{
			int start = offset;
			int consumed = placeTagAndLen(template, input, offset, length);
			// An incomplete header leaves CANNOT_CONTINUE set, and the call must be repeated with
			// more input.
			if ((state & CANNOT_CONTINUE) != 0)
			{
				return consumed;
			}
			offset += consumed;
			length -= consumed;
			if ((state & CHECK_EXPLICIT_TAG) != 0)
			{
				// A different outer tag means this choice is absent.
				if (template.tagAndLen[0] != explicitTag)
				{
					checkOptional(template, index);
					return offset - start;
				}
				state ^= CHECK_EXPLICIT_TAG;
				explicitLength = ASN1Lengths.determineLength(template.tagAndLen, 1);
				if (explicitLength == - 1)
				{
					state += 2;
				}
				// Resetting tagAndLenLen lets the inner element's header be read into the same
				// buffer.
				template.tagAndLenLen = 0;
				consumed = placeTagAndLen(template, input, offset, length);
				offset += consumed;
				if ((state & CANNOT_CONTINUE) != 0)
				{
					return offset - start;
				}
			}
			int lastIndex = ASN1Template.findLastIndex(template.asn1Def, index);
			chosenIndex = index + 1;
			int tag = template.tagAndLen[0];
			// Alternatives that do not match are marked decode-empty as the scan passes them. On a
			// match, the remaining ones are marked too and CHECK_TAG is cleared so decoding moves
			// on to berDecodeData.
			while (chosenIndex < lastIndex)
			{
				if (template.asn1Def[chosenIndex].compareTag(tag, template.asn1Def, chosenIndex))
				{
					int current = chosenIndex + 1;
					dataPresent = true;
					if (template.asn1Def[chosenIndex].aConstructed)
					{
						current = ASN1Template.findLastIndex(template.asn1Def, chosenIndex) + 1;
					}
					while (current < lastIndex)
					{
						template.setEntryDecodeEmpty(current);
						if (template.asn1Def[current].aConstructed)
						{
							current = ASN1Template.findLastIndex(template.asn1Def, current);
						}
						current++;
					}
					state ^= CHECK_TAG;
					return offset - start;
				}
				template.setEntryDecodeEmpty(chosenIndex);
				if (template.asn1Def[chosenIndex].aConstructed)
				{
					chosenIndex = ASN1Template.findLastIndex(template.asn1Def, chosenIndex);
				}
				chosenIndex++;
			}
			checkOptional(template, index);
			return offset - start;
		}
		protected internal override int berDecodeData(ASN1Template template, int index, byte[] input, int offset, int length, bool flag)
		{
			int consumed = template.asn1Def[chosenIndex].berDecodeUpdate(template, chosenIndex, input, offset, offset + length);
			if (template.asn1Def[chosenIndex].isComplete())
			{
				state = COMPLETE;
			}
			return consumed;
		}
		internal override bool compareTag(int tag, ASN1Container[] containers, int index)
		{
			// A choice matches a tag when any alternative does, checked recursively, so an
			// enclosing template can find it; once complete it matches nothing.
			if ((state & COMPLETE) != 0)
			{
				return false;
			}
			int lastIndex = ASN1Template.findLastIndex(containers, index);
			int current = index + 1;
			while (current < lastIndex)
			{
				if (containers[current].compareTag(tag, containers, current))
				{
					return true;
				}
				if (containers[current].aConstructed)
				{
					current = ASN1Template.findLastIndex(containers, current);
				}
				current++;
			}
			return false;
		}
		public override bool sameType(ASN1Container asnc)
		{
			// Any two choices count as the same type; their alternatives are not compared.
			if ((object)asnc is com.evreren.asn1.ChoiceContainer)
			{
				return true;
			}
			return false;
		}
		public override ASN1Container getBlankCopy()
		{
			// Only flags and option are copied; the alternatives are separate array entries.
			return new ChoiceContainer(special, optionTag);
		}
	}
}
