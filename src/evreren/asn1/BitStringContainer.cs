/*
 * Holds an ASN.1 BIT STRING as content bytes plus a count of unused trailing bits. The constructor
 * trims the input by type and derives that count. The DER and BER encode paths write one extra
 * leading content byte for the count, and decoding reads it back before the base class takes the
 * remaining bytes.
 */
using IKVM.Runtime;

namespace com.evreren.asn1
{
    public partial class BitStringContainer : ASN1Container
    {
        /// <summary>
        /// Type values for the constructor: NAMED drops trailing zero bytes, while UNNAMED keeps
        /// the given length.
        /// </summary>
        public const int NAMED = 0;
        public const int UNNAMED = 1;
        public int numberOfBits;
        public int unusedBits;

        /// <summary>
        /// UNNAMED returns j unchanged. Otherwise it steps back over zero bytes at the end, so 80
        /// 00 00 gives 1 and all zeros give 0.
        /// </summary>
        private static int setLength(byte[] buffer, int i, int j, int k)
        {
            if (k == 1)
            {
                return j;
            }

            int l = j;
            int i1 = i + j - 1;
            while (i1 >= i)
            {
                if ((sbyte) buffer[i1] != 0)
                {
                    break;

                }
                i1--;
                l--;
            }
            return l;
        }
		
        /// <summary>
        /// Empty data has no unused bits. UNNAMED derives them from the bit count, so 10 bits leave
        /// 6 and 16 leave 0. Otherwise the result is the position of the lowest set bit of the last
        /// byte, so 0x40 gives 6 and 0x80 gives 7.
        /// </summary>
        private static int setUnusedBits(byte[] buffer, int i, int j, int k, int l)
        {
            if (j == 0)
            {
                return 0;
            }
            if (l == 1)
            {
                int k1 = k % 8;
                int l1 = 8 - k1;
                if (l1 == 8)
                {
                    l1 = 0;
                }
                return l1;
            }
            int j2 = buffer[(i + j) - 1];
            for (int k2 = 0; k2 < 7; k2++)
            {
                int l2 = (j2 >> k2) & 1;
                if (l2 != 0)
                {
                    return k2;
                }
            }
            
            return 7;
        }

        public virtual int getValueAsInt()
        {
            if (dataLen > 4)
            {
                string s = "Cannot represent bit string in 32 bits.";
                throw new ASN_Exception(s);
            }
            // The mask clears the lowest unusedBits bits of the result.
            int i = -1 << unusedBits;
            int j = 0;
            int k = 24;
            int l = dataOffset;
            // Bytes are packed big-endian from bit 24 downward, so two bytes fill bits 31 to 16,
            // and no bytes give 0.
            while (k >= 32 - (dataLen << 3))
            {
                j |= data[l] << k;
                k -= 8;
                l++;
            }
            return (j & i);
        }

        internal override int derEncodeInit(ASN1Container[] containers, int i)
        {
            setTag();
            // DER writes the whole value at once, so the entry is marked as having all its data.
            state |= NO_MORE_DATA;
            if (!dataPresent)
            {
                return dataNotPresent(false, null, 0);
            }
            theLength = dataLen;
            if (theLength != 0)
            {
                // Non-empty content gets one extra byte for the unused-bit count, while empty
                // content stays at length zero with no such byte.
                theLength++;
            }
            int j = ASN1Lengths.getTagLen(theTag) + theLength + ASN1Lengths.getLengthLen(theLength);
            if (explicitTag == -1)
            {
                return j;
            }
            // With an explicit tag the inner encoding becomes the outer content. Three data bytes
            // give an inner size of 6, and 8 in total under a one-byte explicit tag.
            explicitLength = j;
            return ASN1Lengths.getTagLen(explicitTag) + explicitLength + ASN1Lengths.getLengthLen(j);
        }

        internal override int derEncode(ASN1Container[] containers, int i, byte[] buffer, int j)
        {
            state = COMPLETE;
            if (!dataPresent)
            {
                return dataNotPresent(true, buffer, j);
            }
            int k = j;
            if (explicitTag != -1)
            {
                j += ASN1Lengths.writeTag(buffer, j, explicitTag);
                j += ASN1Lengths.writeLength(buffer, j, explicitLength);
            }
            j += ASN1Lengths.writeTag(buffer, j, theTag);
            j += ASN1Lengths.writeLength(buffer, j, theLength);
            if (theLength != 0)
            {
                buffer[j++] = (byte) (sbyte) unusedBits;
            }
            if (data != null)
            {
                ByteCodeHelper.arraycopy_primitive_1(data, dataOffset, buffer, j, dataLen);
                j += dataLen;
            }
            return j - k;
        }

        internal override void berEncodeInit(ASN1Container[] containers, int i)
        {
            setTag();
            // While more data may follow, the encoding is constructed (bit 0x20) with indefinite
            // length -1; otherwise the length is known, as in DER.
            if ((state & NO_MORE_DATA) == 0)
            {
                theTag |= 0x20;
                theLength = -1;
            }
            else
            {
                theLength = dataLen;
                if (theLength != 0)
                {
                    theLength++;
                }
            }
            state |= WRITE_TAG;
        }

        protected internal override int writeTagBER(byte[] buffer, int i)
        {
            int j = i;
            i += base.writeTagBER(buffer, i);
            // The unused-bit byte follows the tag and length, also when the length is indefinite
            // (-1).
            if (theLength != 0)
            {
                buffer[i++] = (byte) (sbyte) unusedBits;
            }
            return i - j;
        }

        internal override void setEntryEmpty()
        {
            base.setEntryEmpty();
            // -1 marks the unused-bit byte as not yet read by berDecodeData.
            unusedBits = -1;
            numberOfBits = 0;
        }

        protected internal override int berDecodeData(ASN1Template asnt, int i, byte[] buffer, int j, int k, bool flag)
        {
            int l = flag ? 1 : 0;
            int i1 = j;
            // The first byte of non-empty content is the unused-bit count. It is taken off the
            // available bytes and, for a definite length, off the remaining length too.
            if (unusedBits == -1 && theLength != 0)
            {
                unusedBits = (sbyte) buffer[j++];
                k--;
                if (theLength != -1)
                {
                    theLength--;
                }
            }
            // The remaining bytes go to the base decoder only if at least one is left.
            if (k >= 1)
            {
                j += base.berDecodeData(asnt, i, buffer, j, k, l != 0);
            }
            return j - i1;
        }

        /// <summary>
        /// data holds the bits from offset for len bytes. For UNNAMED, bits counts the bits used and
        /// all len bytes are kept; for NAMED, trailing zero bytes and bits are dropped.
        /// </summary>
        public BitStringContainer(int special, bool present, int optionTag, byte[] data, int offset, int len, int bits, int type) : base(special, present, optionTag, ASN1.BIT_STRING)
        {
            this.special |= ASN1.INDEFINITE_LENGTH;
            numberOfBits = bits;
            if (data == null)
            {
                return;
            }
            addData(data, offset, setLength(data, offset, len, type), true, true);
            unusedBits = setUnusedBits(data, offset, dataLen, bits, type);
        }

        public override bool sameType(ASN1Container container)
        {
            if (((object) container) is BitStringContainer)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override ASN1Container getBlankCopy()
        {
            return new BitStringContainer(special, true, optionTag, null, 0, 0, numberOfBits, 0);
        }
    }
}
