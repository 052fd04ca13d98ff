/*
 * Holds an ASN.1 character string as raw octets at a fixed width of octetsPerChar bytes per
 * character, converting incoming bytes or strings to that width and decoding back to a string on
 * request. Each path that adds data (the constructor, both addData overloads and BER decoding)
 * stores the bytes first and then runs checkCharacters, so length bounds are enforced as data
 * arrives. The minimum length is only enforced once the container is complete or noMoreData has
 * been called, since a partial string may still grow.
 */
namespace com.evreren.asn1
{
	public abstract class CharacterStringContainer : ASN1Container
	{
		/// <summary>
		/// Storage width of one character; minLen and maxLen count characters and are multiplied by
		/// this before being compared with the byte length dataLen.
		/// </summary>
		protected internal int octetsPerChar;
		protected internal bool charactersChecked;
		/// <summary>
		/// A value of -1 here or in maxLen disables that bound.
		/// </summary>
		protected internal int minLen;
		protected internal int maxLen;
		/// <summary>
		/// tag is the string type; data holds len bytes from offset at charSize bytes per character,
		/// widened or narrowed to octetsPerChar.
		/// </summary>
		protected internal CharacterStringContainer(int special, bool present, int optionTag, int tag, int octetsPerChar, byte[] data, int offset, int len, int charSize, int minLen, int maxLen) : base(special, present, optionTag, tag)
		{
			this.octetsPerChar = octetsPerChar;
			this.minLen = minLen;
			this.maxLen = maxLen;
			if (data == null)
			{
				return;
			}
			// The base addData is called directly instead of the override, which would assume one
			// octet per character; the conversion then starts from the caller's charSize.
			base.addData(data, offset, len, true, true);
			convertToByteArray(octetsPerChar, charSize);
			checkCharacters(true);
		}

