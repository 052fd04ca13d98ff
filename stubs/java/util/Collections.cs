// Stand-in for java.util of the Java class library: the legacy collections (Hashtable,
// Properties, Vector, HashMap), Enumeration, StringTokenizer and the calendar classes the code
// calls. Hashtable enumerations are snapshots, so the table may change while one is walked.
using System.Collections.Generic;
using System.Text;

namespace java.util
{
	public interface Enumeration
	{
		bool hasMoreElements();
		object nextElement();
	}

	public interface Iterator
	{
		bool hasNext();
		object next();
	}

	public interface Set
	{
		Iterator iterator();
		int size();
	}

	public interface EventListener { }

	public class NoSuchElementException : lang.RuntimeException
	{
		public NoSuchElementException() { }
		public NoSuchElementException(string message) : base(message) { }
	}

	/// <summary>An Enumeration and Iterator over a fixed list of items.</summary>
	internal sealed class ArrayEnumeration : lang.Object, Enumeration, Iterator
	{
		private readonly object[] items;
		private int index;

		internal ArrayEnumeration(object[] items) { this.items = items; }

		public bool hasMoreElements() => index < items.Length;

		public object nextElement()
		{
			if (index >= items.Length) throw new NoSuchElementException();
			return items[index++];
		}

		public bool hasNext() => hasMoreElements();
		public object next() => nextElement();
	}

	internal sealed class KeySet : lang.Object, Set
	{
		private readonly object[] keys;
		internal KeySet(object[] keys) { this.keys = keys; }
		public Iterator iterator() => new ArrayEnumeration(keys);
		public int size() => keys.Length;
	}

	/// <summary>Java's Hashtable: synchronized, no null keys or values.</summary>
	public class Hashtable : lang.Object
	{
		private readonly Dictionary<object, object> map;

		public Hashtable() { map = new Dictionary<object, object>(); }
		public Hashtable(int initialCapacity) { map = new Dictionary<object, object>(initialCapacity); }
		private Hashtable(Dictionary<object, object> entries) { map = entries; }

		/// <summary>A shallow copy, as Java's Hashtable.clone gives.</summary>
		public virtual object clone() { lock (map) return new Hashtable(new Dictionary<object, object>(map)); }

		public virtual object put(object key, object value)
		{
			// A null key throws here even for a HashMap, unlike Java's HashMap, which accepts one
			// null key; HashMap here also takes the same locks as Hashtable.
			if (key == null || (value == null && !(this is HashMap))) throw new lang.NullPointerException();
			lock (map)
			{
				map.TryGetValue(key, out object old);
				map[key] = value;
				return old;
			}
		}

		public virtual object get(object key)
		{
			// For a HashMap a null key throws here, whereas Java's HashMap.get returns the value
			// stored under null, or null.
			if (key == null) throw new lang.NullPointerException();
			lock (map) return map.TryGetValue(key, out object value) ? value : null;
		}

		public virtual object remove(object key)
		{
			if (key == null) throw new lang.NullPointerException();
			lock (map)
			{
				if (!map.TryGetValue(key, out object old)) return null;
				map.Remove(key);
				return old;
			}
		}

		public virtual bool containsKey(object key)
		{
			if (key == null) throw new lang.NullPointerException();
			lock (map) return map.ContainsKey(key);
		}

		public virtual bool contains(object value)
		{
			if (value == null && !(this is HashMap)) throw new lang.NullPointerException();
			lock (map) return map.ContainsValue(value);
		}

		public virtual bool containsValue(object value) => contains(value);
		public virtual int size() { lock (map) return map.Count; }
		public virtual bool isEmpty() => size() == 0;
		public virtual void clear() { lock (map) map.Clear(); }

		public virtual Enumeration keys() => new ArrayEnumeration(KeyArray());
		public virtual Enumeration elements() { lock (map) return new ArrayEnumeration(new List<object>(map.Values).ToArray()); }
		/// <summary>
		/// Java's keySet is a live view backed by the table; this is a snapshot with only iterator
		/// and size, and its iterator cannot remove entries.
		/// </summary>
		public virtual Set keySet() => new KeySet(KeyArray());

