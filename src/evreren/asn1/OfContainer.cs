/*
 * Holds a SEQUENCE OF or SET OF value as a list of element containers kept outside the template,
 * each checked against one prototype element. Callers fill the list with addContainer and close it
 * with noMoreData. For DER, derEncodeInit sizes every element first, then derEncode writes the
 * header and the elements; when ofType is 12544 it sorts them with compareContainerData and
 * insertIndex. BER writing and decoding can resume across calls: currentContainerIndex marks the
 * element in progress, and state bits record progress between calls. After each decoded element,
 * checkDecodeOfComplete decides whether the contents have ended.
 */
namespace com.evreren.asn1
{

    public partial class OfContainer : ASN1Container
    {
        /// <summary>
        /// Same value handed to the base constructor; derEncode sorts elements only when it equals
        /// 12544, and getBlankCopy passes it on.
        /// </summary>
        private int ofType;
        /// <summary>
        /// Prototype element: addContainer accepts only containers for which its sameType succeeds,
        /// and decoding builds each new element from its blank copy.
        /// </summary>
        private ASN1Container internalContainer;
        /// <summary>
        /// Elements in the order they were added or decoded; addContainer replaces it with a new
        /// vector after completion, and so does initializeForDecode.
        /// </summary>
        private java.util.Vector contents;
        /// <summary>
        /// Element being written or decoded across calls; checkDecodeOfComplete sets it to -1 when
        /// a further end-of-contents marker, not an element, must come next.
        /// </summary>
        private int currentContainerIndex;

        protected internal override void setTag()
        {
            aConstructed = true;
            base.setTag();
            aConstructed = false;
            // Resetting here makes BER writing begin again at the first element.
            currentContainerIndex = 0;
        }

        /// <summary>
        /// Ordering test for DER SET OF: returns true, after putting index into order at position,
        /// when element index sorts before the element already there; shorter encoded data sorts
        /// first, equal lengths compare byte by byte as unsigned values.
        /// </summary>
        private bool compareContainerData(int index, int[] order, int position)
        {
            var container = (ASN1Container)contents.elementAt(index);
            var other = (ASN1Container)contents.elementAt(order[position]);
            // Longer data always sorts later, so the search moves on to the next slot.
            if (container.dataLen > other.dataLen)
            {
                return false;
            }

            if (container.dataLen < other.dataLen)
            {
                return insertIndex(index, order, position);
            }

            int offset = container.dataOffset;
            int otherOffset = other.dataOffset;
            int count = 0;
            while (count < container.dataLen)
            {
                // Bytes are compared as unsigned values, so 0x80 to 0xFF rank above 0x00 to 0x7F.
                if (container.data[offset] > other.data[otherOffset])
                {
                    return false;
                }

                if (container.data[offset] < other.data[otherOffset])
                {
                    break;
                }

                count++;
                offset++;
                otherOffset++;
            }

            // Every byte matched, so equal elements return false; a duplicate lands after the
            // earlier one, and equal values keep their insertion order.
            if (count >= container.dataLen)
            {
                return false;
            }

            return insertIndex(index, order, position);
        }

        private bool insertIndex(int index, int[] order, int position)
        {
            // Shifts the slots from position onward one place right, dropping the last slot, then
            // writes index. During the sort only slots below the element being placed hold real
            // values, so what falls off is never needed. Example: order [1,0,0] with 2 inserted at
            // 1 becomes [1,2,0].
            for (int i = order.Length - 1; i > position; i--)
            {
                order[i] = order[i - 1];
            }

            order[position] = index;
            return true;
        }

        /// <summary>
        /// Decides after an element whether the contents have ended, consuming end-of-contents
        /// bytes when the length is indefinite, and returns how many input bytes it used.
        /// </summary>
        private int checkDecodeOfComplete(ASN1Template asnt, byte[] barr, int i1, int i2)
        {
            // Positive theLength is definite-length content still to come, so another element must
            // follow.
            if (theLength > 0)
            {
                return 0;
            }

            if (theLength == 0)
            {
                state = COMPLETE;
                return 0;
            }

            // A negative length means indefinite; the bits under ZEROES_MASK count the
            // end-of-contents zero bytes still owed.
            int zeroes = state & ZEROES_MASK;
            if (zeroes == 0)
            {
                state = COMPLETE;
                return 0;
            }

            // No input left to inspect, so the caller must supply more before this can be decided.
            if (i2 < 1)
            {
                state |= CANNOT_CONTINUE;
                return 0;
            }

            // With no partly read tag, a nonzero first byte starts another element, not an end
            // marker. After a marker has been read the index is -1, which skips this shortcut so a
            // second marker is required.
            if (currentContainerIndex != -1 && asnt.tagAndLenLen == 0 && (sbyte)barr[i1] != 0)
            {
                return 0;
            }

            int start = i1;
            // If placeTagAndLen sets CANNOT_CONTINUE, only the bytes it took are returned and the
            // next call carries on from what asnt has buffered.
            int placed = placeTagAndLen(asnt, barr, i1, i2);
            i1 += placed;
            if ((state & CANNOT_CONTINUE) != 0)
            {
                return i1 - start;
            }

            i2 -= placed;
            // An end-of-contents marker is a zero tag byte followed by a zero length byte;
            // anything else here is a malformed ending.
            if ((sbyte)asnt.tagAndLen[0] != 0 || (sbyte)asnt.tagAndLen[1] != 0)
            {
                const string s = "Improper ending to indefinite length.";
                throw new ASN_Exception(s);
            }

            // The count in state and the local copy both drop by the two bytes just read, and
            // clearing tagAndLenLen lets the next tag be gathered from scratch.
            state -= 2;
            zeroes -= 2;
            asnt.tagAndLenLen = 0;
            if (zeroes == 0)
            {
                state = COMPLETE;
                return i1 - start;
            }

            // With four zero bytes owed, the first marker leaves two, and the recursive call must
            // then find the second marker rather than an element; otherwise the encoding is
            // rejected.
            currentContainerIndex = -1;
            i1 += checkDecodeOfComplete(asnt, barr, i1, i2);
            if ((state & COMPLETE) != 0 || (state & CANNOT_CONTINUE) != 0)
            {
                return i1 - start;
            }

            const string s2 = "Improper ending to indefinite length.";
            throw new ASN_Exception(s2);
        }

