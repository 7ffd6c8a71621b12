using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace ixnotia.Util
{
    public class RegexEx
    {
        /// <summary>
        /// With Singleline, '.' also matches newlines, so a pattern can span lines. IgnoreCase
        /// makes letter matching case-insensitive.
        /// </summary>
        public const RegexOptions ReFlag = RegexOptions.IgnoreCase | RegexOptions.Singleline;

        /// <summary>
        /// flag is a string, separate from the RegexOptions constant ReFlag: inline option letters
        /// such as "m" or "x", put in front of the pattern as "(?m)". Gives the first group of the
        /// first match, or the whole match when the pattern has no group; no match gives
        /// defaultValue.
        /// </summary>
        public static string Group(string src, string pattern, string defaultValue = "", string flag = "")
        {
            if (!string.IsNullOrEmpty(flag)) pattern = "(?" + flag + ")" + pattern;
            Match m = Regex.Match(src + "", pattern, ReFlag);
            if (!m.Success) return defaultValue;
            return m.Groups.Count > 1 ? m.Groups[1].Value : m.Value;
        }

        public static Tuple<bool, string> TryGroup(string src, string pattern, string namedGroup,
            string defaultValue = "")
        {
            Group g = Regex.Match(src + "", pattern, ReFlag).Groups[namedGroup];
            return g.Success ? Tuple.Create(true, g.Value) : Tuple.Create(false, defaultValue);
        }

        public static string[] GroupList(string src, string pattern, string namedGroup)
        {
            return Regex.Matches(src + "", pattern, ReFlag).Cast<Match>()
                .Where(m => m.Groups[namedGroup].Success)
                .Select(m => m.Groups[namedGroup].Value).ToArray();
        }

        /// <summary>
        /// The value of the first of namedGroup that took part in the first match.
        /// </summary>
        public static string GroupByMulti(string src, string[] namedGroup, string pattern, string defaultValue="")
        {
            Match m = Regex.Match(src + "", pattern, ReFlag);
            foreach (string name in namedGroup)
            {
                if (m.Groups[name].Success) return m.Groups[name].Value;
            }
            return defaultValue;
        }

        public static string Replace(string src, string pattern, string r)
        {
            return Regex.Replace(src + "", pattern, r + "", ReFlag);
        }

        /// <summary>
        /// Replaces in each line on its own, so a match never runs over a line break.
        /// </summary>
        public static string ReplaceByLine(string lines, string pattern, string r)
        {
            // Split on '\n' only, so a '\r' stays at the end of its line and the breaks come back
            // as they were.
            string[] items = (lines + "").Split('\n');
            for (int i = 0; i < items.Length; i++)
            {
                bool cr = items[i].EndsWith("\r");
                string line = cr ? items[i].Substring(0, items[i].Length - 1) : items[i];
                items[i] = Replace(line, pattern, r) + (cr ? "\r" : "");
            }
            return string.Join("\n", items);
        }

        /// <summary>
        /// In each match only the text of namedGroup becomes subValue; the rest of the match stays.
        /// </summary>
        public static string ReplaceGivenGroup(string src, string pattern, string namedGroup, string subValue)
        {
            return Regex.Replace(src + "", pattern, m =>
            {
                Group g = m.Groups[namedGroup];
                if (!g.Success) return m.Value;
                int at = g.Index - m.Index;
                return m.Value.Substring(0, at) + subValue + m.Value.Substring(at + g.Length);
            }, ReFlag);
        }

        /// <summary>
        /// Turns plain text into a pattern that matches it literally.
        /// </summary>
        public static string ConvertPattern(string src)
        {
            return Regex.Escape(src + "");
        }

        /// <summary>
        /// Whether the text r holds a match of pattern.
        /// </summary>
        public static bool IsMatched(string pattern, string r)
        {
            return Regex.IsMatch(r + "", pattern, ReFlag);
        }

        public static bool StartsWith(string text, string pattern)
        {
            return Regex.IsMatch(text + "", @"\A(?:" + pattern + ")", ReFlag);
        }

        public static int MatchedCount(string src, string pattern)
        {
            if (string.IsNullOrEmpty(src))
                return 0;
            return Regex.Matches(src, pattern, ReFlag).Count;
        }
    }
}
