/*
 * Converts between java.util.Date and ASN.1 time digits. setTime formats the date in GMT through
 * createTimeArray and stores the bytes. On decoding, createDate fills theTime once berDecodeUpdate
 * finds the element complete. createDate accepts an optional tenths digit, a +hhmm or -hhmm
 * offset, or a trailing Z, and y2kCutoff decides the century of two-digit years.
 */
using System.Runtime.CompilerServices;
using java.util;
using IKVM.Attributes;

namespace com.evreren.asn1
{
	public partial class GenTimeContainer : ASN1Container
	{
		public Date theTime;

		/// <summary>
		/// Century cutoff for two-digit years; setY2KCutoff keeps it within 0 to 99.
		/// </summary>
		protected internal int y2kCutoff;

		[LineNumberTable(new byte[]
		{
			159,
			48,
			98,
			101,
			100,
			100,
			103,
			130,
			105,
			205,
			105,
			143,
			105,
			141,
			106,
			141,
			106,
			141,
			106,
			141,
			135,
			101,
			132,
			106,
			103,
			100,
			143,
			100,
			107,
			110,
			106,
			109,
			194,
			101
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static byte[] createTimeArray(Calendar calendar, int numBytesFor4DigitYear, bool timeZoneRequired)
		{
			int withFraction = timeZoneRequired ? 1 : 0;
			// Size is the year digits, plus 10 digits for month through second, plus 'Z'; the flag
			// adds '.' and one tenths digit. With a 4-digit year that is 15 bytes, or 17 with the
			// fraction.
			int size = 11 + numBytesFor4DigitYear;
			if (withFraction == 1)
			{
				size += 2;
			}
			byte[] result = new byte[size];
			int pos = 0;
			int value = calendar.@get(1);
			pos += setValueInArray(value, numBytesFor4DigitYear, result, pos);
			// Calendar months start at 0, hence the +1.
			value = calendar.@get(2);
			pos += setValueInArray(value + 1, 2, result, pos);
			value = calendar.@get(5);
			pos += setValueInArray(value, 2, result, pos);
			value = calendar.@get(11);
			pos += setValueInArray(value, 2, result, pos);
			value = calendar.@get(12);
			pos += setValueInArray(value, 2, result, pos);
			value = calendar.@get(13);
			pos += setValueInArray(value, 2, result, pos);
			if (withFraction == 1)
			{
				result[pos] = 46;
				pos++;
				value = calendar.@get(14);
				// Milliseconds shrink to one tenths digit; for example, 750 ms becomes 7.
				value /= 100;
				if (value != 0)
				{
					pos += setValueInArray(value, 1, result, pos);
				}
				else
				{
					// With zero tenths, the '.' and the digit are dropped. pos steps back over the
					// '.', and the array is cut by 2 so 'Z' lands right after the seconds.
					pos += -1;
					byte[] trimmed = new byte[result.Length - 2];
					global::System.Array.Copy(result, 0, trimmed, 0, result.Length - 3);
					result = new byte[result.Length - 2];
					global::System.Array.Copy(trimmed, 0, result, 0, trimmed.Length);
				}
			}
			result[pos] = 90;
			return result;
		}

		[Throws(new string[]
		{
			"com.evreren.asn1.ASN_Exception"
		})]
		[LineNumberTable(new byte[]
		{
			160,
			104,
			104,
			129,
			103,
			135,
			105,
			100,
			132,
			133,
			105,
			101,
			168,
			105,
			100,
			133,
			106,
			100,
			133,
			106,
			100,
			133,
			106,
			100,
			101,
			98,
			99,
			98,
			98,
			131,
			106,
			100,
			133,
			108,
			108,
			100,
			197,
			155,
			163,
			108,
			131,
			100,
			100,
			106,
			100,
			101,
			100,
			133,
			106,
			100,
			101,
			100,
			165,
			103,
			102,
			102,
			135,
			101,
			102,
			135,
			103,
			102,
			102,
			135,
			101,
			102,
			135,
			195,
			112,
			131,
			98,
			101,
			108,
			171,
			231,
			69,
			105,
			107,
			106,
			107,
			107,
			107,
			142,
			109
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void createDate(int yearByteOffset)
		{
			if (data == null)
			{
				return;
			}
			int pos = dataOffset;
			int remaining = dataLen;
			// The year plus the 10 digits for month through second must all be present.
			if (remaining < yearByteOffset + 10)
			{
				throw new ASN_Exception("Invalid time encoding: value too short.");
			}
			int year = getValueFromArray(pos, yearByteOffset);
			pos += yearByteOffset;
			remaining -= yearByteOffset;
			// Two-digit years below the cutoff land in the 2000s, the rest in the 1900s. With a
			// cutoff of 50, "49" gives 2049 and "50" gives 1950.
			if (year < 100)
			{
				if (year < y2kCutoff)
				{
					year += 100;
				}
				year += 1900;
			}
			int month = getValueFromArray(pos, 2);
			pos += 2;
			remaining += -2;
			int day = getValueFromArray(pos, 2);
			pos += 2;
			remaining += -2;
			int hour = getValueFromArray(pos, 2);
			pos += 2;
			remaining += -2;
			int minute = getValueFromArray(pos, 2);
			pos += 2;
			remaining += -2;
			int tenths = 0;
			int isUtc = 0;
			int second = getValueFromArray(pos, 2);
			pos += 2;
			remaining += -2;
			// A '.' introduces one tenths digit.
			if (remaining > 0 && (sbyte)data[pos] == 46)
			{
				if (remaining < 2)
				{
					throw new ASN_Exception("Invalid time encoding: incomplete fraction.");
				}
				tenths = getValueFromArray(pos + 1, 1);
				pos += 2;
				remaining += -2;
			}
			// A '+' or '-' offset is subtracted to reach UTC; for example, 10:30 with +0200 gives
			// 08:30. Overflowing minutes carry into hours, and overflowing hours carry into days.
			if (remaining > 0 && ((sbyte)data[pos] == 43 || (sbyte)data[pos] == 45))
			{
				if (remaining < 5)
				{
					throw new ASN_Exception("Invalid time encoding: incomplete time zone offset.");
				}
				int negative = 0;
				if ((sbyte)data[pos] == 45)
				{
					negative = 1;
				}
				pos++;
				remaining += -1;
				int hourOffset = getValueFromArray(pos, 2);
				if (negative == 0)
				{
					hourOffset = -hourOffset;
				}
				pos += 2;
				remaining += -2;
				int minuteOffset = getValueFromArray(pos, 2);
				if (negative == 0)
				{
					minuteOffset = -minuteOffset;
				}
				pos += 2;
				remaining += -2;
				minute += minuteOffset;
				if (minute > 60)
				{
					hour++;
					minute += -60;
				}
				if (minute < 0)
				{
					hour += -1;
					minute += 60;
				}
				hour += hourOffset;
				if (hour >= 24)
				{
					day++;
					hour += -24;
				}
				if (hour < 0)
				{
					day += -1;
					hour += 24;
				}
				isUtc = 1;
			}
			if (remaining > 0 && (sbyte)data[pos] == 90)
			{
				isUtc = 1;
			}
			Calendar calendar;
			// An offset or a 'Z' gives a GMT calendar; otherwise the default time zone reads the
			// digits as local time.
			if (isUtc == 1)
			{
				java.util.TimeZone timeZone = java.util.TimeZone.getTimeZone("GMT");
				calendar = Calendar.getInstance(timeZone);
			}
			else
			{
				calendar = Calendar.getInstance();
			}
			calendar.@set(1, year);
			calendar.@set(2, month - 1);
			calendar.@set(5, day);
			calendar.@set(11, hour);
			calendar.@set(12, minute);
			calendar.@set(13, second);
			calendar.@set(14, tenths * 100);
			theTime = calendar.getTime();
		}

		[LineNumberTable(new byte[]
		{
			160,
			234,
			98,
			98,
			104,
			112,
			5,
			232,
			69
		})]
		protected internal virtual int getValueFromArray(int dataIndex, int length)
		{
			int value = 0;
			int factor = 1;
			// Reads ASCII digits from the last one back; for example, "24" gives 4 + 2·10 = 24.
			for (int index = dataIndex + length - 1; index >= dataIndex; index += -1)
			{
				value += ((sbyte)data[index] - 48) * factor;
				factor *= 10;
			}
			return value;
		}

		[LineNumberTable(new byte[]
		{
			161,
			73,
			98,
			100,
			37,
			200,
			108,
			103,
			165,
			100,
			140,
			135,
			101,
			133,
			229,
			56,
			237,
			75
		})]
		protected internal static int setValueInArray(int val, int length, byte[] barr, int i)
		{
			// Writes only the low length digits, zero-padded, and returns length. For 2024 with
			// length 2, the divisor 100 drops the 20 and "24" is written.
			int divisor = 1;
			for (int count = 1; count <= length; count++)
			{
				divisor *= 10;
			}
			int digit = val / divisor;
			val -= digit * divisor;
			divisor /= 10;
			for (int count = 0; count < length; count++)
			{
				digit = val / divisor;
				val -= digit * divisor;
				digit += 48;
				barr[i] = (byte)digit;
				divisor /= 10;
				i++;
			}
			return length;
		}

		protected internal virtual void setY2KCutoff(int y2k)
		{
			// Out-of-range values leave the cutoff unchanged.
			if (y2k >= 0 && y2k < 100)
			{
				y2kCutoff = y2k;
			}
		}

		[LineNumberTable(new byte[]
		{
			75,
			102,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void setEntryEmpty()
		{
			base.setEntryEmpty();
			theTime = null;
		}

		[Throws(new string[]
		{
			"com.evreren.asn1.ASN_Exception"
		})]
		[LineNumberTable(new byte[]
		{
			107,
			206,
			110,
			135
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override int berDecodeUpdate(ASN1Template asnt, int i1, byte[] barr, int i2, int i3)
		{
			int consumed = base.berDecodeUpdate(asnt, i1, barr, i2, i3);
			// The date is built only once the base reports the element complete, and it uses the
			// 4-digit-year layout.
			if ((state & COMPLETE) != 0)
			{
				createDate(4);
			}
			return consumed;
		}

		[Throws(new string[]
		{
			"com.evreren.asn1.ASN_Exception"
		})]
		[LineNumberTable(new byte[]
		{
			160,
			82,
			206,
			110,
			136
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual int berDecodeUpdate(ASN1Template asnt, int i1, byte[] barr, int i2, int i3, int yearByteOffset)
		{
			// The same as above, except that the caller gives the year width.
			int consumed = base.berDecodeUpdate(asnt, i1, barr, i2, i3);
			if ((state & COMPLETE) != 0)
			{
				createDate(yearByteOffset);
			}
			return consumed;
		}

		[Throws(new string[]
		{
			"com.evreren.asn1.ASN_Exception"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public GenTimeContainer(int special, bool present, int optionTag, Date date) : base(special, present, optionTag, ASN1.GEN_TIME)
		{
			// The cutoff is set before setTime, which here writes a 4-digit year with tenths.
			y2kCutoff = 50;
			setTime(date, 4, true);
		}

		/// <summary>
		/// Writes date as GMT digits with a yearBytes-digit year, and tenths of a second when
		/// fraction is set; null leaves the value empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void setTime(Date date, int yearBytes, bool fraction)
		{
			theTime = date;
			if (date == null)
			{
				return;
			}
			// Formatting in GMT matches the trailing 'Z' that createTimeArray writes.
			Calendar calendar = Calendar.getInstance(java.util.TimeZone.getTimeZone("GMT"));
			calendar.setTimeInMillis(date.getTime());
			byte[] array = createTimeArray(calendar, yearBytes, fraction);
			addData(array, 0, array.Length, true, true);
		}

		[LineNumberTable(new byte[]
		{
			161,
			107,
			104,
			98
		})]
		public override bool sameType(ASN1Container asnc)
		{
			return asnc is GenTimeContainer;
		}

		[LineNumberTable(490)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ASN1Container getBlankCopy()
		{
			return new GenTimeContainer(special, true, optionTag, (Date)null);
		}
	}
}