		private object[] KeyArray() { lock (map) return new List<object>(map.Keys).ToArray(); }

		public override string toString()
		{
			var sb = new StringBuilder("{");
			lock (map)
			{
				foreach (var pair in map)
				{
					if (sb.Length > 1) sb.Append(", ");
					sb.Append(lang.String.valueOf(pair.Key)).Append('=').Append(lang.String.valueOf(pair.Value));
				}
			}
			return sb.Append('}').ToString();
		}
	}

	/// <summary>Java's HashMap: like Hashtable but not synchronized and null values allowed.</summary>
	public class HashMap : Hashtable
	{
		public HashMap() { }
	}

	public class Properties : Hashtable
	{
		public Properties() { }
		protected Properties(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) { }

		public virtual string getProperty(string key) => get(key) as string;

		/// <summary>Reads key=value (or key:value, key value) lines; # and ! start comments;
		/// a trailing backslash continues a line.</summary>
		public virtual void load(io.InputStream inStream)
		{
			var bytes = new global::System.IO.MemoryStream();
			byte[] buf = new byte[4096];
			int n;
			while ((n = inStream.read(buf, 0, buf.Length)) > 0) bytes.Write(buf, 0, n);
			string text = Encoding.GetEncoding("ISO-8859-1").GetString(bytes.ToArray());
			string[] lines = text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
			for (int i = 0; i < lines.Length; i++)
			{
				string line = lines[i].TrimStart(' ', '\t', '\f');
				if (line.Length == 0 || line[0] == '#' || line[0] == '!') continue;
				while (EndsWithContinuation(line) && i + 1 < lines.Length)
				{
					line = line.Substring(0, line.Length - 1) + lines[++i].TrimStart(' ', '\t', '\f');
				}
				int k = 0;
				var key = new StringBuilder();
				for (; k < line.Length; k++)
				{
					char c = line[k];
					if (c == '\\' && k + 1 < line.Length) { key.Append(Unescape(line[++k])); continue; }
					if (c == '=' || c == ':' || c == ' ' || c == '\t') break;
					key.Append(c);
				}
				while (k < line.Length && (line[k] == ' ' || line[k] == '\t')) k++;
				if (k < line.Length && (line[k] == '=' || line[k] == ':')) k++;
				while (k < line.Length && (line[k] == ' ' || line[k] == '\t')) k++;
				var value = new StringBuilder();
				for (; k < line.Length; k++)
				{
					char c = line[k];
					if (c == '\\' && k + 1 < line.Length)
					{
						char e = line[++k];
						if (e == 'u' && k + 4 < line.Length) { value.Append((char)global::System.Convert.ToInt32(line.Substring(k + 1, 4), 16)); k += 4; }
						else value.Append(Unescape(e));
						continue;
					}
					value.Append(c);
				}
				put(key.ToString(), value.ToString());
			}
		}

		private static bool EndsWithContinuation(string line)
		{
			int slashes = 0;
			for (int i = line.Length - 1; i >= 0 && line[i] == '\\'; i--) slashes++;
			return slashes % 2 == 1;
		}

		private static char Unescape(char c) => c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c == 'f' ? '\f' : c;

		private void store(io.OutputStream @out, string comments)
		{
			var sb = new StringBuilder();
			if (comments != null) sb.Append('#').Append(comments).Append('\n');
			sb.Append('#').Append(new Date().toString()).Append('\n');
			Enumeration e = keys();
			while (e.hasMoreElements())
			{
				object key = e.nextElement();
				sb.Append(Escape(lang.String.valueOf(key), true)).Append('=').Append(Escape(lang.String.valueOf(get(key)), false)).Append('\n');
			}
			byte[] bytes = Encoding.GetEncoding("ISO-8859-1").GetBytes(sb.ToString());
			@out.write(bytes, 0, bytes.Length);
			@out.flush();
		}

