using System.Runtime.CompilerServices;
using com.calranex.cti.util;
using IKVM.Attributes;
using java.text;
using java.util;

namespace com.calranex.services.tracing.implementation
{
	[global::IKVM.Attributes.Implements(new string[] { "com.calranex.services.tracing.TraceManager" })]
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class TraceManagerImpl : java.lang.Object, TraceManager
	{
		private TraceWriterManager traceWriterManager;

		private bool timeStampEnabled;

		// Holds the calendar last used for a timestamp; I(StringBuffer) replaces it whenever the
		// clock has moved.
		private GregorianCalendar calendar;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string name;

		// Holds both conditional and unconditional traces; enableAll and disableAll act only on
		// the conditional ones.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Hashtable traces;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ArrayList subFacilityList;

		[Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Private)]
		private static DateFormatSymbols dateFormatSymbols;

		[Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Private)]
		private static string[] shortMonths;

		private static string timeZoneName;

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void din()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TraceManagerImpl(string moduleName, string[] subFacilities, TraceWriterManager twm)
		{
			calendar = new GregorianCalendar();
			traces = new Hashtable();
			subFacilityList = new ArrayList();
			name = moduleName;
			// A null array leaves the list empty; duplicates in the array are kept, unlike with
			// addSubFacility.
			if (subFacilities != null)
			{
				int num = 0;
				while (true)
				{
					if (num < subFacilities.Length)
					{
						subFacilityList.addElement(subFacilities[num]);
						num++;
						continue;
					}
					break;
				}
			}
			traceWriterManager = twm;
			timeStampEnabled = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void I(java.lang.StringBuffer buffer)
		{
			if (timeStampEnabled)
			{
				long now = java.lang.System.currentTimeMillis();
				GregorianCalendar gregorianCalendar;
				// The cached calendar is reused only when the clock reads the exact same
				// millisecond; otherwise a new calendar for the current time replaces it.
				if (now == calendar.getTime().getTime())
				{
					gregorianCalendar = calendar;
				}
				else
				{
					gregorianCalendar = new GregorianCalendar();
					calendar = gregorianCalendar;
				}
				// Fields 2, 5, 11, 12 and 13 are Calendar's MONTH, DAY_OF_MONTH, HOUR_OF_DAY,
				// MINUTE and SECOND; day, hour, minute and second get a leading zero below 10, so
				// 9:05:03 on the 7th prints "07 09:05:03" after the month.
				buffer.append(shortMonths[gregorianCalendar.@get(2)]);
				buffer.append(' ');
				int day = gregorianCalendar.@get(5);
				if (day < 10)
				{
					buffer.append('0');
				}
				buffer.append(day);
				buffer.append(' ');
				int hour = gregorianCalendar.@get(11);
				if (hour < 10)
				{
					buffer.append('0');
				}
				buffer.append(hour);
				buffer.append(':');
				int minute = gregorianCalendar.@get(12);
				if (minute < 10)
				{
					buffer.append('0');
				}
				buffer.append(minute);
				buffer.append(':');
				int second = gregorianCalendar.@get(13);
				if (second < 10)
				{
					buffer.append('0');
				}
				buffer.append(second);
				buffer.append('.');
				// Milliseconds are padded to three digits: 7 prints "007", 45 prints "045", 537
				// prints "537".
				int millis = (int)(gregorianCalendar.getTime().getTime() % 1000L);
				if (millis < 10)
				{
					buffer.append("00");
				}
				else if (millis < 100)
				{
					buffer.append('0');
				}
				buffer.append(millis);
				buffer.append(' ');
				buffer.append(timeZoneName);
			}
		}

		public string getName()
		{
			return name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void I(string str, int i)
		{
			// Writes through whichever writer manager is current, so setTraceWriterManager
			// redirects later output.
			traceWriterManager.println(str, i);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool I()
		{
			return traceWriterManager.getEnabled();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ConditionalTrace getConditionalTrace(string facility, int type)
		{
			object key = createKey(facility, type);
			// Conditional and unconditional traces share this table; unconditional ones are kept
			// under a wrapped key, so the two kinds never occupy the same slot.
			ConditionalTrace conditionalTrace = (ConditionalTrace)traces.get(key);
			// The first request for a key creates and stores the trace; later requests with the
			// same facility and type return that same instance, keeping any enable or disable
			// applied to it.
			if (conditionalTrace == null)
			{
				if (facility != null)
				{
					conditionalTrace = new ConditionalTraceImpl(this, facility, type);
				}
				else
				{
					conditionalTrace = new ConditionalTraceImpl(this, type);
				}
				traces.put(key, conditionalTrace);
			}
			return conditionalTrace;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object createKey(string facility, int type)
		{
			object result;
			if (facility != null)
			{
				result = new java.lang.StringBuffer().append(facility).append("_").append(type)
					.toString();
			}
			else
			{
				result = new java.lang.Integer(type);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UnconditionalTrace getUnconditionalTrace(string facility, int type)
		{
			object key = global::System.Tuple.Create(createKey(facility, type));
			UnconditionalTrace unconditionalTrace = (UnconditionalTrace)traces.get(key);
			if (unconditionalTrace == null)
			{
				if (facility != null)
				{
					unconditionalTrace = new UnconditionalTraceImpl(this, facility, type);
				}
				else
				{
					unconditionalTrace = new UnconditionalTraceImpl(this, type);
				}
				traces.put(key, unconditionalTrace);
			}
			return unconditionalTrace;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void addSubFacilities(string[] names)
		{
			if (names != null)
			{
				int num = 0;
				while (true)
				{
					if (num < names.Length)
					{
						addSubFacility(names[num]);
						num++;
						continue;
					}
					break;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void addSubFacility(string str)
		{
			// Null names are ignored and a name already in the list is not added again; the list
			// lock makes the check and the add one step.
			if (str == null)
			{
				return;
			}
			lock (subFacilityList)
			{
				if (!subFacilityList.contains(str))
				{
					subFacilityList.addElement(str);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TraceManagerImpl(string moduleName, TraceWriterManager twm)
			: this(moduleName, null, twm)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ConditionalTrace getConditionalTrace(int type)
		{
			return getConditionalTrace(null, type);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UnconditionalTrace getUnconditionalTrace(int type)
		{
			return getUnconditionalTrace(null, type);
		}

		public TraceWriterManager getTraceWriterManager()
		{
			return traceWriterManager;
		}

		public void setTraceWriterManager(TraceWriterManager twm)
		{
			traceWriterManager = twm;
		}

		public void removeTrace(Trace trace)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Enumeration getTraces()
		{
			return traces.elements();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void enableAll()
		{
			// Only traces already created through getConditionalTrace are affected; ones created
			// later start enabled regardless.
			Enumeration enumeration = traces.elements();
			while (enumeration.hasMoreElements())
			{
				object obj = enumeration.nextElement();
				if (obj is ConditionalTrace)
				{
					((ConditionalTrace)obj).enable();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void disableAll()
		{
			// As with enableAll, a conditional trace requested after this call starts enabled.
			Enumeration enumeration = traces.elements();
			while (enumeration.hasMoreElements())
			{
				object obj = enumeration.nextElement();
				if (obj is ConditionalTrace)
				{
					((ConditionalTrace)obj).disable();
				}
			}
		}

		public void enableTimeStamp()
		{
			timeStampEnabled = true;
		}

		public void disableTimeStamp()
		{
			timeStampEnabled = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string[] getSubFacilities()
		{
			// Returns a copy, so callers can change the array without touching the list.
			lock (subFacilityList)
			{
				string[] array = new string[subFacilityList.size()];
				subFacilityList.copyInto(array);
				return array;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setSubFacilities(string[] names)
		{
			// Adds to the existing names rather than replacing them.
			addSubFacilities(names);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setSubFacility(string str)
		{
			addSubFacility(str);
		}

		static TraceManagerImpl()
		{
			// Month abbreviations and zone names come from the default locale's DateFormatSymbols.
			dateFormatSymbols = new DateFormatSymbols();
			shortMonths = dateFormatSymbols.getShortMonths();
			string[][] zoneStrings = dateFormatSymbols.getZoneStrings();
			GregorianCalendar gregorianCalendar = new GregorianCalendar();
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			int zoneIndex = -1;
			string text = gregorianCalendar.getTimeZone().getID();
			// Finds the row whose first entry, the zone ID, matches the calendar's zone ID,
			// ignoring case.
			for (int i = 0; i < zoneStrings.Length; i++)
			{
				if (java.lang.String.instancehelper_equalsIgnoreCase(text, zoneStrings[i][0]))
				{
					zoneIndex = i;
					break;
				}
			}
			if (zoneIndex == -1)
			{
				// Fields 15 and 16 are Calendar's ZONE_OFFSET and DST_OFFSET in milliseconds, so
				// the sum is the current offset from GMT; an offset of 36000000 gives hours 10 and
				// minutes 0, so the name becomes "GMT+1000".
				int offset = gregorianCalendar.@get(15) + gregorianCalendar.@get(16);
				if (offset < 0)
				{
					stringBuffer.append("GMT-");
					offset = -offset;
				}
				else
				{
					stringBuffer.append("GMT+");
				}
				int hours = offset / 3600000;
				if (hours == 0)
				{
					stringBuffer.append('0');
					stringBuffer.append('0');
				}
				else if (hours == 1)
				{
					stringBuffer.append('0');
				}
				else
				{
					stringBuffer.append(hours);
				}
				int minutes = offset % 3600000 / 60000;
				if (minutes == 0)
				{
					stringBuffer.append('0');
					stringBuffer.append('0');
				}
				else if (minutes == 1)
				{
					stringBuffer.append('0');
				}
				else
				{
					stringBuffer.append(minutes);
				}
			}
			else if (gregorianCalendar.@get(16) != 0)
			{
				// With daylight saving in effect, the row's short daylight name at index 4 is
				// used; otherwise the short standard name at index 2.
				stringBuffer.append(zoneStrings[zoneIndex][4]);
			}
			else
			{
				stringBuffer.append(zoneStrings[zoneIndex][2]);
			}
			timeZoneName = stringBuffer.toString();
		}
	}
}
