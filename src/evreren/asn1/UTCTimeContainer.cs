/*
 * Turns a decoded UTCTime value into a GMT date. createDate reads a year of the given digit count,
 * then month, day, hour and minute, optional seconds, and a Z or a signed hhmm offset. It shifts
 * the time by any offset before setting a Calendar, and the constructor gives setTime the same
 * two-digit year width.
 */
using System;

using com.evreren.asn1;

namespace com.evreren.asn1
{
	public partial class UTCTimeContainer : GenTimeContainer
	{
   		/// <summary>
   		/// Delegates to the GenTimeContainer decoder with an extra argument of 2.
   		/// </summary>
   		internal override int berDecodeUpdate(ASN1Template a, int b, byte[] c, int d, int e)
   		{
			return base.berDecodeUpdate(a,b,c,d,e,2);
		}
        protected internal override void createDate(int i)
		{
			if (data == null)
			{
				return ;
			}
			
			int		j = dataOffset;
			int		k = dataLen;
			int		l = this.getValueFromArray(j,i);
			j += i;
			k -= i;
			
			// Years under 100 are two-digit values: below y2kCutoff they fall in the 2000s,
			// otherwise in the 1900s. With a cutoff of 50, 49 becomes 2049 and 99 becomes 1999.
			if (l < 100)
			{
				if (l < y2kCutoff)
				{
					l = l + 100;
				}
				l = l + 1900;
			}
			
			int		m = this.getValueFromArray(j, 2);
			j += 2;
			k += -2;
			int		n = this.getValueFromArray(j, 2);
			j += 2;
			k += -2;
			int		nHour = this.getValueFromArray(j, 2);
			j += 2;
			k += -2;
			int		nMin = this.getValueFromArray(j, 2);
			j += 2;
			k += -2 ;
			int		nSec = 0;
			
			int		z = 0;
			
			if ((data[j] >= 48) && (data[j] <= 57))		/* The seconds are there (note that you can't have tenths of a second in UTC) */
			{
				nSec = this.getValueFromArray(j,2);
				j+=2;
				k+=-2;
			}
		
			// A + offset is subtracted to reach GMT and a - offset is added. For 10:00+0130 the
			// minute becomes -30 and borrows an hour, giving 09:30, then the hour drops to 08:30;
			// an hour past 23 or below 0 moves the day by one.
			if (((sbyte)data[j] == 43)|| ((sbyte)data[j] == 45))
			{
				//	There's an adjustment for the timezone
				int		nSign = 0;
				if ((sbyte)data[j] == 45)
				{
					nSign = 1;
				}
				j += 1;
				k += -1;
				
				int		nTZHours = this.getValueFromArray(j,2);
				if (nSign == 0)
				{
					nTZHours = - nTZHours;	//	Adjust to EAST
				}
				j += 2;
				k += -2;
				int		nTZMinutes = this.getValueFromArray(j,2);
				if (nSign == 0)
				{
					nTZMinutes = - nTZMinutes;	//	Adjust to EAST
				}
				j += 2;
				k += -2 ;
				
				//	Fix it up
				nMin += nTZMinutes;
				if (nMin > 60)
				{
					nHour++;
					nMin += -60;
				}
				if (nMin < 0)
				{
					nHour += -1;
					nMin += 60;
				}
				
				nHour += nTZHours;
				if (nHour >= 24)
				{
					n++;
					nHour += -24;
				}
				if (nHour < 0)
				{
					n += -1;
					nHour += 24;
				}
				z = 1;
			}
		
			// A trailing Z also marks GMT; a value with neither Z nor an offset is rejected below.
			if ((k > 0) && ((sbyte)data[j] == 90))	/* It's already in Zulu time */
			{
				z = 1;
			}
		
			java.util.TimeZone		tZone;
			
			java.util.Calendar		theDate;
			
			if (z == 1)
			{
				tZone = java.util.TimeZone.getTimeZone("GMT");
				theDate = java.util.Calendar.getInstance(tZone);
			}
			else{
                throw new com.evreren.asn1.ASN_Exception("UTCTime encoding is invalid: last character should be the characterZ, or one of the characters + or -, followed by hhmm, where hh is hour amd mm is minutes.");
			}
		
			theDate.set(java.util.Calendar.YEAR, l);
			// Calendar months count from zero.
			theDate.set(java.util.Calendar.MONTH, m - 1);
			theDate.set(java.util.Calendar.DATE, n);
			theDate.set(java.util.Calendar.HOUR_OF_DAY, nHour);
			theDate.set(java.util.Calendar.MINUTE, nMin);
			theDate.set(java.util.Calendar.SECOND, nSec);
			theDate.set(java.util.Calendar.MILLISECOND, 0);
			theTime = theDate.getTime();
		}

		public UTCTimeContainer(int special, bool present, int optionTag, java.util.Date date) : base(special, present, optionTag, null)
		{
			subTag = ASN1.UTC_TIME;
			setTime(date, 2, false);
		}

		public override bool sameType(ASN1Container asnc)
		{
			if ((System.Object) asnc is UTCTimeContainer)
			{
				return true;
			}
			return false;
		}
		public override ASN1Container getBlankCopy()
		{
			return new UTCTimeContainer(special, true, optionTag, null);
		}
	}
}
