// Stand-in for java.util.regex of the Java class library: Pattern and Matcher, the members the
// provider's URL parser calls, over System.Text.RegularExpressions (whose syntax covers the
// patterns used).
using System.Text.RegularExpressions;

namespace java.util.regex
{
	public sealed class Pattern : lang.Object
	{
		internal readonly Regex regex;

		private Pattern(string pattern) { regex = new Regex(pattern); }

		public static Pattern compile(string regex) => new Pattern(regex);

		public Matcher matcher(lang.CharSequence input) => new Matcher(this, lang.Object.instancehelper_toString(input));
	}

	/// <summary>find() goes on from the end of the last match, as Java's does.</summary>
	public sealed class Matcher : lang.Object
	{
		private readonly Pattern pattern;
		private readonly string input;
		private Match match;

		internal Matcher(Pattern pattern, string input) { this.pattern = pattern; this.input = input; }

		public bool find()
		{
			match = match == null ? pattern.regex.Match(input) : match.NextMatch();
			return match.Success;
		}

		public string group(int group)
		{
			if (match == null || !match.Success) throw new lang.IllegalStateException("No match found");
			Group g = match.Groups[group];
			return g.Success ? g.Value : null;
		}
	}
}