        private ASN1Container buildNewContainer()
        {
            return internalContainer.getBlankCopy();
        }

        public virtual void addContainer(ASN1Container asnc)
        {
            // A list never started, or one that finished encoding or decoding, is replaced, so
            // adding after completion begins a new value instead of extending the old one.
            if (state == 0 || (state & COMPLETE) != 0)
            {
                contents = new java.util.Vector();
                state = ASN1Container.NEW_DATA;
            }

            if ((state & OF_NO_MORE_CONTAINERS) != 0)
            {
                const string s = "Method noMoreData for OfContainer has been called.";
                throw new ASN_Exception(s);
            }

            // A mismatch against the prototype throws and leaves the list unchanged.
            if (internalContainer.sameType(asnc))
            {
                contents.addElement(asnc);
                return;
            }

            const string s2 = "Improper internal container for OF.";
            throw new ASN_Exception(s2);
        }

        public override void noMoreData()
        {
            // Blocks further addContainer calls and lets writeDataBER report the end of the data
            // once every element is written.
            state |= OF_NO_MORE_CONTAINERS;
        }

        public virtual int getContainerCount()
        {
            return contents.size();
        }

        public virtual ASN1Container containerAt(int i)
        {
            if (i < 0 || i >= contents.size())
            {
                const string s = "No container at requested index.";
                throw new ASN_Exception(s);
            }

            return (ASN1Container)contents.elementAt(i);
        }

        public virtual void addNewData(byte[] barr, int i1, int i2, bool b)
        {
            const string s = "An OfContainer cannot accept new data through this method.";
            throw new ASN_Exception(s);
        }

        internal override int derEncodeInit(ASN1Container[] containers, int index)
        {
            dataLen = 0;
            setTag();
            if (dataPresent)
            {
                if (contents == null)
                {
                    dataLen = 0;
                }
                else
                {
                    for (int i = 0; i < contents.size(); i++)
                    {
                        // Each element is sized on its own, with no template array, since elements
                        // are not template entries.
                        dataLen += ((ASN1Container)contents.elementAt(i)).derEncodeInit(null, 0);
                    }
                }
            }
            else
            {
                return dataNotPresent(false, null, 0);
            }

            theLength = dataLen;
            // The full size is tag plus length octets plus contents; if getTagLen and getLengthLen
            // each give 1, three 5-byte elements give 15 content bytes and 17 in all.
            int length = ASN1Lengths.getTagLen(theTag) + theLength + ASN1Lengths.getLengthLen(dataLen);
            if (explicitTag == -1)
            {
                return length;
            }

            // An explicit tag wraps the whole encoding once more: under the same assumptions, 17
            // bytes inside become 19.
            explicitLength = length;
            return ASN1Lengths.getTagLen(explicitTag) + explicitLength + ASN1Lengths.getLengthLen(length);
        }

        internal override int derEncode(ASN1Container[] containers, int index, byte[] output, int offset)
        {
            int start = offset;
            offset += base.derEncode(containers, index, output, offset);
            if (!dataPresent || contents == null)
            {
                return offset - start;
            }

            int count = contents.size();
            // order[k] is the index of the element written k-th; it starts all zero, so element 0
            // is the first entry the sort compares against.
            int[] order = new int[count];
            int j;
            if (ofType == 12544)
            {
                // Insertion sort: element i goes before the first placed element it sorts below,
                // or into slot i if none. With data lengths 3, 1, 2 the order becomes [1,0,0],
                // then [1,2,0], writing lengths 1, 2, 3.
                for (int i = 1; i < count; i++)
                {
                    for (j = 0; j < i && !compareContainerData(i, order, j); j++)
                    {
                    }

                    if (j >= i)
                    {
                        order[i] = i;
                    }
                }
            }
            else
            {
                // Any other ofType writes the elements in the order they were added.
                for (j = 0; j < count; j++)
                {
                    order[j] = j;
                }
            }

            for (j = 0; j < count; j++)
            {
                offset += ((ASN1Container)contents.elementAt(order[j])).derEncode(containers, index, output, offset);
            }

            return offset - start;
        }

