/*
 * Holds one ASN.1 element as its raw encoded bytes, tag and length included, and writes them back
 * unchanged. Decoding calls checkTagAndLen first to match the header. berDecodeData then copies
 * the header and content, following nested indefinite lengths until their end markers balance. The
 * fields totalLength, previousBytes and saveData carry a partly read element from one call to the
 * next, and setTag clears the last two.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.evreren.asn1
{
	public partial class EncodedContainer : ASN1Container
	{
		/// <summary>
		/// Bytes of the current piece, header plus content, still to copy. checkTagAndLen sets it,
		/// and so does each header that berDecodeData reads.
		/// </summary>
		private int totalLength;

		/// <summary>
		/// Count of header bytes held in asnt.tagAndLen instead of the input; berDecodeData appends
		/// them from there.
		/// </summary>
		private int previousBytes;

		/// <summary>
		/// Copy of an explicit tag header read ahead of the inner element; the next berDecodeData
		/// call puts it at the front of the data.
		/// </summary>
		private byte[] saveData;

		[LineNumberTable(new byte[]
		{
			36,
			110,
			103,
			102,
			103,
			103,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void setTag()
		{
			// Bit 8192 of subTag makes base.setTag see the element as constructed, and the flag is
			// dropped again right after.
			if ((subTag & 8192) != 0)
			{
				aConstructed = true;
			}
			base.setTag();
			aConstructed = false;
			// Clearing these throws away any partly read element left from earlier decoding.
			previousBytes = 0;
			saveData = null;
		}

		[LineNumberTable(new byte[]
		{
			159,
			57,
			131,
			131,
			104,
			116,
			98,
			148,
			104,
			115,
			115,
			98,
			103,
			199,
			140,
			103,
			106,
			163,
			100,
			204,
			104,
			103,
			136,
			142,
			110,
			134,
			105,
			99,
			230,
			69,
			205,
			99,
			107,
			165,
			101,
			165,
			109,
			110,
			103,
			165,
			106,
			106,
			112,
			110,
			101,
			103,
			169,
			143,
			110,
			103,
			201,
			114,
			115,
			167,
			104,
			130,
			179
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.evreren.asn1.ASN_Exception"
		})]
		protected internal override int berDecodeData(ASN1Template asnt, int i1, byte[] barr, int i2, int i3, bool mustCopy)
		{
			int copyFlag = mustCopy ? 1 : 0;
			int start = i2;
			// The saved explicit header goes in first and forces copying, since the data can no
			// longer be a slice of barr. Its length was counted in totalLength, so it is taken
			// off.
			if (saveData != null)
			{
				appendNewData(saveData, 0, saveData.Length);
				copyFlag = 1;
				totalLength -= saveData.Length;
				saveData = null;
			}
			// Header bytes parsed earlier come from asnt.tagAndLen, not barr, so they are appended
			// from there and taken off totalLength.
			if (previousBytes != 0)
			{
				totalLength -= previousBytes;
				appendNewData(asnt.tagAndLen, 0, previousBytes);
				copyFlag = 1;
				previousBytes = 0;
				saveData = null;
			}
			if (totalLength > 0)
			{
				// Copies no more than the input holds: count = min(totalLength, i3).
				int count = totalLength;
				if (i3 < totalLength)
				{
					count = i3;
				}
				if (copyFlag == 1)
				{
					appendNewData(barr, i2, count);
				}
				else
				{
					// Without copying, data points into barr and only dataLen grows, so barr must
					// stay unchanged while this container uses it.
					if (data == null)
					{
						data = barr;
						dataOffset = i2;
					}
					dataLen += count;
				}
				totalLength -= count;
				i2 += count;
				// The input ran out mid-piece, so all i3 bytes count as consumed and the rest
				// comes on the next call.
				if (totalLength > 0)
				{
					return i3;
				}
				i3 -= count;
			}
			// The ZEROES_MASK bits count open indefinite lengths, two per level, and zero means
			// the element is done. For example, with 30 80 02 01 05 00 00, checkTagAndLen adds 2
			// and sets totalLength to 2, so 30 80 is copied. Next, 02 01 gives totalLength 1+2=3
			// and 02 01 05 is copied. Then 00 00 subtracts 2 and is copied, and the count reaches
			// zero.
			int zeroes = state & ZEROES_MASK;
			if (zeroes == 0)
			{
				state = COMPLETE;
				return i2 - start;
			}
			if (i3 < 1)
			{
				return i2 - start;
			}
			// i2 is not moved past the header: the totalLength set below includes the header, so
			// the copy takes it from barr.
			int tagBytes = placeTagAndLen(asnt, barr, i2, i3);
			// An incomplete header is left for the next call, and its byte count is kept in
			// previousBytes.
			if ((state & CANNOT_CONTINUE) != 0)
			{
				previousBytes = tagBytes;
				return i2 - start;
			}
			// A zero tag byte must be the end-of-contents pair 00 00. It closes one indefinite
			// level, and its two bytes are copied.
			if (asnt.tagAndLen[0] == 0)
			{
				if (asnt.tagAndLen[1] != 0)
				{
					throw new ASN_Exception("Improper ending to indefinite length.");
				}
				state -= 2;
				totalLength = 2;
				asnt.tagAndLenLen = 0;
			}
			else if (asnt.tagAndLen[1] == 128)
			{
				// Length byte 128 opens a nested indefinite length: one more level is counted, and
				// only the two header bytes are copied now.
				state += 2;
				totalLength = 2;
				asnt.tagAndLenLen = 0;
			}
			else
			{
				// A definite length copies the whole nested element, header included, as one
				// piece.
				totalLength = ASN1Lengths.determineLength(asnt.tagAndLen, 1);
				totalLength += asnt.tagAndLenLen;
				asnt.tagAndLenLen = 0;
			}
			if (previousBytes != 0)
			{
				copyFlag = 1;
			}
			// Each further piece in the same buffer is handled by one more nested call.
			i2 += berDecodeData(asnt, i1, barr, i2, i3, copyFlag != 0);
			return i2 - start;
		}

		[LineNumberTable(new byte[]
		{
			68,
			104,
			141,
			104,
			162,
			122
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.evreren.asn1.ASN_Exception"
		})]
		internal override int derEncode(ASN1Container[] containers, int index, byte[] barr, int i1)
		{
			// An absent value is written through dataNotPresent.
			if (!dataPresent)
			{
				return dataNotPresent(true, barr, i1);
			}
			if (data == null)
			{
				return 0;
			}
			Array.Copy(data, dataOffset, barr, i1, dataLen);
			return dataLen;
		}

		[LineNumberTable(new byte[]
		{
			91,
			102,
			114
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void berEncodeInit(ASN1Container[] containers, int index)
		{
			setTag();
			// WRITE_TAG is flipped here and flipped back by writeTagBER, which writes zero bytes,
			// so no tag goes in front of the stored encoding.
			state ^= WRITE_TAG;
		}

		[LineNumberTable(new byte[]
		{
			108,
			114
		})]
		protected internal override int writeTagBER(byte[] barr, int i)
		{
			state ^= WRITE_TAG;
			return 0;
		}

		protected internal override int finishData(byte[] barr, int i)
		{
			// Nothing follows the stored bytes, so finishing writes zero bytes and only marks the
			// element complete.
			state = COMPLETE;
			return 0;
		}

		[LineNumberTable(new byte[]
		{
			160,
			88,
			131,
			173,
			174,
			99,
			140,
			110,
			130,
			102,
			134,
			178,
			105,
			110,
			169,
			211,
			214,
			157,
			104,
			107,
			130,
			114,
			210,
			103,
			108,
			103,
			130,
			197,
			177,
			112,
			104,
			133,
			146,
			113,
			153,
			135,
			109,
			103,
			102,
			101,
			110,
			197,
			112,
			114,
			199,
			108,
			103,
			130,
			197,
			147,
			114,
			199,
			108,
			103,
			130,
			229,
			69,
			105,
			144,
			104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.evreren.asn1.ASN_Exception"
		})]
		protected internal override int checkTagAndLen(ASN1Template asnt, int i1, byte[] barr, int i2, int i3)
		{
			int start = i2;
			// Header bytes read here add to previousBytes. When none are read, the count falls
			// back to the header length already held in asnt.tagAndLen.
			int consumed = placeTagAndLen(asnt, barr, i2, i3);
			previousBytes += consumed;
			if (consumed == 0)
			{
				previousBytes = asnt.tagAndLenLen;
			}
			// An incomplete header stops here, and the next call resumes it.
			if ((state & CANNOT_CONTINUE) != 0)
			{
				return consumed;
			}
			i2 += consumed;
			i3 -= consumed;
			totalLength = ASN1Lengths.determineLength(asnt.tagAndLen, 1);
			// determineLength gives -1 for an indefinite length, so one level is counted and only
			// the two header bytes are copied first.
			if (totalLength == -1)
			{
				state += 2;
				totalLength = 2;
			}
			else
			{
				totalLength += asnt.tagAndLenLen;
			}
			// When every bit of mask 65280 is set in special, any tag is accepted.
			int anyMask = special & 65280;
			if (anyMask == 65280)
			{
				// A 00 00 header in this case means there is no element: checkOptional runs, and
				// nothing is consumed.
				if (asnt.tagAndLen[0] == 0 && asnt.tagAndLen[1] == 0 && asnt.tagAndLenLen == 2)
				{
					checkOptional(asnt, i1);
					state = COMPLETE;
					return 0;
				}
				// Setting and then flipping the bits of 3145728 clears them, whatever they held.
				state |= 3145728;
				state ^= 3145728;
				asnt.tagAndLenLen = 0;
				// If every header byte came from this buffer, returning 0 leaves them unread, so
				// berDecodeData copies them from barr along with the content.
				if (previousBytes == i2 - start)
				{
					previousBytes = 0;
					return 0;
				}
				return i2 - start;
			}
			else
			{
				// The explicit header is matched first, saved in saveData, and then the inner
				// header after it is read. From then on, previousBytes counts only the inner
				// header bytes.
				if ((state & CHECK_EXPLICIT_TAG) != 0)
				{
					if (asnt.tagAndLen[0] != explicitTag)
					{
						checkOptional(asnt, i1);
						return i2 - start;
					}
					state ^= CHECK_EXPLICIT_TAG;
					saveData = new byte[asnt.tagAndLenLen];
					Array.Copy(asnt.tagAndLen, 0, saveData, 0, asnt.tagAndLenLen);
					asnt.tagAndLenLen = 0;
					consumed = placeTagAndLen(asnt, barr, i2, i3);
					previousBytes = consumed;
					i2 += consumed;
					if ((state & CANNOT_CONTINUE) != 0)
					{
						return i2 - start;
					}
				}
				// theTag | 32 also accepts the constructed form of the same tag.
				if (asnt.tagAndLen[0] == theTag)
				{
					state ^= CHECK_TAG;
					asnt.tagAndLenLen = 0;
					if (previousBytes == i2 - start)
					{
						previousBytes = 0;
						return 0;
					}
					return i2 - start;
				}
				else if (asnt.tagAndLen[0] == (theTag | 32))
				{
					state ^= CHECK_TAG;
					asnt.tagAndLenLen = 0;
					if (previousBytes == i2 - start)
					{
						previousBytes = 0;
						return 0;
					}
					return i2 - start;
				}
				else
				{
					// Under an explicit tag a mismatch is an error; otherwise the element is
					// handed to checkOptional.
					if (explicitTag != -1)
					{
						throw new ASN_Exception("Invalid encoding: expected tag not there.");
					}
					checkOptional(asnt, i1);
					return i2 - start;
				}
			}
		}

		/// <summary>
		/// data holds a whole encoding, tag and length included, which is written out as it is.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EncodedContainer(int special, bool present, int optionTag, byte[] data, int offset, int len) : base(special, present, optionTag, ASN1.ENCODED)
		{
			encoded = true;
			if (data != null)
			{
				addData(data, offset, len, true, true);
			}
		}

		[LineNumberTable(new byte[]
		{
			161,
			76,
			104,
			98
		})]
		public override bool sameType(ASN1Container asnc)
		{
			return asnc is EncodedContainer;
		}

		[LineNumberTable(459)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ASN1Container getBlankCopy()
		{
			// A blank copy keeps special and optionTag, is marked present and holds no bytes.
			return new EncodedContainer(special, true, optionTag, null, 0, 0);
		}
	}
}