		public virtual void save(io.OutputStream @out, string comments)
		{
			try { store(@out, comments); } catch (io.IOException) { }
		}

		private static string Escape(string s, bool key)
		{
			var sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				switch (c)
				{
					case '\\': sb.Append("\\\\"); break;
					case '\t': sb.Append("\\t"); break;
					case '\n': sb.Append("\\n"); break;
					case '\r': sb.Append("\\r"); break;
					case '\f': sb.Append("\\f"); break;
					case '=': case ':': case '#': case '!': sb.Append('\\').Append(c); break;
					case ' ': if (key || i == 0) sb.Append('\\'); sb.Append(' '); break;
					default:
						if (c < 0x20 || c > 0x7e) sb.Append("\\u").Append(((int)c).ToString("X4"));
						else sb.Append(c);
						break;
				}
			}
			return sb.ToString();
		}
	}

	public class Vector : lang.Object
	{
		private readonly List<object> items = new List<object>();

		public Vector() { }
		public void addElement(object obj) { lock (items) items.Add(obj); }
		public object elementAt(int index)
		{
			lock (items)
			{
				if (index < 0 || index >= items.Count) throw new lang.ArrayIndexOutOfBoundsException(index + " >= " + items.Count);
				return items[index];
			}
		}
		public int size() { lock (items) return items.Count; }
	}

	/// <summary>Java's StringTokenizer: tokens split at any of the delimiter characters, which are
	/// returned as tokens of their own when returnDelims is set.</summary>
	public class StringTokenizer : lang.Object, Enumeration
	{
		private readonly string str;
		private readonly string delims;
		private readonly bool returnDelims;
		private int pos;

		public StringTokenizer(string str, string delim) : this(str, delim, false) { }
		public StringTokenizer(string str, string delim, bool returnDelims)
		{
			this.str = str ?? throw new lang.NullPointerException();
			delims = delim;
			this.returnDelims = returnDelims;
		}

		/// <summary>
		/// A null delimiter string makes the whole text a single token here, whereas Java's
		/// StringTokenizer throws NullPointerException once tokens are read.
		/// </summary>
		private bool IsDelim(char c) => delims != null && delims.IndexOf(c) >= 0;

		private int SkipDelims(int p)
		{
			if (!returnDelims) while (p < str.Length && IsDelim(str[p])) p++;
			return p;
		}

		private int ScanToken(int p)
		{
			int start = p;
			while (p < str.Length && !IsDelim(str[p])) p++;
			if (returnDelims && start == p && p < str.Length) p++;
			return p;
		}

		public bool hasMoreTokens() => SkipDelims(pos) < str.Length;

		public string nextToken()
		{
			pos = SkipDelims(pos);
			if (pos >= str.Length) throw new NoSuchElementException();
			int start = pos;
			pos = ScanToken(pos);
			return str.Substring(start, pos - start);
		}

		public int countTokens()
		{
			int count = 0;
			for (int p = SkipDelims(pos); p < str.Length; p = SkipDelims(ScanToken(p))) count++;
			return count;
		}

		public bool hasMoreElements() => hasMoreTokens();
		public object nextElement() => nextToken();
	}

	public class Date : lang.Object
	{
		private readonly long time;

		public Date() : this(lang.System.currentTimeMillis()) { }
		public Date(long time) { this.time = time; }

		public long getTime() => time;

		internal global::System.DateTime Local => new global::System.DateTime(1970, 1, 1, 0, 0, 0, global::System.DateTimeKind.Utc).AddMilliseconds(time).ToLocalTime();

		/// <summary>
		/// Java's Date.toString also prints the time zone abbreviation between the time and the
		/// year; this format leaves it out, so the date line Properties.save writes differs as
		/// well.
		/// </summary>
		public override string toString() => Local.ToString("ddd MMM dd HH:mm:ss yyyy", global::System.Globalization.CultureInfo.InvariantCulture);
	}

	public class TimeZone : lang.Object
	{
		internal readonly global::System.TimeZoneInfo info;

		internal TimeZone(global::System.TimeZoneInfo info) { this.info = info; }

		public string getID() => info.Id;

		internal static TimeZone getDefault() => new TimeZone(global::System.TimeZoneInfo.Local);

		public static TimeZone getTimeZone(string id)
		{
			// An unknown ID gives the UTC zone here, whose getID is "UTC"; Java gives the GMT
			// zone, whose getID is "GMT".
			try { return new TimeZone(global::System.TimeZoneInfo.FindSystemTimeZoneById(id)); }
			catch (global::System.Exception) { return new TimeZone(global::System.TimeZoneInfo.Utc); }
		}
	}

	public class Calendar : lang.Object
	{
		public const int YEAR = 1, MONTH = 2, DATE = 5, HOUR_OF_DAY = 11, MINUTE = 12, SECOND = 13, MILLISECOND = 14, ZONE_OFFSET = 15, DST_OFFSET = 16;

		private readonly TimeZone zone;
		/// <summary>
		/// Only the nine fields named above are ever filled, so others such as DAY_OF_WEEK read 0
		/// here, whereas Java's Calendar computes every field.
		/// </summary>
		private readonly int[] fields = new int[17];
		private long time;
		private bool dirty;

		protected Calendar(TimeZone zone) { this.zone = zone; setTimeInMillis(lang.System.currentTimeMillis()); }

		public static Calendar getInstance() => new GregorianCalendar();
		public static Calendar getInstance(TimeZone zone) => new GregorianCalendar(zone);

		public TimeZone getTimeZone() => zone;
		public Date getTime() { complete(); return new Date(time); }
		public void setTimeInMillis(long millis)
		{
			time = millis;
			var utc = new global::System.DateTime(1970, 1, 1, 0, 0, 0, global::System.DateTimeKind.Utc).AddMilliseconds(millis);
			var local = global::System.TimeZoneInfo.ConvertTimeFromUtc(utc, zone.info);
			fields[YEAR] = local.Year;
			fields[MONTH] = local.Month - 1;
			fields[DATE] = local.Day;
			fields[HOUR_OF_DAY] = local.Hour;
			fields[MINUTE] = local.Minute;
			fields[SECOND] = local.Second;
			fields[MILLISECOND] = local.Millisecond;
			fields[ZONE_OFFSET] = (int)zone.info.BaseUtcOffset.TotalMilliseconds;
			fields[DST_OFFSET] = (int)(zone.info.GetUtcOffset(utc) - zone.info.BaseUtcOffset).TotalMilliseconds;
		}

		public int get(int field)
		{
			complete();
			return fields[field];
		}

		/// <summary>As in Java, fields set one after another are resolved together when next read.</summary>
		public void set(int field, int value)
		{
			complete();
			fields[field] = value;
			dirty = true;
		}

		private void complete()
		{
			if (!dirty) return;
			dirty = false;
			// ZONE_OFFSET and DST_OFFSET are recomputed from the zone, so values set into them are
			// ignored, unlike Java, which uses set offsets when computing the time.
			var local = new global::System.DateTime(fields[YEAR], 1, 1).AddMonths(fields[MONTH]).AddDays(fields[DATE] - 1)
				.AddHours(fields[HOUR_OF_DAY]).AddMinutes(fields[MINUTE]).AddSeconds(fields[SECOND]).AddMilliseconds(fields[MILLISECOND]);
			var utc = global::System.TimeZoneInfo.ConvertTimeToUtc(global::System.DateTime.SpecifyKind(local, global::System.DateTimeKind.Unspecified), zone.info);
			setTimeInMillis((long)(utc - new global::System.DateTime(1970, 1, 1, 0, 0, 0, global::System.DateTimeKind.Utc)).TotalMilliseconds);
		}
	}

	public class GregorianCalendar : Calendar
	{
		public GregorianCalendar() : base(TimeZone.getDefault()) { }
		public GregorianCalendar(TimeZone zone) : base(zone) { }
	}
}