        protected internal override int writeDataBER(ASN1Container[] asncarr, int i1, byte[] barr, int i2)
        {
            int start = i2;
            while (currentContainerIndex < contents.size())
            {
                var container = (ASN1Container)contents.elementAt(currentContainerIndex);
                // Each element is initialised once, even when its output spans several calls; the
                // flag records that the current one has been.
                if ((state & OF_BER_ENCODE_INIT) == 0)
                {
                    container.berEncodeInit(null, 0);
                    state |= OF_BER_ENCODE_INIT;
                }

                i2 += container.berEncodeUpdate(null, 0, barr, i2);
                // Output ended before this element did, so the call returns what was written and
                // resumes the same element on the next call.
                if (!container.isComplete())
                {
                    return i2 - start;
                }

                // The flag is always set at this point, so XOR clears it for the next element.
                state ^= OF_BER_ENCODE_INIT;
                currentContainerIndex++;
            }

            // Without noMoreData the list may still grow, so the end of the data is not reported
            // yet.
            if ((state & OF_NO_MORE_CONTAINERS) != 0)
            {
                state |= NO_MORE_DATA;
            }

            return i2 - start;
        }

        internal override void initializeForDecode()
        {
            base.initializeForDecode();
            currentContainerIndex = 0;
            contents = new java.util.Vector();
        }

        protected internal override int berDecodeData(ASN1Template asnt, int i1, byte[] barr, int i2, int i3, bool b)
        {
            int start = i2;
            int count = contents.size();
            // Checked first because the contents may already be at their end, such as a zero
            // definite length.
            int used = checkDecodeOfComplete(asnt, barr, i2, i3);
            if ((state & COMPLETE) != 0 || (state & CANNOT_CONTINUE) != 0)
            {
                return used;
            }

            // An element left unfinished by an earlier call is resumed before any new one is
            // created.
            if (currentContainerIndex < count)
            {
                var container = (ASN1Container)contents.elementAt(currentContainerIndex);
                used = container.berDecodeUpdate(asnt, i1, barr, i2, i2 + i3);
                // Only a definite length counts down; a negative one stays as it is.
                if (theLength > 0)
                {
                    theLength -= used;
                }

                if ((container.state & COMPLETE) == 0)
                {
                    state |= CANNOT_CONTINUE;
                    return used;
                }

                i2 += used;
                i3 -= used;
                currentContainerIndex++;
                i2 += checkDecodeOfComplete(asnt, barr, i2, i3);
                if ((state & COMPLETE) != 0 || (state & CANNOT_CONTINUE) != 0)
                {
                    return i2 - start;
                }
            }

            // Each pass decodes one new element into a blank copy of the prototype.
            while (i3 > 0)
            {
                var container = buildNewContainer();
                container.initializeForDecode();
                used = container.berDecodeUpdate(asnt, i1, barr, i2, i2 + i3);
                if (theLength > 0)
                {
                    theLength -= used;
                }

                i2 += used;
                i3 -= used;
                // Added even when unfinished, so the next call finds it below the count and
                // resumes it.
                addContainer(container);
                if ((container.state & COMPLETE) == 0)
                {
                    state |= CANNOT_CONTINUE;
                    return i2 - start;
                }

                currentContainerIndex++;
                i2 += checkDecodeOfComplete(asnt, barr, i2, i3);
                if ((state & COMPLETE) != 0 || (state & CANNOT_CONTINUE) != 0)
                {
                    return i2 - start;
                }
            }

            // Input ran out between elements without an end, so more data is needed.
            state |= CANNOT_CONTINUE;
            return i2 - start;
        }

        /// <summary>
        /// ofType is ASN1.SEQUENCE or ASN1.SET; each element must be of the same type as inner, and
        /// decoding fills blank copies of it.
        /// </summary>
        public OfContainer(int special, bool present, int optionTag, int ofType, ASN1Container inner) : base(special, present, optionTag, ofType)
        {
            // The elements live in contents, not in the template after this entry, so the template
            // must not look for children; setTag still writes the constructed bit.
            aConstructed = false;
            this.ofType = ofType;
            internalContainer = inner;
        }

        public override bool sameType(ASN1Container asnc)
        {
            object obj = asnc;
            // Matches any OfContainer, whatever its ofType or prototype.
            return obj is OfContainer;
        }

        public override ASN1Container getBlankCopy()
        {
            // The copy shares the same prototype element and is marked present.
            return new OfContainer(special, true, optionTag, ofType, internalContainer);
        }
    }
}
