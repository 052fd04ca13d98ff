// Stand-in for java.lang.String (IKVM's static helpers over System.String), StringBuffer,
// Integer, Boolean, Math and System of the Java class library: only the members the code calls,
// with Java's formats and hash codes.
using System.Text;

namespace java.lang
{
	public static class String
	{
		/// <summary>Java's String.valueOf(Object): "null" for null, Java's text for booleans and
		/// exceptions.</summary>
		public static string valueOf(object obj)
		{
			switch (obj)
			{
				case null: return "null";
				case string s: return s;
				case bool b: return b ? "true" : "false";
				case char[] chars: return new string(chars);
				case global::System.Exception e: return Throwable.instancehelper_toString(e);
				case double d: return Double.toString(d);
				// A float is widened to double first, so 0.1f gives "0.10000000149011612" where
				// Java prints "0.1".
				case float f: return Double.toString(f);
				default: return obj.ToString();
			}
		}

		public static string valueOf(bool b) => b ? "true" : "false";
		public static string valueOf(int i) => i.ToString(global::System.Globalization.CultureInfo.InvariantCulture);

		public static int instancehelper_length(string s) => s.Length;
		public static char instancehelper_charAt(string s, int i)
		{
			if (i < 0 || i >= s.Length) throw new StringIndexOutOfBoundsException(i);
			return s[i];
		}
		public static bool instancehelper_equals(string s, object other) => s.Equals(other);
		public static bool instancehelper_equalsIgnoreCase(string s, string other) =>
			other != null && string.Equals(s, other, global::System.StringComparison.OrdinalIgnoreCase);
		public static int instancehelper_compareTo(string s, string other) => string.CompareOrdinal(s, other);

		public static int instancehelper_hashCode(string s)
		{
			int h = 0;
			foreach (char c in s) h = unchecked(31 * h + c);
			return h;
		}

		public static bool instancehelper_startsWith(string s, string prefix) => s.StartsWith(prefix, global::System.StringComparison.Ordinal);
		public static bool instancehelper_startsWith(string s, string prefix, int offset) =>
			offset >= 0 && offset <= s.Length - prefix.Length && string.CompareOrdinal(s, offset, prefix, 0, prefix.Length) == 0;
		public static bool instancehelper_endsWith(string s, string suffix) => s.EndsWith(suffix, global::System.StringComparison.Ordinal);
		public static int instancehelper_indexOf(string s, string str) => s.IndexOf(str, global::System.StringComparison.Ordinal);
		public static int instancehelper_lastIndexOf(string s, string str) => s.LastIndexOf(str, global::System.StringComparison.Ordinal);

		public static string instancehelper_substring(string s, int begin)
		{
			if (begin < 0 || begin > s.Length) throw new StringIndexOutOfBoundsException(begin);
			return s.Substring(begin);
		}

		public static string instancehelper_substring(string s, int begin, int end)
		{
			if (begin < 0 || end > s.Length || begin > end) throw new StringIndexOutOfBoundsException(end - begin);
			return s.Substring(begin, end - begin);
		}

		public static string instancehelper_trim(string s) => s.Trim(TrimChars(s));
		/// <summary>
		/// Java upper-cases by the default locale and turns "ß" into "SS"; the invariant mapping
		/// here leaves "ß" as it is.
		/// </summary>
		public static string instancehelper_toUpperCase(string s) => s.ToUpperInvariant();
		public static char[] instancehelper_toCharArray(string s) => s.ToCharArray();
		public static byte[] instancehelper_getBytes(string s) => Encoding.UTF8.GetBytes(s);
		public static string instancehelper_replaceAll(string s, string regex, string replacement) =>
			global::System.Text.RegularExpressions.Regex.Replace(s, regex, replacement.Replace("$", "$$").Replace("$$$$", "$"));

		private static char[] TrimChars(string s)
		{
			// Java's trim removes every char up to U+0020 at both ends.
			var chars = new global::System.Collections.Generic.List<char>();
			foreach (char c in s) if (c <= ' ' && !chars.Contains(c)) chars.Add(c);
			return chars.ToArray();
		}

		public static string newhelper() => "";
		public static string newhelper(string s) => s;
		public static string newhelper(char[] chars) => new string(chars);
		public static string newhelper(byte[] bytes) => Encoding.UTF8.GetString(bytes);
		public static string newhelper(byte[] bytes, int offset, int length) => Encoding.UTF8.GetString(bytes, offset, length);
	}

	public sealed class StringBuffer : Object, CharSequence
	{
		private readonly StringBuilder sb;

		public StringBuffer() { sb = new StringBuilder(16); }
		public StringBuffer(int capacity) { sb = new StringBuilder(capacity); }
		public StringBuffer(string s) { sb = new StringBuilder(s); }

		public StringBuffer append(string s) { sb.Append(s ?? "null"); return this; }
		public StringBuffer append(object obj) { sb.Append(String.valueOf(obj)); return this; }
		public StringBuffer append(bool b) { sb.Append(b ? "true" : "false"); return this; }
		public StringBuffer append(char c) { sb.Append(c); return this; }
		public StringBuffer append(int i) { sb.Append(String.valueOf(i)); return this; }
		public StringBuffer append(long l) { sb.Append(l.ToString(global::System.Globalization.CultureInfo.InvariantCulture)); return this; }
		public StringBuffer append(double d) { sb.Append(Double.toString(d)); return this; }

		public int length() => sb.Length;
		public void setLength(int len)
		{
			if (len < sb.Length) sb.Length = len; else sb.Append('\0', len - sb.Length);
		}
		public override string toString() => sb.ToString();
	}

