/*
 * Encodes and decodes a SEQUENCE whose members are the template entries after its own, up to an
 * entry whose theTag is -1. Every walk over the members uses findLastIndex to jump past a
 * constructed member's own entries, so only direct members are visited. DER sizing and writing
 * handle the members in order. BER writing and decoding resume across calls by skipping members
 * already COMPLETE and stopping at the first unfinished one, with CANNOT_CONTINUE asking the
 * caller for more input.
 */
namespace com.evreren.asn1
{
    public partial class SequenceContainer : ASN1Container
    {
        internal override int derEncodeInit(ASN1Container[] containers, int index)
        {
            dataLen = 0;
            if (dataPresent)
            {
                // dataLen must hold the members' total before the base call.
                for (int i = index + 1; containers[i].theTag != -1; i++)
                {
                    dataLen += containers[i].derEncodeInit(containers, i);
                    if (containers[i].aConstructed)
                    {
                        i = ASN1Template.findLastIndex(containers, i);
                    }
                }
            }

            return base.derEncodeInit(containers, index);
        }

        internal override void berEncodeInit(ASN1Container[] containers, int index)
        {
            setTag();
            // A negative length, the value the decoding side also treats as having no definite
            // count.
            theLength = -1;
            index++;
            for (; containers[index].theTag != -1; index++)
            {
                containers[index].berEncodeInit(containers, index);
                if (containers[index].aConstructed)
                {
                    index = ASN1Template.findLastIndex(containers, index);
                }
            }

            state |= WRITE_TAG;
        }

        internal override int derEncode(ASN1Container[] containers, int index, byte[] output, int offset)
        {
            int start = offset;
            offset += base.derEncode(containers, index, output, offset);
            if (!dataPresent)
            {
                return offset - start;
            }

            for (index++; containers[index].theTag != -1; index++)
            {
                offset += containers[index].derEncode(containers, index, output, offset);
                if (containers[index].aConstructed)
                {
                    index = ASN1Template.findLastIndex(containers, index);
                }
            }

            return offset - start;
        }

        protected internal override int writeDataBER(ASN1Container[] asncarr, int i1, byte[] barr, int i2)
        {
            int start = i2;
            for (i1++; asncarr[i1].theTag != -1; i1++)
            {
                // Members finished on an earlier call are skipped, so the walk resumes at the
                // first unfinished one.
                if ((asncarr[i1].state & COMPLETE) != 0)
                {
                    continue;
                }

                i2 += asncarr[i1].berEncodeUpdate(asncarr, i1, barr, i2);
                if ((asncarr[i1].state & COMPLETE) == 0)
                {
                    // Output space ran out inside this member, which is resumed on the next call.
                    break;
                }

                if (asncarr[i1].aConstructed)
                {
                    i1 = ASN1Template.findLastIndex(asncarr, i1);
                }
            }

            // Only reaching the terminator means all members are written; this assignment replaces
            // every other state bit.
            if (asncarr[i1].theTag == -1)
            {
                state = NO_MORE_DATA;
            }

            return i2 - start;
        }

        protected internal override int berDecodeData(ASN1Template asnt, int i1, byte[] barr, int i2, int i3, bool b)
        {
            int first = i1;
            int start = i2;
            for (i1++; asnt.asn1Def[i1].theTag != -1;)
            {
                // Stops when input is used up or a definite length reaches zero, unless asnt holds
                // a partly read tag and length, which the member must still be called to finish.
                if ((i3 <= 0 || theLength == 0) && asnt.tagAndLenLen == 0)
                {
                    break;
                }

                int next = i1;
                if (asnt.asn1Def[next].aConstructed)
                {
                    next = ASN1Template.findLastIndex(asnt.asn1Def, next);
                }

                // next is the following sibling's entry, worked out before decoding so the walk
                // can step past nested entries.
                next++;
                if ((asnt.asn1Def[i1].state & COMPLETE) != 0)
                {
                    i1 = next;
                    continue;
                }

                int used = asnt.asn1Def[i1].berDecodeUpdate(asnt, i1, barr, i2, i2 + i3);
                i2 += used;
                i3 -= used;
                // A non-negative length is definite, and members may not consume more than it, so
                // going below zero rejects the encoding.
                if (theLength >= 0)
                {
                    theLength -= used;
                    if (theLength < 0)
                    {
                        const string s = "Invalid encoding: SEQUENCE and data length do not match.";
                        throw new ASN_Exception(s);
                    }
                }

                if ((asnt.asn1Def[i1].state & COMPLETE) == 0)
                {
                    // Input ran out inside this member, so the caller must supply more.
                    state |= CANNOT_CONTINUE;
                    return i2 - start;
                }

                i1 = next;
            }

            // All members have been seen, so a definite length must be used up exactly, and a
            // negative one needs its end marker, which checkNextBytes reads.
            if (asnt.asn1Def[i1].theTag == -1)
            {
                switch (theLength)
                {
                    case 0:
                        state = COMPLETE;
                        return i2 - start;
                    case > 0:
                        {
                            const string s3 = "Invalid encoding: not enough data or containers.";
                            throw new ASN_Exception(s3);
                        }
                }

                int checkedBytes = checkNextBytes(asnt, barr, i2, i3);
                i2 += checkedBytes;
                if ((state & CANNOT_CONTINUE) != 0)
                {
                    return i2 - start;
                }

                if ((state & COMPLETE) != 0)
                {
                    return i2 - start;
                }

                const string s2 = "Invalid encoding: not enough data or containers.";
                throw new ASN_Exception(s2);
            }

            // The definite length was used up before the last member, so each remaining unfinished
            // member, terminator entries excepted, is passed to checkOptional before the sequence
            // is marked complete.
            if (theLength == 0)
            {
                int last = ASN1Template.findLastIndex(asnt.asn1Def, first);
                for (int j = first + 1; j <= last; j++)
                {
                    if (!asnt.asn1Def[j].isComplete())
                    {
                        if (asnt.asn1Def[j].theTag == -1)
                        {
                            continue;
                        }

                        asnt.asn1Def[j].checkOptional(asnt, j);
                    }
                }

                state = COMPLETE;
                return i2 - start;
            }

            // Input ran out partway through the sequence, so more data is needed.
            state |= CANNOT_CONTINUE;
            return i2 - start;
        }

        protected internal override void checkOptional(ASN1Template asnt, int i)
        {
            base.checkOptional(asnt, i);
            int last = ASN1Template.findLastIndex(asnt.asn1Def, i);
            // For an absent sequence, each entry after its own, up to but not including the index
            // findLastIndex returns, is marked decode-empty.
            for (i++; i < last; i++)
            {
                asnt.setEntryDecodeEmpty(i);
            }
        }

        public SequenceContainer(int special, bool present, int optionTag) : base(special, present, optionTag, ASN1.SEQUENCE)
        {
        }

        public override bool sameType(ASN1Container asnc)
        {
            var container = asnc;
            return container is SequenceContainer;
        }

        public override ASN1Container getBlankCopy()
        {
            // Blank copies are marked present and keep special and optionTag.
            return new SequenceContainer(special, true, optionTag);
        }
    }
}
