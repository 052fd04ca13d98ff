/*
 * Keeps an INTEGER as minimal big-endian two's complement bytes in data, starting at dataOffset.
 * convertInt and the addData overloads fill the bytes and then call setData. setData trims
 * redundant leading bytes or builds the negative form from a magnitude. getValueAsInt reads the
 * result back as an int, and an absent value is encoded through dataNotPresent.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.evreren.asn1
{
	public partial class IntegerContainer : ASN1Container
	{
		[LineNumberTable(new byte[]
		{
			160,
			117,
			108,
			115,
			115,
			114,
			144,
			103,
			167,
			167,
			104,
			103,
			114
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void convertInt(int i)
		{
			// Stores the big-endian two's complement of i for setData to trim. For example, 200 is
			// 00 00 00 C8 and becomes 00 C8, while -200 is FF FF FF 38 and becomes FF 38.
			data = new byte[4];
			data[0] = (byte)(sbyte)((int)((uint)i >> 24) & 255);
			data[1] = (byte)(sbyte)((int)((uint)i >> 16) & 255);
			data[2] = (byte)(sbyte)((int)((uint)i >> 8) & 255);
			data[3] = (byte)(sbyte)(i & 255);
			dataOffset = 0;
			dataLen = 4;
			createBuffer = true;
			// A negative int is already in two's complement, so passing false only runs it through
			// the FF trim.
			int nonNegative = (i < 0) ? 0 : 1;
			setData(nonNegative != 0);
			state |= NEW_DATA;
		}

		[Throws(new string[]
		{
			"com.evreren.asn1.ASN_Exception"
		})]
		[LineNumberTable(new byte[]
		{
			159,
			64,
			130,
			167,
			110,
			137,
			119,
			2,
			63,
			1,
			230,
			69,
			112,
			161,
			110,
			121,
			105,
			102,
			103,
			103,
			110,
			103,
			225,
			69,
			115,
			109,
			98,
			106,
			117,
			98,
			119,
			103,
			226,
			61,
			249,
			70,
			100,
			103,
			101,
			38,
			141,
			161,
			105,
			102,
			104,
			103,
			199,
			105,
			132,
			120,
			2,
			63,
			1,
			196
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void setData(bool isSigned)
		{
			int end;
			int index;
			if (isSigned)
			{
				end = dataOffset + dataLen;
				index = dataOffset;
				// A leading 00 is dropped only while the next byte's high bit is clear, so 00 00
				// 80 becomes 00 80 and stays positive.
				while (index < end - 1)
				{
					if ((sbyte)data[index] != 0)
					{
						break;
					}
					if ((sbyte)data[index + 1] < 0)
					{
						break;
					}
					index++;
					dataOffset++;
					dataLen--;
				}
				// A high bit that is still set means the bytes were a magnitude, so a 00 is put in
				// front; for example, C8 becomes 00 C8.
				if ((sbyte)data[dataOffset] >= 0)
				{
					return;
				}
				byte[] expanded = new byte[dataLen + 1];
				global::System.Array.Copy(data, dataOffset, expanded, 1, dataLen);
				// The old buffer goes to clearSensitiveData only when createBuffer is set. The new
				// array was allocated here, so createBuffer then becomes true.
				if (createBuffer)
				{
					clearSensitiveData();
				}
				data = expanded;
				dataOffset = 0;
				dataLen++;
				createBuffer = true;
				return;
			}
			// A first byte with its high bit clear is a magnitude. It is negated byte by byte from
			// the end as ~b plus carry, so 01 00 becomes FF 00 (-256) and 00 C8 becomes FF 38.
			if ((sbyte)data[dataOffset] >= 0)
			{
				byte[] negated = new byte[dataLen];
				int carry = 1;
				int pos = dataLen - 1;
				dataOffset += dataLen - 1;
				while (pos >= 0)
				{
					// carry stays 1 only while every result byte so far is zero.
					negated[pos] = (byte)(~(sbyte)data[dataOffset] + carry);
					if (negated[pos] != 0)
					{
						carry = 0;
					}
					pos += -1;
					dataOffset--;
				}
				// An all-zero input keeps carry at 1; the value is zero and is stored as its first
				// byte alone.
				if (carry == 1)
				{
					dataLen = 1;
					// The loop left dataOffset one before the first byte; all are zero, so the first is kept.
					dataOffset++;
					for (int k = 0; k < negated.Length; k++)
					{
						negated[k] = 0;
					}
					return;
				}
				if (createBuffer)
				{
					clearSensitiveData();
				}
				data = negated;
				dataOffset = 0;
				createBuffer = true;
			}
			// A leading FF is dropped only while the next byte's high bit is set, so FF FF 38
			// becomes FF 38.
			end = dataLen - 1;
			index = 0;
			while (index < end)
			{
				if ((sbyte)data[dataOffset] != -1)
				{
					break;
				}
				if ((sbyte)data[dataOffset + 1] >= 0)
				{
					break;
				}
				index++;
				dataOffset++;
				dataLen--;
			}
		}

		[Throws(new string[]
		{
			"com.evreren.asn1.ASN_Exception"
		})]
		[LineNumberTable(new byte[]
		{
			66,
			105,
			176,
			117,
			139,
			100,
			11,
			40,
			233,
			69
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getValueAsInt()
		{
			if (dataLen > 4)
			{
				throw new ASN_Exception("Cannot represent integer in 32 bits.");
			}
			// Starting from -1 sign-extends negative values. For FF 38, shifting in FF and then 38
			// gives -200.
			int value = ((sbyte)data[dataOffset] >= 0) ? 0 : -1;
			for (int i = 0; i < dataLen; i++)
			{
				value <<= 8;
				value |= (int)data[dataOffset + i];
			}
			return value;
		}

		[Throws(new string[]
		{
			"com.evreren.asn1.ASN_Exception"
		})]
		[LineNumberTable(new byte[]
		{
			159,
			100,
			102,
			139,
			100,
			105
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void addData(byte[] barr, int i1, int i2, bool clearAll, bool outsideData)
		{
			int clearFlag = clearAll ? 1 : 0;
			int outsideFlag = outsideData ? 1 : 0;
			base.addData(barr, i1, i2, clearFlag != 0, outsideFlag != 0);
			// With clearAll, the stored bytes are renormalized as an unsigned magnitude; without
			// it, setData is not run.
			if (clearFlag == 1)
			{
				setData(true);
			}
		}

		[Throws(new string[]
		{
			"com.evreren.asn1.ASN_Exception"
		})]
		[LineNumberTable(new byte[]
		{
			159,
			88,
			105,
			139,
			100,
			105
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addData(byte[] barr, int i1, int i2, bool isSigned, bool clearAll, bool outsideData)
		{
			int clearFlag = clearAll ? 1 : 0;
			int outsideFlag = outsideData ? 1 : 0;
			int signedFlag = isSigned ? 1 : 0;
			base.addData(barr, i1, i2, clearFlag != 0, outsideFlag != 0);
			// The caller's isSigned picks the path: true treats the bytes as a magnitude, false as
			// a negative value.
			if (clearFlag == 1)
			{
				setData(signedFlag != 0);
			}
		}

		[Throws(new string[]
		{
			"com.evreren.asn1.ASN_Exception"
		})]
		[LineNumberTable(new byte[]
		{
			159,
			74,
			66,
			130,
			119,
			100,
			100,
			134,
			226,
			69,
			110,
			162
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override int dataNotPresent(bool berEncoding, byte[] barr, int i)
		{
			int encodeFlag = berEncoding ? 1 : 0;
			// When special has WRITE_TAG and optionTag is 5, the two bytes 05 00 (a BER NULL) are
			// counted, and they are written only when berEncoding is set.
			if ((special & WRITE_TAG) != 0 && optionTag == 5)
			{
				if (encodeFlag == 1)
				{
					barr[i] = 5;
					barr[i + 1] = 0;
				}
				return 2;
			}
			// If any bit of mask 983040 is set in special, the absent value takes no bytes;
			// otherwise it is an error.
			if ((special & 983040) != 0)
			{
				return 0;
			}
			throw new ASN_Exception("INTEGER not allowed to have length 0.");
		}

		/// <summary>
		/// data holds the value big-endian from offset for len bytes; with positive set it is read as
		/// an unsigned magnitude, otherwise as the magnitude of a negative value (or its two's
		/// complement when the high bit is set). null data leaves the value empty.
		/// </summary>
		[Throws(new string[]
		{
			"com.evreren.asn1.ASN_Exception"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IntegerContainer(int special, bool present, int optionTag, byte[] data, int offset, int len, bool positive) : base(special, present, optionTag, ASN1.INTEGER)
		{
			if (data != null)
			{
				addData(data, offset, len, positive, true, true);
			}
		}

		[LineNumberTable(new byte[]
		{
			161,
			14,
			104,
			98
		})]
		public override bool sameType(ASN1Container asnc)
		{
			return asnc is IntegerContainer;
		}

		[LineNumberTable(397)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ASN1Container getBlankCopy()
		{
			// A blank copy holds no data and keeps special and optionTag.
			return new IntegerContainer(special, true, optionTag, (byte[])null, 0, 0, true);
		}
	}
}