		private static byte[] convertStringToByteArray(string value, int bytesPerChar)
		{
			// Width 1 uses the platform default charset; width 2 stores each UTF-16 code unit
			// big-endian; width 4 puts it in the low two bytes and leaves the top two zero. For
			// example, 'A' (0x0041) at width 4 becomes 00 00 00 41.
			if (bytesPerChar == 1)
			{
				return java.lang.String.instancehelper_getBytes(value);
			}
			char[] chars = java.lang.String.instancehelper_toCharArray(value);
			byte[] result;
			int index;
			if (bytesPerChar == 2)
			{
				result = new byte[chars.Length * 2];
				index = 0;
				while (index < chars.Length)
				{
					result[2 * index] = unchecked((byte)((chars[index] & 0xff00) >> 8));
					result[2 * index + 1] = unchecked((byte)(chars[index] & 0x00ff));
					index++;
				}
				return result;
			}
			if (bytesPerChar == 4)
			{
				result = new byte[chars.Length * 4];
				index = 0;
				while (index < chars.Length)
				{
					result[4 * index + 2] = unchecked((byte)((chars[index] & 0xff00) >> 8));
					result[4 * index + 3] = unchecked((byte)(chars[index] & 0x00ff));
					index++;
				}
				return result;
			}
			return null;
		}
		protected internal virtual void checkCharacters(bool checkLength)
		{
			if (!dataPresent)
			{
				return;
			}
			if (checkLength)
			{
				// The maximum is checked at any time because the string can only grow. For
				// example, maxLen 4 with octetsPerChar 2 rejects any dataLen above 8.
				if ((state & COMPLETE) != 0 || (state & NO_MORE_DATA) != 0)
				{
					if (minLen != - 1 && dataLen < minLen * octetsPerChar)
					{
						string message = "Invalid String length (too short).";
						throw new ASN_Exception(message);
					}
				}
				if (maxLen != - 1 && dataLen > maxLen * octetsPerChar)
				{
					string message = "Invalid String length (too long).";
					throw new ASN_Exception(message);
				}
			}
		}
		/// <summary>
		/// Rewrites the whole buffer from oldWidth to newWidth bytes per character into a new
		/// array, then resets dataOffset to 0.
		/// </summary>
		private void convertToByteArray(int newWidth, int oldWidth)
		{
			if (newWidth == oldWidth)
			{
				return;
			}
			int length = dataLen;
			int divisor = oldWidth;
			int charCount;
			if (oldWidth == - 1)
			{
				charCount = - length;
			}
			else
			{
				charCount = length / divisor;
			}
			int newLength = charCount * newWidth;
			byte[] converted = new byte[newLength];
			int source;
			int position;
			int count;
			if (newWidth < oldWidth)
			{
				source = 0;
				position = 0;
				while (position < dataLen)
				{
					count = 0;
					while (count < newWidth)
					{
						converted[source] = unchecked((byte)data[position + dataOffset]);
						count++;
						source++;
					}
					position += oldWidth;
				}
			}
			else
			{
				// Widening copies each character's bytes into the right end of its wider slot,
				// leaving leading zeros. For example, 0x41 at width 1 becomes 00 41 at width 2.
				source = dataOffset;
				position = 0;
				while (position < newLength)
				{
					int target = position + (newWidth - oldWidth);
					count = 0;
					while (count < oldWidth)
					{
						converted[target] = unchecked((byte)data[source]);
						count++;
						target++;
						source++;
					}
					position += newWidth;
				}
			}
			data = converted;
			dataOffset = 0;
			dataLen = newLength;
			createBuffer = true;
		}
		public override void addData(byte[] input, int offset, int length, bool newBuffer, bool lastData)
		{
			base.addData(input, offset, length, newBuffer, lastData);
			// The whole buffer is treated as one octet per character and widened to octetsPerChar.
			convertToByteArray(octetsPerChar, 1);
			charactersChecked = false;
			checkCharacters(true);
		}
		public virtual void addData(string str, bool newBuffer, bool lastData)
		{
			// The string is encoded directly at octetsPerChar, so no width conversion follows.
			byte[] bytes = convertStringToByteArray(str, octetsPerChar);
			base.addData(bytes, 0, bytes.Length, newBuffer, lastData);
			createBuffer = true;
			charactersChecked = false;
			checkCharacters(true);
		}
		public override void noMoreData()
		{
			// Setting NO_MORE_DATA makes the minimum-length check apply.
			state |= NO_MORE_DATA;
			checkCharacters(true);
		}
		public virtual string getValueAsString()
		{
			if (data == null || dataLen == 0)
			{
				return java.lang.String.newhelper();
			}
			if (octetsPerChar == 1)
			{
				return java.lang.String.newhelper(data, dataOffset, dataLen);
			}
			// The character count rounds up, and each character is read big-endian from the last
			// two bytes of its slot, with bytes past the end taken as zero. For example,
			// octetsPerChar 4 and dataLen 8 give (8+3)/4 = 2 characters, read from bytes 2–3 and
			// 6–7.
			int roundedLength = dataLen + octetsPerChar - 1;
			int width = octetsPerChar;
			int charCount;
			if (width == - 1)
			{
				charCount = - roundedLength;
			}
			else
			{
				charCount = roundedLength / width;
			}
			char[] chars = new char[charCount];
			int index = 0;
			int position = dataOffset + (octetsPerChar - 2);
			while (index < chars.Length)
			{
				chars[index] = unchecked((char)((position < dataOffset + dataLen ? data[position] << 8 : 0) | (position + 1 < dataOffset + dataLen ? data[position + 1] : 0)));
				index++;
				position += octetsPerChar;
			}
			return java.lang.String.newhelper(chars);
		}
		internal override void setEntryEmpty()
		{
			base.setEntryEmpty();
		}
		internal override int berDecodeUpdate(ASN1Template template, int index, byte[] input, int offset, int end)
		{
			int result = base.berDecodeUpdate(template, index, input, offset, end);
			charactersChecked = false;
			// With false, checkCharacters applies no length bound to decoded data.
			checkCharacters(false);
			return result;
		}
	}
}
