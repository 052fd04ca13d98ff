// Stand-in for java.text of the Java class library: DateFormatSymbols (English month names and
// the system's time zone names) and MessageFormat.format.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace java.text
{
	public class DateFormatSymbols : lang.Object
	{
		public string[] getShortMonths() =>
			new[] { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec", "" };

		/// <summary>Rows of { ID, standard name, short standard name, daylight name, short daylight
		/// name } for the zones the system knows.</summary>
		public string[][] getZoneStrings()
		{
			var rows = new List<string[]>();
			foreach (global::System.TimeZoneInfo zone in global::System.TimeZoneInfo.GetSystemTimeZones())
			{
				rows.Add(new[] { zone.Id, zone.StandardName, zone.StandardName, zone.DaylightName, zone.DaylightName });
			}
			return rows.ToArray();
		}
	}

	public class MessageFormat : lang.Object
	{
		/// <summary>Replaces {n} with the text of argument n; '' is a quote.</summary>
		public static string format(string pattern, object[] arguments) =>
			Regex.Replace(pattern, @"\{(\d+)\}|''", m =>
				m.Value == "''" ? "'" : int.Parse(m.Groups[1].Value) < arguments.Length ? lang.String.valueOf(arguments[int.Parse(m.Groups[1].Value)]) : m.Value);
	}
}