	public static class Double
	{
		/// <summary>Java's text for a double: always a decimal point ("1.0"), "NaN", "Infinity".</summary>
		public static string toString(double d)
		{
			if (double.IsNaN(d)) return "NaN";
			if (double.IsPositiveInfinity(d)) return "Infinity";
			if (double.IsNegativeInfinity(d)) return "-Infinity";
			// Java switches to E notation at 1e7 and writes "1.0E7". Here "R" writes 10000000,
			// which then gets ".0", giving "10000000.0".
			string s = d.ToString("R", global::System.Globalization.CultureInfo.InvariantCulture);
			if (s.IndexOf('E') < 0 && s.IndexOf('.') < 0) s += ".0";
			return s;
		}
	}

	public sealed class Integer : Object
	{
		private readonly int value;

		public Integer(int value) { this.value = value; }
		public Integer(string s) : this(parseInt(s)) { }

		public int intValue() => value;
		public override bool equals(object obj) => obj is Integer other && other.value == value;
		public override int hashCode() => value;
		public override string toString() => toString(value);

		public static string toString(int i) => String.valueOf(i);
		public static string toHexString(int i) => ((uint)i).ToString("x");

		public static int parseInt(string s) => parseInt(s, 10);

		/// <summary>Java's parseInt: an optional sign then digits of the radix, nothing else.</summary>
		public static int parseInt(string s, int radix)
		{
			if (s == null) throw new NumberFormatException("null");
			if (s.Length == 0 || radix < 2 || radix > 36) throw NumberFormatException.forInputString(s);
			int i = 0;
			bool negative = false;
			if (s[0] == '-' || s[0] == '+')
			{
				negative = s[0] == '-';
				i = 1;
				if (s.Length == 1) throw NumberFormatException.forInputString(s);
			}
			long result = 0;
			for (; i < s.Length; i++)
			{
				int digit = Character.digit(s[i], radix);
				if (digit < 0) throw NumberFormatException.forInputString(s);
				result = result * radix + digit;
				if (result > (negative ? -(long)int.MinValue : int.MaxValue)) throw NumberFormatException.forInputString(s);
			}
			return (int)(negative ? -result : result);
		}
	}

	internal static class Character
	{
		public static int digit(char c, int radix)
		{
			// Only ASCII digits and letters count; Java's Character.digit also accepts other
			// Unicode digits.
			int d = c >= '0' && c <= '9' ? c - '0' : c >= 'a' && c <= 'z' ? c - 'a' + 10 : c >= 'A' && c <= 'Z' ? c - 'A' + 10 : -1;
			return d < radix ? d : -1;
		}
	}

	public sealed class Boolean : Object
	{
		public static readonly Boolean TRUE = new Boolean(true);

		private readonly bool value;

		public Boolean(bool value) { this.value = value; }
		/// <summary>True only for "true", in any case.</summary>
		public Boolean(string s) : this(String.instancehelper_equalsIgnoreCase("true", s)) { }

		public bool booleanValue() => value;
		public override bool equals(object obj) => obj is Boolean other && other.value == value;
		public override int hashCode() => value ? 1231 : 1237;
		public override string toString() => value ? "true" : "false";
	}

	public static class Math
	{
		private static readonly global::System.Random rng = new global::System.Random();

		public static double random() { lock (rng) return rng.NextDouble(); }
	}

	public sealed class System
	{
		private System() { }

		public static readonly io.PrintStream @out = new io.PrintStream(new io.ConsoleOutputStream(false));
		public static readonly io.PrintStream err = new io.PrintStream(new io.ConsoleOutputStream(true));

		private static util.Properties properties;

		public static long currentTimeMillis() => (global::System.DateTime.UtcNow.Ticks - 621355968000000000L) / 10000L;

		public static void exit(int status) => global::System.Environment.Exit(status);

		public static util.Properties getProperties()
		{
			lock (typeof(System))
			{
				if (properties == null)
				{
					properties = new util.Properties();
					// These are fixed Unix values even on Windows, where Java reports a CR LF line
					// separator, a backslash file separator and a semicolon path separator.
					properties.put("line.separator", "\n");
					properties.put("file.separator", "/");
					properties.put("path.separator", ":");
					properties.put("user.dir", global::System.Environment.CurrentDirectory);
					properties.put("user.home", global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.UserProfile));
					properties.put("user.name", global::System.Environment.UserName);
					properties.put("java.io.tmpdir", global::System.IO.Path.GetTempPath());
					// Any Unix platform, macOS included, is reported as "Linux", and the name
					// carries no version, unlike Java's.
					properties.put("os.name", global::System.Environment.OSVersion.Platform == global::System.PlatformID.Unix ? "Linux" : "Windows");
					properties.put("java.version", "1.8");
					properties.put("java.vendor", "stand-in");
				}
				return properties;
			}
		}

		public static string getProperty(string key) => getProperties().getProperty(key);

		public static void arraycopy(object src, int srcPos, object dest, int destPos, int length)
		{
			if (src == null || dest == null) throw new NullPointerException();
			global::System.Array a = (global::System.Array)src, b = (global::System.Array)dest;
			if (srcPos < 0 || destPos < 0 || length < 0 || srcPos + length > a.Length || destPos + length > b.Length)
				throw new ArrayIndexOutOfBoundsException("arraycopy: last source index " + (srcPos + length) + " out of bounds");
			global::System.Array.Copy(a, srcPos, b, destPos, length);
		}
	}
}
