/*
 * Holds one ASN.1 element and encodes or decodes it as DER or streaming BER, keeping all progress
 * in the bit-packed state field so work can pause and resume across buffers. setTag first turns
 * subTag, special and any extended tag into packed header integers (theTag, explicitTag). Encoding
 * runs derEncodeInit then derEncode, or berEncodeInit then repeated berEncodeUpdate calls fed by
 * addData. Decoding runs initializeForDecode, then berDecodeUpdate for each input buffer: headers
 * are gathered in the shared ASN1Template, tags matched, content read and outstanding
 * end-of-contents bytes counted. The data fields either borrow a caller's array or own a copy, and
 * createBuffer tells which.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.evreren.asn1
{
	public class ASN1Container : Object
	{
		/// <summary>
		/// Builds the header integers from subTag, special and bracketTag; both the encode and
		/// decode paths call it before anything else.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160,
			132,
			110,
			114,
			242,
			69,
			110,
			167,
			174,
			109,
			99,
			193,
			133,
			105,
			165,
			105,
			244,
			71,
			101,
			103,
			98,
			226,
			71,
			203,
			99,
			111,
			101,
			132,
			99,
			98,
			100,
			130,
			105,
			228,
			69,
			110,
			137,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void setTag()
		{
			// A finished container is reopened by clearing COMPLETE (-33554433 is ~COMPLETE) and
			// marking data as new, so it can be encoded again.
			if ((state & COMPLETE) != 0)
			{
				state &= -33554433;
				state |= NEW_DATA;
			}
			if ((special & ASN1.DEFAULT) != 0)
			{
				optionTag = 0;
			}
			// By default the tag is the universal one carried in bits 8 and up of subTag; it is
			// kept when special has none of bits 21–23 set.
			theTag = (int)((uint)subTag >> 8);
			int num = special & 14680064;
			if (num == 0)
			{
				return;
			}
			// Moves bits 21–23 of special down to bits 5–7 of the first tag byte, where 32 is the
			// ASN.1 constructed bit.
			num = (int)((uint)num >> 16);
			if (aConstructed)
			{
				num |= 32;
			}
			if (bracketTag == -1)
			{
				num |= (special & 255);
			}
			else
			{
				// High-tag-number form: the first byte's low five bits are all ones, then the
				// number follows in base-128 with the continuation bit 128 on every byte but the
				// last. For bracketTag 200 the loop gives 72 in the low byte, then 1 with 128 in
				// the next, so num3 is 0x8148.
				num |= 31;
				int num2 = bracketTag;
				int num3 = 0;
				int num4 = 0;
				for (;;)
				{
					int num5 = (num2 & 127) << num4;
					if (num4 != 0)
					{
						num5 |= 128 << num4;
					}
					num3 |= num5;
					num2 = (int)((uint)num2 >> 7);
					if (num2 == 0)
					{
						break;
					}
					num4 += 8;
				}
				// Moves the lead byte above the packed number bytes, giving the same big-endian
				// packing that sameTag builds when decoding.
				num <<= num4 + 8;
				num |= num3;
			}
			// With EXPLICIT the computed tag becomes an outer wrapper and theTag keeps the
			// universal tag; otherwise the computed tag replaces it.
			if ((special & ASN1.EXPLICIT) != 0)
			{
				explicitTag = num;
			}
			else
			{
				theTag = num;
			}
		}

		/// <summary>
		/// Writes, or when write is false only sizes, the bytes standing for an absent value, and
		/// returns their count.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159,
			9,
			130,
			119,
			100,
			100,
			134,
			226,
			69,
			110,
			162,
			98,
			105,
			100,
			106,
			134,
			100,
			133,
			100,
			106,
			134
		})]
		[Throws(new string[]
		{
			"com.evreren.asn1.ASN_Exception"
		})]
		protected internal virtual int dataNotPresent(bool write, byte[] barr, int offset)
		{
			int num = write ? 1 : 0;
			// An optional value whose optionTag is 5 is encoded as an ASN.1 NULL, 05 00.
			if ((special & ASN1.OPTIONAL) != 0 && optionTag == 5)
			{
				if (num == 1)
				{
					barr[offset] = 5;
					barr[offset + 1] = 0;
				}
				return 2;
			}
			// If any of special bits 16–19 are set the value may simply be left out, so nothing is
			// written.
			if ((special & 983040) != 0)
			{
				return 0;
			}
			int num2 = 2;
			// Otherwise an empty value is still written: an explicit wrapper with length 2 around
			// the inner tag with length 0, four bytes in all, or two without a wrapper.
			if (explicitTag != -1)
			{
				if (num == 1)
				{
					barr[offset] = (byte)explicitTag;
					barr[offset + 1] = 2;
				}
				num2 += 2;
				offset += 2;
			}
			if (num == 1)
			{
				barr[offset] = (byte)theTag;
				barr[offset + 1] = 0;
			}
			return num2;
		}

		/// <summary>
		/// Writes the BER header (explicit wrapper, tag, length) and returns the number of bytes
		/// written.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			162,
			32,
			130,
			105,
			113,
			170,
			113,
			105,
			140,
			145,
			114
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual int writeTagBER(byte[] barr, int offset)
		{
			int num = offset;
			if (explicitTag != -1)
			{
				offset += ASN1Lengths.writeTag(barr, offset, explicitTag);
				byte[] array = barr;
				int num2 = offset;
				offset++;
				// The explicit wrapper always uses the indefinite length octet 0x80; finishData
				// later closes it with 00 00.
				array[num2] = 128;
			}
			offset += ASN1Lengths.writeTag(barr, offset, theTag);
			if (theLength == -1)
			{
				byte[] array2 = barr;
				int num3 = offset;
				offset++;
				array2[num3] = 128;
			}
			else
			{
				offset += ASN1Lengths.writeLength(barr, offset, theLength);
			}
			// Only called while WRITE_TAG is set, so the XOR clears it and later updates skip the
			// header.
			state ^= WRITE_TAG;
			return offset - num;
		}

		/// <summary>
		/// Copies the pending chunk into the output and returns the number of bytes written.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			162,
			66,
			99,
			144,
			105,
			115,
			147,
			122,
			139,
			114
		})]
		[Throws(new string[]
		{
			"com.evreren.asn1.ASN_Exception"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual int writeDataBER(ASN1Container[] asncarr, int i1, byte[] barr, int offset)
		{
			int num = offset;
			if (data != null && dataLen != 0)
			{
				// In indefinite-length form each chunk goes out as its own primitive segment: the
				// universal tag from subTag, the chunk's length, then the bytes.
				if (theLength == -1)
				{
					byte[] array = barr;
					int num2 = offset;
					offset++;
					array[num2] = (byte)(subTag >> 8);
					offset += ASN1Lengths.writeLength(barr, offset, dataLen);
				}
				global::System.Array.Copy(data, dataOffset, barr, offset, dataLen);
				offset += dataLen;
			}
			// Only called while NEW_DATA is set, so this clears it until addData supplies the next
			// chunk.
			state ^= NEW_DATA;
			return offset - num;
		}

		/// <summary>
		/// Writes the closing end-of-contents bytes and marks the container COMPLETE, dropping all
		/// other state bits.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			162,
			91,
			107,
			130,
			105,
			100,
			102,
			165,
			105,
			100,
			102,
			133
		})]
		protected internal virtual int finishData(byte[] barr, int offset)
		{
			state = COMPLETE;
			int num = offset;
			// The content's terminator comes before the wrapper's, matching the nesting opened in
			// writeTagBER.
			if (theLength == -1)
			{
				barr[offset] = 0;
				barr[offset + 1] = 0;
				offset += 2;
			}
			if (explicitTag != -1)
			{
				barr[offset] = 0;
				barr[offset + 1] = 0;
				offset += 2;
			}
			return offset - num;
		}

		/// <summary>
		/// Resets lengths and drops any data before decoding starts.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			162,
			130,
			103,
			103,
			104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void setEntryEmpty()
		{
			explicitLength = 0;
			theLength = 0;
			clearSensitiveData();
		}

		/// <summary>
		/// Zeroes the data only when this container owns the buffer (createBuffer), then drops the
		/// reference either way, so borrowed caller arrays are released but never wiped.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			164,
			173,
			113,
			100,
			41,
			142,
			103,
			103,
			103,
			103
		})]
		public virtual void clearSensitiveData()
		{
			if (data != null && createBuffer)
			{
				for (int i = 0; i < data.Length; i++)
				{
					data[i] = 0;
				}
			}
			data = null;
			dataOffset = 0;
			dataLen = 0;
			createBuffer = false;
		}

		/// <summary>
		/// Reads the element header, possibly spread over several calls, and checks it against
		/// explicitTag and theTag. It returns the bytes consumed; CANNOT_CONTINUE still set means
		/// more input is needed.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			163,
			125,
			163,
			141,
			110,
			130,
			102,
			166,
			177,
			111,
			104,
			133,
			114,
			215,
			105,
			142,
			103,
			109,
			102,
			101,
			110,
			197,
			112,
			183,
			105,
			141,
			112,
			142,
			114,
			103,
			229,
			69,
			99,
			112,
			105,
			156,
			215,
			105,
			144,
			146,
			142,
			110,
			103,
			229,
			69,
			105,
			144,
			104
		})]
		[Throws(new string[]
		{
			"com.evreren.asn1.ASN_Exception"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual int checkTagAndLen(ASN1Template asnt, int i1, byte[] barr, int offset, int alen)
		{
			int num = offset;
			int num2 = this.placeTagAndLen(asnt, barr, offset, alen);
			// The header is incomplete; the bytes read so far stay in asnt.tagAndLen until the
			// next call.
			if ((state & CANNOT_CONTINUE) != 0)
			{
				return num2;
			}
			offset += num2;
			alen -= num2;
			if ((state & CHECK_EXPLICIT_TAG) != 0)
			{
				// A wrong outer tag means the value is absent; checkOptional either throws or
				// marks it absent and complete.
				if (!this.sameTag(asnt, explicitTag))
				{
					this.checkOptional(asnt, i1);
					return offset - num;
				}
				state ^= CHECK_EXPLICIT_TAG;
				this.explicitLength = ASN1Lengths.determineLength(asnt.tagAndLen, asnt.tagLen);
				if (this.explicitLength == -1)
				{
					// The low 16 bits of state count outstanding end-of-contents bytes, two for
					// each open indefinite-length level.
					state += 2;
				}
				// Resetting the template's count starts collection of the inner header right after
				// the wrapper's.
				asnt.tagAndLenLen = 0;
				num2 = this.placeTagAndLen(asnt, barr, offset, alen);
				offset += num2;
				if ((state & CANNOT_CONTINUE) != 0)
				{
					return offset - num;
				}
			}
			if (this.sameTag(asnt, theTag))
			{
				this.theLength = ASN1Lengths.determineLength(asnt.tagAndLen, asnt.tagLen);
				if (this.theLength == -1)
				{
					// An indefinite length is only valid on a constructed encoding, bit 32 of the
					// first header byte.
					if ((asnt.tagAndLen[0] & 32) == 0)
					{
						string msg = "Invalid indefinite length octet.";
						throw new ASN_Exception(msg);
					}
					state += 2;
				}
				state ^= CHECK_TAG;
				asnt.tagAndLenLen = 0;
				return offset - num;
			}
			// Accepts the primitive tag with the constructed bit added to its first byte; for a
			// one-byte tag 0x04 this is 0x24.
			int num3 = 32;
			num3 <<= (asnt.tagLen - 1) * 8;
			num3 |= theTag;
			if ((special & ASN1.INDEFINITE_LENGTH) != 0 && this.sameTag(asnt, num3))
			{
				this.theLength = ASN1Lengths.determineLength(asnt.tagAndLen, asnt.tagLen);
				if (this.theLength != -1)
				{
					string msg2 = "Primitive promoted to constructed must be indefinite length.";
					throw new ASN_Exception(msg2);
				}
				state ^= CHECK_TAG;
				state += 2;
				// The segments inside a promoted value carry the primitive universal tag, so later
				// checks compare against that.
				theTag = (int)((uint)subTag >> 8);
				asnt.tagAndLenLen = 0;
				return offset - num;
			}
			// Once an explicit wrapper has matched, a missing inner tag cannot mean the value is
			// optional.
			if (explicitTag != -1)
			{
				string msg3 = "Invalid encoding: expected tag not there.";
				throw new ASN_Exception(msg3);
			}
			this.checkOptional(asnt, i1);
			return offset - num;
		}

		/// <summary>
		/// Consumes content bytes, then any end-of-contents markers and further segment headers,
		/// recursing for each segment. Sets CANNOT_CONTINUE when the input runs out first.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			158,
			189,
			131,
			195,
			140,
			103,
			106,
			163,
			100,
			204,
			103,
			104,
			135,
			110,
			134,
			105,
			114,
			133,
			198,
			141,
			102,
			102,
			124,
			165,
			114,
			142,
			102,
			110,
			101,
			166,
			101,
			181,
			146
		})]
		[Throws(new string[]
		{
			"com.evreren.asn1.ASN_Exception"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual int berDecodeData(ASN1Template asnt, int i1, byte[] barr, int offset, int alen, bool append)
		{
			int num = append ? 1 : 0;
			int num2 = offset;
			if (this.theLength > 0)
			{
				int num3 = this.theLength;
				// Takes only what this buffer holds: with theLength 10 and alen 4, four bytes are
				// taken, theLength drops to 6 and the call waits for more input.
				if (alen < this.theLength)
				{
					num3 = alen;
				}
				if (num == 1)
				{
					this.appendNewData(barr, offset, num3);
				}
				else
				{
					// The first piece borrows the caller's array without copying; later pieces are
					// appended into an owned buffer.
					this.data = barr;
					this.dataOffset = offset;
					this.dataLen = num3;
				}
				this.theLength -= num3;
				offset += num3;
				if (this.theLength > 0)
				{
					state |= CANNOT_CONTINUE;
					return offset - num2;
				}
				alen -= num3;
			}
			// Checks for end-of-contents markers; if none are pending the container becomes
			// COMPLETE.
			int num4 = this.checkNextBytes(asnt, barr, offset, alen);
			offset += num4;
			alen -= num4;
			if ((state & CANNOT_CONTINUE) != 0 || (state & COMPLETE) != 0)
			{
				return offset - num2;
			}
			// More content follows as another segment, so its header is read before recursing with
			// append set.
			state |= CHECK_TAG;
			num4 = this.checkTagAndLen(asnt, i1, barr, offset, alen);
			offset += num4;
			if ((state & CANNOT_CONTINUE) != 0)
			{
				return offset - num2;
			}
			alen -= num4;
			if (alen >= 1)
			{
				offset += this.berDecodeData(asnt, i1, barr, offset, alen, true);
			}
			else
			{
				state |= CANNOT_CONTINUE;
			}
			return offset - num2;
		}

		/// <summary>
		/// Concatenates new bytes onto the current data in a fresh owned array; a non-positive
		/// count changes nothing.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			163,
			88,
			100,
			97,
			110,
			104,
			121,
			111,
			105,
			102,
			103,
			103,
			104,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void appendNewData(byte[] barr, int i1, int dataLen)
		{
			if (dataLen < 1)
			{
				return;
			}
			// With 3 bytes held and 4 new ones, a 7-byte array receives the old bytes first, then
			// the new.
			byte[] array = new byte[this.dataLen + dataLen];
			if (data != null)
			{
				global::System.Array.Copy(data, dataOffset, array, 0, this.dataLen);
			}
			global::System.Array.Copy(barr, i1, array, this.dataLen, dataLen);
			// An owned previous buffer is zeroed before it is replaced; a borrowed one is just
			// dropped.
			if (createBuffer)
			{
				this.clearSensitiveData();
			}
			this.data = array;
			this.dataOffset = 0;
			this.dataLen = array.Length;
			this.createBuffer = true;
		}

		/// <summary>
		/// Consumes end-of-contents markers while indefinite levels remain open and reports the
		/// bytes used.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			163,
			33,
			141,
			99,
			107,
			162,
			101,
			162,
			98,
			140,
			101,
			110,
			100,
			166,
			106,
			106,
			112,
			110,
			101,
			103,
			99,
			107,
			164,
			111,
			228,
			70,
			109,
			112
		})]
		[Throws(new string[]
		{
			"com.evreren.asn1.ASN_Exception"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual int checkNextBytes(ASN1Template asnt, byte[] barr, int i1, int len)
		{
			int i2 = state & ZEROES_MASK;
			// No outstanding end-of-contents bytes means the element is fully decoded.
			if (i2 == 0)
			{
				state = COMPLETE;
				return 0;
			}
			if (len < 1)
			{
				return 0;
			}
			int num = i1;
			int num2 = placeTagAndLen(asnt, barr, i1, len);
			i1 += num2;
			if ((state & CANNOT_CONTINUE) != 0)
			{
				return i1 - num;
			}
			len -= num2;
			// A first byte of 0 must be an end-of-contents marker 00 00, which closes one level.
			if ((sbyte)asnt.tagAndLen[0] == 0)
			{
				if ((sbyte)asnt.tagAndLen[1] != 0)
				{
					string msg = "Improper ending to indefinite length.";
					throw new ASN_Exception(msg);
				}
				state -= 2;
				i2 += -2;
				asnt.tagAndLenLen = 0;
				if (i2 == 0)
				{
					state = COMPLETE;
					return i1 - num;
				}
				// Further markers may follow directly for outer levels, so the check repeats.
				i1 += checkNextBytes(asnt, barr, i1, len);
				return i1 - num;
			}
			else
			{
				// Any other header is left in asnt for checkTagAndLen to reuse; with an indefinite
				// explicit wrapper and only one level left, nothing but the marker may come.
				if (explicitLength == -1 && i2 == 2)
				{
					string msg2 = "Improper ending to indefinite length.";
					throw new ASN_Exception(msg2);
				}
				return i1 - num;
			}
		}

		/// <summary>
		/// Copies header bytes into asnt.tagAndLen until tagAndLenBytesNeeded reports the header
		/// whole or the input ends. asnt.tagAndLenLen carries progress across calls, so a header
		/// split between buffers resumes where it stopped.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			163,
			226,
			146,
			226,
			70,
			104,
			130,
			101,
			130,
			112,
			100,
			102,
			110,
			101,
			100,
			232,
			53,
			228,
			80,
			100,
			146
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual int placeTagAndLen(ASN1Template asnt, byte[] barr, int i1, int len)
		{
			// Stays set unless the header is completed below, which tells callers to wait for more
			// input.
			state |= CANNOT_CONTINUE;
			int num = i1;
			int num2 = tagAndLenBytesNeeded(asnt);
			while (num2 > 0)
			{
				if (len < 1)
				{
					break;
				}
				asnt.tagAndLen[asnt.tagAndLenLen] = barr[i1];
				num2--;
				len--;
				asnt.tagAndLenLen++;
				i1++;
				if (num2 < 1)
				{
					// The need is asked again after each batch, because only the bytes already
					// read reveal how long the tag and length parts are.
					num2 = tagAndLenBytesNeeded(asnt);
				}
			}
			if (num2 < 1)
			{
				state ^= CANNOT_CONTINUE;
			}
			return i1 - num;
		}

		/// <summary>
		/// Packs the first tagLen header bytes big-endian and compares with a tag packed the same
		/// way by setTag; bytes 9F 81 48 give 0x9F8148.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			164,
			52,
			98,
			100,
			45,
			141,
			100,
			98
		})]
		protected internal virtual bool sameTag(ASN1Template asnt, int i)
		{
			int num = 0;
			for (int i2 = 0; i2 < asnt.tagLen; i2++)
			{
				num = (num << 8 | asnt.tagAndLen[i2]);
			}
			return num == i;
		}

		/// <summary>
		/// Decides what a non-matching header means: NULL for an optional value, an omitted value,
		/// or an error.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			164,
			75,
			110,
			176,
			191,
			3,
			103,
			103,
			106,
			112,
			114,
			103,
			193,
			110,
			176,
			103,
			114
		})]
		[Throws(new string[]
		{
			"com.evreren.asn1.ASN_Exception"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void checkOptional(ASN1Template asnt, int i)
		{
			// Once part of this element has been accepted it cannot turn out to be absent.
			if ((state & NOT_OPTIONAL) != 0)
			{
				string msg = "Invalid encoding: expected tag or data not there.";
				throw new ASN_Exception(msg);
			}
			// A NULL header in place of an optional value is consumed here and must have length 0.
			if ((special & ASN1.OPTIONAL) != 0 && asnt.tagAndLenLen > 0 && (sbyte)asnt.tagAndLen[0] == 5)
			{
				dataPresent = false;
				optionTag = 5;
				if ((sbyte)asnt.tagAndLen[1] != 0)
				{
					string msg2 = "Length after NULL not zero.";
					throw new ASN_Exception(msg2);
				}
				state |= COMPLETE;
				asnt.tagAndLenLen = 0;
				return;
			}
			// Without any of special bits 16–19 the value may not be left out.
			if ((special & 983040) == 0)
			{
				string msg3 = "Invalid encoding: expected tag not there.";
				throw new ASN_Exception(msg3);
			}
			// The unmatched header stays in asnt, since tagAndLenLen is not reset, for the next
			// container to examine.
			dataPresent = false;
			state |= COMPLETE;
		}

		/// <summary>
		/// Returns how many more header bytes to request and sets asnt.tagLen. It asks for one byte
		/// at a time until the tag and first length byte are known, then for the rest of the
		/// length.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			164,
			12,
			104,
			130,
			98,
			135,
			143,
			98,
			112,
			2,
			205,
			105,
			98,
			100,
			199,
			105,
			130,
			130,
			143
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual int tagAndLenBytesNeeded(ASN1Template asnt)
		{
			if (asnt.tagAndLenLen == 0)
			{
				return 1;
			}
			int num = 1;
			asnt.tagLen = 1;
			// High-tag form: for 9F 81 48 the scan passes 0x81, which has the continuation bit,
			// stops at 0x48 and sets tagLen to 3.
			if (((sbyte)asnt.tagAndLen[0] & 31) == 31)
			{
				while (num < asnt.tagAndLenLen && (((sbyte)asnt.tagAndLen[num] & 128) != 0))
				{
					num++;
				}
				if (num >= asnt.tagAndLenLen)
				{
					return 1;
				}
				num++;
				asnt.tagLen = num;
			}
			// The first length octet has not arrived yet, so one more byte is requested.
			if (num >= asnt.tagAndLenLen)
			{
				return 1;
			}
			// The full header size minus bytes already held; zero once the header is complete,
			// which ends placeTagAndLen's loop.
			int num2 = num;
			num2 += ASN1Lengths.determineLengthLen(asnt.tagAndLen, num);
			return num2 - asnt.tagAndLenLen;
		}

		[LineNumberTable(new byte[]
		{
			126,
			232,
			159,
			109,
			231,
			87,
			231,
			79,
			231,
			93,
			231,
			160,
			80
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal ASN1Container()
		{
			// -1 in explicitTag and bracketTag means no wrapper and no extended tag.
			explicitTag = -1;
			bracketTag = -1;
			special = 0;
			createBuffer = false;
		}

		[LineNumberTable(new byte[]
		{
			159,
			94,
			130,
			232,
			159,
			91,
			231,
			87,
			231,
			79,
			231,
			93,
			231,
			160,
			99,
			100,
			103,
			103,
			103,
			168,
			106,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal ASN1Container(int special, bool encode, int optionTag, int tag)
		{
			bool flag = encode ? true : false;
			explicitTag = -1;
			bracketTag = -1;
			this.special = 0;
			createBuffer = false;
			// A negative special is ignored and leaves the flags at 0.
			if (special >= 0)
			{
				this.special = special;
			}
			dataPresent = (flag != false);
			this.optionTag = optionTag;
			subTag = tag;
			// Bit 0x2000 of subTag becomes bit 32 of the tag byte after subTag is shifted right by
			// 8 in setTag, the constructed bit.
			if ((tag & 8192) != 0)
			{
				aConstructed = true;
			}
		}

		/// <summary>
		/// Sets a context tag number once: values below 31 fit in the low five bits of special,
		/// while larger ones go to bracketTag for multi-byte encoding in setTag.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160,
			112,
			105,
			144,
			108,
			144,
			101,
			110,
			129,
			103
		})]
		[Throws(new string[]
		{
			"com.evreren.asn1.ASN_Exception"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setExtendedTag(int extTag)
		{
			if (bracketTag != -1)
			{
				string msg = "Extended tag already set.";
				throw new ASN_Exception(msg);
			}
			if (extTag < 0 || extTag > 33554431)
			{
				string msg2 = "Invalid extended tag value.";
				throw new ASN_Exception(msg2);
			}
			if (extTag < 31)
			{
				special |= extTag;
				return;
			}
			bracketTag = extTag;
		}

		public virtual bool isComplete()
		{
			if ((state & COMPLETE) != 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Hands a chunk to the container for BER encoding, storing a reference to the array rather
		/// than a copy, so it must stay unchanged until written. A null chunk with dataComplete
		/// ends the input.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159,
			51,
			166,
			100,
			110,
			212,
			110,
			144,
			110,
			176,
			113,
			144,
			103,
			146,
			99,
			99,
			144,
			103,
			103,
			114,
			114,
			129,
			103,
			103,
			103,
			100,
			114
		})]
		[Throws(new string[]
		{
			"com.evreren.asn1.ASN_Exception"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addData(byte[] barr, int offset, int len, bool contNeeded, bool dataComplete)
		{
			int num = contNeeded ? 1 : 0;
			int num2 = dataComplete ? 1 : 0;
			// contNeeded reopens a completed container for new data.
			if (num == 1)
			{
				if ((state & COMPLETE) != 0)
				{
					state ^= COMPLETE;
				}
			}
			else
			{
				// Otherwise only indefinite-length types may receive data in pieces, and only
				// before encoding has finished.
				if ((special & ASN1.INDEFINITE_LENGTH) == 0)
				{
					string msg = "This type is not allowed to accept new data.";
					throw new ASN_Exception(msg);
				}
				if ((state & COMPLETE) != 0)
				{
					string msg2 = "The container cannot accept new data, already encoded.";
					throw new ASN_Exception(msg2);
				}
			}
			if ((state & NO_MORE_DATA) != 0 && barr != null)
			{
				string msg3 = "The container cannot accept new data any more.";
				throw new ASN_Exception(msg3);
			}
			data = barr;
			state |= NEW_DATA;
			// A null chunk clears NEW_DATA, so nothing is copied, and NO_MORE_DATA makes the next
			// update write the closing bytes.
			if (barr == null)
			{
				if (num2 == 0)
				{
					string msg4 = "Cannot add null newData unless dataComplete is true.";
					throw new ASN_Exception(msg4);
				}
				dataOffset = 0;
				dataLen = 0;
				state ^= NEW_DATA;
				state |= NO_MORE_DATA;
				return;
			}
			else
			{
				dataOffset = offset;
				dataLen = len;
				dataPresent = true;
				if (num2 == 1)
				{
					state |= NO_MORE_DATA;
					return;
				}
				return;
			}
		}

		/// <summary>
		/// Ends the input, so the next berEncodeUpdate writes end-of-contents and completes.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			161,
			50,
			114
		})]
		[Throws(new string[]
		{
			"com.evreren.asn1.ASN_Exception"
		})]
		public virtual void noMoreData()
		{
			state |= NO_MORE_DATA;
		}

		/// <summary>
		/// Computes the total DER size after fixing the tag; derEncode relies on the theLength and
		/// explicitLength set here.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			161,
			70,
			102,
			178,
			104,
			172,
			105,
			167,
			108,
			191,
			0,
			105,
			162,
			103
		})]
		[Throws(new string[]
		{
			"com.evreren.asn1.ASN_Exception"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual int derEncodeInit(ASN1Container[] asncarr, int i1)
		{
			setTag();
			state |= NO_MORE_DATA;
			if (!dataPresent)
			{
				return dataNotPresent(false, null, 0);
			}
			// Already encoded data is returned as its own length.
			if (encoded)
			{
				return dataLen;
			}
			theLength = dataLen;
			// With 5 data bytes and one-byte tag and length fields this is 1 + 5 + 1 = 7; an
			// explicit wrapper of the same sizes makes 9.
			int num = ASN1Lengths.getTagLen(theTag) + theLength + ASN1Lengths.getLengthLen(dataLen);
			if (explicitTag == -1)
			{
				return num;
			}
			explicitLength = num;
			return ASN1Lengths.getTagLen(explicitTag) + explicitLength + ASN1Lengths.getLengthLen(num);
		}

		/// <summary>
		/// Writes the DER encoding sized by derEncodeInit and returns its length.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			161,
			117,
			139,
			104,
			141,
			163,
			105,
			115,
			211,
			115,
			179,
			104,
			122,
			139
		})]
		[Throws(new string[]
		{
			"com.evreren.asn1.ASN_Exception"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual int derEncode(ASN1Container[] asncarr, int i1, byte[] barr, int offset)
		{
			state = COMPLETE;
			if (!dataPresent)
			{
				return dataNotPresent(true, barr, offset);
			}
			int num = offset;
			if (explicitTag != -1)
			{
				offset += ASN1Lengths.writeTag(barr, offset, explicitTag);
				offset += ASN1Lengths.writeLength(barr, offset, explicitLength);
			}
			offset += ASN1Lengths.writeTag(barr, offset, theTag);
			offset += ASN1Lengths.writeLength(barr, offset, theLength);
			if (data != null)
			{
				global::System.Array.Copy(data, dataOffset, barr, offset, dataLen);
				offset += dataLen;
			}
			return offset - num;
		}

		/// <summary>
		/// Prepares BER encoding and sets WRITE_TAG so the first update writes the header.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			161,
			205,
			198,
			108,
			156,
			111,
			169,
			146,
			114
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void berEncodeInit(ASN1Container[] asncarr, int i1)
		{
			setTag();
			theLength = dataLen;
			// While the type allows it and more data is expected, the value becomes constructed
			// with indefinite length, so chunks can be written as they arrive.
			if ((special & ASN1.INDEFINITE_LENGTH) != 0 && (state & NO_MORE_DATA) == 0)
			{
				theTag |= 32;
				theLength = -1;
			}
			else
			{
				// Otherwise the length is final, so the input is closed.
				state |= NO_MORE_DATA;
			}
			state |= WRITE_TAG;
		}

		/// <summary>
		/// Writes whatever is pending, in order header, new chunk, closing bytes, and returns the
		/// count; called once per chunk supplied through addData.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			161,
			245,
			104,
			208,
			110,
			162,
			104,
			107,
			173,
			163,
			110,
			206,
			110,
			208,
			110,
			110
		})]
		[Throws(new string[]
		{
			"com.evreren.asn1.ASN_Exception"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual int berEncodeUpdate(ASN1Container[] asncarr, int i1, byte[] barr, int offset)
		{
			// No bits set means no header pending, no new data and no end of input, so there is
			// nothing to write.
			if (state == 0)
			{
				string msg = "Cannot continue BER encoding without new data.";
				throw new ASN_Exception(msg);
			}
			if ((state & COMPLETE) != 0)
			{
				return 0;
			}
			if (!dataPresent)
			{
				state = COMPLETE;
				return dataNotPresent(true, barr, offset);
			}
			int num = offset;
			if ((state & WRITE_TAG) != 0)
			{
				offset += writeTagBER(barr, offset);
			}
			if ((state & NEW_DATA) != 0)
			{
				offset += writeDataBER(asncarr, i1, barr, offset);
			}
			if ((state & NO_MORE_DATA) != 0)
			{
				offset += finishData(barr, offset);
			}
			return offset - num;
		}

		/// <summary>
		/// Resets the container and sets CHECK_TAG, plus CHECK_EXPLICIT_TAG when a wrapper is
		/// expected; must precede berDecodeUpdate.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			162,
			115,
			102,
			102,
			107,
			105,
			146,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void initializeForDecode()
		{
			this.setEntryEmpty();
			this.setTag();
			state = CHECK_TAG;
			if (explicitTag != -1)
			{
				state |= CHECK_EXPLICIT_TAG;
			}
			dataPresent = true;
		}

		/// <summary>
		/// Decodes as much of one input buffer as possible, keeping progress in state and asnt for
		/// the next call.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			162,
			160,
			134,
			99,
			166,
			110,
			141,
			124,
			162,
			114,
			102,
			228,
			69,
			108,
			178
		})]
		[Throws(new string[]
		{
			"com.evreren.asn1.ASN_Exception"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual int berDecodeUpdate(ASN1Template asnt, int i1, byte[] barr, int offset, int len)
		{
			this.clearSensitiveData();
			int num = offset;
			// len is the end index, not a count: offset 10 and len 30 leave 20 bytes.
			int num2 = len - offset;
			if ((state & CHECK_TAG) != 0)
			{
				int num3 = this.checkTagAndLen(asnt, i1, barr, offset, num2);
				if ((state & CANNOT_CONTINUE) != 0 || (state & COMPLETE) != 0)
				{
					return num3;
				}
				// Once a header has been accepted, a later mismatch is an error rather than an
				// omitted value.
				state |= NOT_OPTIONAL;
				offset += num3;
				num2 -= num3;
			}
			// A zero-length value has no content bytes, yet must still reach berDecodeData to
			// complete.
			if (num2 >= 1 || theLength == 0)
			{
				offset += berDecodeData(asnt, i1, barr, offset, num2, false);
			}
			return offset - num;
		}

		/// <summary>
		/// Tells whether a decoded tag belongs to this container: a NULL for an optional value, the
		/// explicit tag when present, or theTag or its constructed form for indefinite-length
		/// types.
		/// </summary>
		internal virtual bool compareTag(int tag, ASN1Container[] asncarr, int opts)
		{
			if ((state & COMPLETE) != 0)
			{
				return false;
			}
			if (tag == 5 && (special & ASN1.OPTIONAL) != 0)
			{
				return true;
			}
			if (explicitTag != -1)
			{
				if (tag == explicitTag)
				{
					return true;
				}
				return false;
			}
			else
			{
				if (tag == theTag)
				{
					return true;
				}
				if ((special & ASN1.INDEFINITE_LENGTH) != 0 && tag == (theTag | 32))
				{
					return true;
				}
				return false;
			}
		}

		public virtual bool sameType(ASN1Container asnc)
		{
			return false;
		}

		public virtual ASN1Container getBlankCopy()
		{
			return null;
		}

		/// <summary>
		/// Packed outer tag for EXPLICIT tagging; -1 when there is none.
		/// </summary>
		protected internal int explicitTag;

		protected internal int explicitLength;

		protected internal int theTag;

		protected internal int bracketTag;

		/// <summary>
		/// Universal tag in bits 8 and up; bit 0x2000 marks a constructed type.
		/// </summary>
		protected internal int subTag;

		/// <summary>
		/// -1 means indefinite length; while decoding it counts content bytes still to be read.
		/// </summary>
		protected internal int theLength;

		/// <summary>
		/// Flag bits; the low 8 bits hold an extended tag below 31.
		/// </summary>
		protected internal int special;

		public bool dataPresent;

		/// <summary>
		/// 5 means an absent optional value is written as NULL.
		/// </summary>
		protected internal int optionTag;

		internal bool aConstructed;

		internal bool encoded;

		/// <summary>
		/// True when data is an array this container made and may zero.
		/// </summary>
		protected internal bool createBuffer;

		public byte[] data;

		public int dataOffset;

		public int dataLen;

		/// <summary>
		/// Low 16 bits count outstanding end-of-contents bytes; higher bits are the flags below.
		/// </summary>
		public int state;

		internal const int ZEROES_MASK = 65535;

		internal const int WRITE_TAG = 65536;

		internal const int NEW_DATA = 131072;

		internal const int NO_MORE_DATA = 262144;

		public const int CHECK_TAG = 1048576;

		public const int CHECK_EXPLICIT_TAG = 2097152;

		internal const int NOT_OPTIONAL = 4194304;

		public const int CANNOT_CONTINUE = 16777216;

		public const int COMPLETE = 33554432;

		internal const int OF_BER_ENCODE_INIT = 268435456;

		internal const int OF_NO_MORE_CONTAINERS = 536870912;
	}
}
