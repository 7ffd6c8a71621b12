/*
 * Extension methods on string, grouped into static classes: parsing delimited text into
 * dictionaries or key/value lists, splitting by a separator or regex, removing characters or regex
 * matches, file-existence checks, regex extraction and replacement, and small helpers for numbers,
 * keywords, defaults and length limits, plus a plain two-integer holder. The methods work only on
 * their arguments and are independent except where one calls another: CutByInclude filters through
 * IsContainAny, ContainAny builds on ContainAll, Drop delegates to DropList, and ExtractByRegex
 * hands its match to PickUpWith.
 */
using ixnotia.Managers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Media;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ixnotia
{
    /// <summary>
    /// 获取容器
    /// </summary>
    public static class StringExtensions_ConvertObj
    {


        //----------字典-----
        /// <summary>
        /// 将字符串转为字典
        /// </summary>
        /// <param name="value"></param>
        /// <param name="token">;</param>
        /// <param name="tag">=</param>
        /// <returns></returns>
        public static Dictionary<string, object> GetDct(this string value, string token, string tag)
        {
            Dictionary<string, object> dct = new();
            // token is turned into a char array, so each of its characters separates on its own:
            // with token ";," the text "a=1,b=2" splits into "a=1" and "b=2". Empty pieces are
            // kept, so a trailing separator yields an empty item.
            var items = value.Split(token.ToList().ToArray()).ToList();
            foreach (string item in items)
            {
                // The key is the text before the first tag and the value the text after the last:
                // "a=b=c" gives key "a" and value "c", and an item without tag becomes both key
                // and value.
                string key = item.Split(new[] { tag }, StringSplitOptions.None).Take(1).ToList()[0];
                string val = item.Split(new[] { tag }, StringSplitOptions.None).Last();
                // Add throws ArgumentException when a key repeats, including two empty items that
                // both map to the key "".
                dct.Add(key, val);
            }
            return dct;
        }
        /// <summary>
        /// 获取键值对
        /// </summary>
        /// <param name="value"></param>
        /// <param name="token">;</param>
        /// <param name="tag">=</param>
        /// <returns></returns>
        public static List<System.Collections.Generic.KeyValuePair<string, string>> GetPairs(this string value, string token, string tag)
        {
            List<System.Collections.Generic.KeyValuePair<string, string>> dct = new();
            // Same splitting and key/value rule as GetDct, but the list keeps order and accepts
            // repeated keys, so "a=1;a=2" with token ";" gives two pairs.
            var items = value.Split(token.ToList().ToArray()).ToList();
            foreach (string item in items)
            {
                string key = item.Split(new[] { tag }, StringSplitOptions.None).Take(1).ToList()[0];
                string val = item.Split(new[] { tag }, StringSplitOptions.None).Last();
                dct.Add(new System.Collections.Generic.KeyValuePair<string, string>(key, val));
            }
            return dct;
        }
        public static Dictionary<string, object> GetCookieDct(this string cookies, string token = "; ", string tag = "=")
        {
            var result = new Dictionary<string, object>();

            // Null or empty input returns an empty dictionary rather than throwing.
            if (string.IsNullOrEmpty(cookies)) return result;

            // The whole token string is one separator, so with the default "; " a plain ';' without
            // the space does not split.
            var cookiePairs = cookies.Split(new[] { token }, StringSplitOptions.None);

            foreach (var pair in cookiePairs)
            {
                var keyValue = pair.Split(new[] { tag }, StringSplitOptions.None);
                // Only the first two pieces count, so "a=b=c" stores value "b" where GetDct would
                // store "c". A pair left unsplit by the default token keeps later text: "a=1;b=2"
                // becomes key "a" with value "1;b".
                if (keyValue.Length >= 2)
                {
                    var key = keyValue[0];
                    var value = keyValue[1];

                    // Indexer assignment lets a later repeated key overwrite the earlier value
                    // instead of throwing.
                    result[key] = value;
                }
                else
                {
                    // A flag-like item without tag is stored with itself as value, e.g.
                    // "HttpOnly" maps to "HttpOnly".
                    result[keyValue[0]] = keyValue[0];
                }
            }

            return result;
        }

        static StringExtensions_ConvertObj()
        {
            ValManager.CloneRegistry();

            DisableDic();
            CheckDic();
            ResolveDic();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void DisableDic() { return; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void CheckDic() { return; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void ResolveDic() { return; }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool ComputeDic() { return true; }
    }

    public static class StringExtensions_CutBy
    {
        /// <summary>
        /// 将字符串转为字符串List
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static List<string> CutByComma(this string text)
        {
            // Splits on each comma; empty pieces are kept.
            return text.Split(',').ToList();
        }

        public static string[] CutBy(this string text, string separator)
        {


            // separator is matched as a whole string; adjacent separators produce empty entries, which
            // are kept.
            return text.Split(new[] { separator }, StringSplitOptions.None);
        }
        public static List<string> CutByInclude(this string text, string separator, string keywords = "@%$$$%@")
        {
            var ai = text.Split(new[] { separator }, StringSplitOptions.None).ToList();
            List<string> all = new();
            foreach (var a in ai)
            {
                // A piece is kept when IsContainAny finds any entry of the list Lib.Comps makes
                // from keywords; under IsContainAny a one-character entry must equal the whole
                // piece, while longer entries match as substrings. Kept pieces stay in their
                // original order.
                if (a.IsContainAny(Lib.Comps(keywords)))
                {
                    all.Add(a);
                }
            }
            return all;
        }
        public static List<string> CutFieldsBy(this string text, string separator = ",")
        {
            // Like CutBy but returns a List and splits on a comma by default.
            return text.Split(new[] { separator }, StringSplitOptions.None).ToList();
        }
        /// <summary>
        /// 这个是查找  RegexOptions.None也可以这样写指定匹配方式
        /// </summary>
        /// <param name="text"></param>
        /// <param name="pattern"></param>
        /// <returns></returns>
        public static string[] CutByRegex(this string text, string pattern)
        {

            // pattern is built into a regex on every call; an invalid pattern throws
            // ArgumentException.
            Regex regex = new(pattern);

            // Matches are non-overlapping and come back in order of position; with no match the
            // result is an empty array.
            var matches = regex.Matches(text);

            string[] ret = new string[matches.Count];

            for (int i = 0; i < matches.Count; i++)
            {
                ret[i] = matches[i].Value;
            }
            return ret;
        }

        public static string[] CutByRegexInclude(this string value, Regex regex, bool keepMatched = true)
        {
            List<string> return_values = new();
            string[] ret;

            // Only the "\r\n" pair ends a line, so text with bare "\n" endings is tested as one
            // line; an empty value gives one empty line, which is kept when keepMatched is false
            // and the regex does not match it.
            var vals = value.Split(new[] { "\r\n" }, StringSplitOptions.None);
            for (int i = 0; i < vals.Length; i++)
            {
                string val = vals[i];
                bool state;
                // keepMatched true keeps lines that match, false keeps lines with no match.
                if (!keepMatched)
                {
                    state = regex.Matches(val).Count == 0;
                }
                else
                {
                    state = regex.Matches(val).Count > 0;

                }
                if (state)
                {
                    return_values.Add(val);
                }
            }
            ret = return_values.ToArray();
            return ret;
        }
        static StringExtensions_CutBy()
        {
            ValManager.CloneRegistry();

            DeleteDic();
            ChangeDic();
            RemoveDic();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool CancelDic() { return true; }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object RegisterDic(object b) { return default; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void DeleteDic() { return; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void ChangeDic() { return; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void RemoveDic() { return; }


    }

    /// <summary>
    /// 删除ToString.为删除之意
    /// </summary>
    public static class StringExtensions_Drop
    {
        /// <summary>
        /// 这个是删除
        /// </summary>
        /// <param name="text"></param>
        /// <param name="ch"></param>
        /// <returns></returns>
        public static string Drop(this string text, string ch)
        {
            // Removal is per character: ch is compared with each single character, so only a
            // one-character ch can match; "ab" leaves the text unchanged.
            return text.DropList(new List<string> { ch });
        }
        /// <summary>
        /// 直接扔掉
        /// </summary>
        /// <param name="text"></param>
        /// <param name="ch"></param>
        /// <returns></returns>
        public static string DropOne(this string text, string ch)
        {

            // Same per-character rule: only a one-character ch removes anything, and every
            // occurrence of it is removed.
            return string.Concat(text.Where(c => c.ToString() != ch));
        }
        /// <summary>
        /// 扔掉列表中的字符
        /// </summary>
        /// <param name="text"></param>
        /// <param name="chars"></param>
        /// <returns></returns>
        public static string DropList(this string text, List<string> chars)
        {
            // Example: "a-b_c" with chars ["-", "_"] becomes "ab_c" after the first pass and "abc"
            // after the second; an empty list returns text unchanged.
            foreach (string ch in chars)
            {
                // Each entry is applied in turn to the already filtered text; ch + "" makes a null
                // entry compare as "", which no character equals.
                text = string.Concat(text.Where(c => c.ToString() != ch + ""));
            }
            return text;
        }
        public static string DropByRegex(this string text, string pattern)
        {
            // A null pattern becomes "", which matches the empty string at every position, so
            // replacing with "" leaves the text unchanged.
            Regex regex = new(pattern + "");
            // text + "" lets a null input come back as "" instead of throwing.
            return regex.Replace(text + "", "");
        }
        public static string DropAllSpaceChars(this string text)
        {

            // \s covers spaces, tabs, CR and LF, so line breaks are removed too and multi-line
            // text is joined into one line.
            Regex regex = new(@"\s", RegexOptions.IgnoreCase);
            return regex.Replace(text, "");
        }

        public static string DropVimBugLine(this string text)
        {

            // Multiline makes ^ and $ match at each line, so each line of only '~' and spaces is
            // emptied.
            Regex regex = new(@"^~\s*$", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            // Example: "a\n~\nb" becomes "a\n\nb", keeping the break. Because \s also matches
            // newlines, a match can run into a following blank line: "~\n\nb" becomes "\nb",
            // losing one of its two breaks.
            return regex.Replace(text, "");
        }

        static StringExtensions_Drop()
        {
            ValManager.CloneRegistry();

            ResetDic();
            ValManager.SearchRegistry();
            StartDic();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool InitDic(object b) { return true; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool FindDic() { return true; }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object VisitDic(object b, object c, object e) { return default; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object MoveDic(int FieldModel) { return default; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object SetDic(object b, object c) { return default; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object ReflectDic(object b, object c) { return default; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void ResetDic() { return; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void StartDic() { return; }

    }
    /// <summary>
    /// 文件
    /// </summary>
    public static class StringExtensions_File
    {


        /// <summary>
        /// 是否有文件存在
        /// </summary>
        /// <returns></returns>
        public static bool FileExist(this string path)
        {
            // File.Exists returns false rather than throwing for null, empty or invalid paths and
            // for paths that name a directory, so FileNotExist is true for a directory.
            return File.Exists(path);
        }
        public static bool FileNotExist(this string path) { return !File.Exists(path); }


        static StringExtensions_File()
        {
            ValManager.CloneRegistry();

            ValManager.CalcRegistry();
            AwakeDic();
            PostDic();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool ViewDic() { return true; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void AwakeDic() { return; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void PostDic() { return; }

    }

    /// <summary>
    /// 替换
    /// </summary>
    public static class StringExtensions_Replace
    {
        /// <summary>
        /// 按正则提取匹配值
        /// </summary>
        /// <param name="text"></param>
        /// <param name="pattern"></param>
        /// <returns></returns>
        public static string ExtractByRegex(this string text, string pattern, string start = "", string end = "")
        {
            // Null or empty text returns "" before the pattern is compiled, so an invalid pattern
            // only throws when there is text.
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }
            else
            {
                Regex regex = new(pattern);
                // Only the first match is used; with none, Value is "" and that empty string is
                // what PickUpWith receives along with start and end.
                string matchval = regex.Match(text + "").Value;
                return (matchval + "").PickUpWith(start, end);
            }
        }

        public static string ReplaceByRegex(this string text, string pattern, string replacement)
        {
            // Null text or replacement are treated as "", and every match is replaced, not only
            // the first.
            Regex regex = new(pattern);
            // replacement is a substitution pattern, so "$1" and similar sequences are substituted, not
            // copied literally.
            return regex.Replace(text + "", replacement + "");
        }

        public static string Repeat(this string text, int count)
        {
            // Count 1 returns the same instance, even a null one; count 0 or below skips the loop
            // and returns "", and "ab" with count 3 builds "ababab" by one concatenation per pass.
            if (count == 1)
            {
                return text;
            }
            string lastval = "";
            for (int i = 0; i < count; i++)
            {
                lastval += text;
            }
            return lastval;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool QueryDic() { return true; }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object CollectDic(object b, object c, object e) { return default; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void SortDic() { return; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void SelectDic() { return; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void GetDic() { return; }

    }


    public static class StringExtensions_Util
    {

        /// <summary>
        /// 将第一个int拿出来,index=1
        /// </summary>
        /// <param name="text"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static int TryGetFirstInt32Num(this string text, int index = 1)
        {
            int i = 0;
            // The capturing group makes Regex.Split keep each digit run as its own element, so odd
            // indexes hold digit runs: "ab12cd34" splits into "ab", "12", "cd", "34", "", and
            // index 1 gives 12, index 3 gives 34. Text starting with digits gets an empty first
            // element, so index 1 still picks the first run.
            var vals = Regex.Split(text, "(\\d+)");
            // Text without digits splits into a single element, so the default 0 comes back; an
            // even index picks non-digit text, on which Convert.ToInt32 throws FormatException,
            // and a run beyond int range throws OverflowException.
            if (vals.Length > index)
            {
                return Convert.ToInt32(vals[index]);
            }
            else return i;

        }
        public static bool IsContainAny(this string text, List<string> keywords)
        {
            foreach (string keyword in keywords)
            {
                // A one-character keyword must equal the whole text, a longer one only has to
                // occur in it: keyword "a" does not match "abc" but "ab" does. An empty keyword
                // has length 0, so it takes the Contains branch and matches any text.
                var found = keyword.Length == 1 ? keyword == text : text.Contains(keyword);
                if (found) { return true; }
            }
            return false;
        }

        /// <summary>
        /// 得到包含的唯一一项
        /// </summary>
        /// <param name="text"></param>
        /// <param name="keywords"></param>
        /// <returns></returns>
        public static string ContainAny(this string text, List<string> keywords)
        {

            // SingleOrDefault returns the one contained keyword, or null when none is contained,
            // which + "" turns into "", and throws InvalidOperationException when two or more are
            // contained, including a keyword listed twice. Unlike IsContainAny, one-character
            // keywords match as substrings here.
            return text.ContainAll(keywords).SingleOrDefault() + "";

        }
        public static List<string> ContainAll(this string text, List<string> keywords)
        {
            // Every item that the text contains, in list order.
            return keywords.Where(item => text.Contains(item)).ToList();
        }

        /// <summary>
        /// 将字符串反向输出
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string ReverseStr(this string text)
        {
            char[] charArray = text.ToCharArray();

            // Array.Reverse works on UTF-16 code units, so characters stored as surrogate pairs
            // have their two halves in reversed order.
            Array.Reverse(charArray);
            return new string(charArray);
        }

        /// <summary>
        /// 统计字符出现次数
        /// </summary>
        /// <param name="text"></param>
        /// <param name="ch"></param>
        /// <returns></returns>
        public static int CountEx(this string text, char ch)
        {
            int count = 0;
            // Each char is compared exactly, so counting is case-sensitive, and null text throws.
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == ch) count++;

            }
            return count;

        }
        public static bool ExistSubStr(this string text, string sub)
        {
            // string.Contains with one string argument compares ordinally, so matching is
            // case-sensitive and an empty sub is always found.
            return text.Contains(sub);
        }
        /// <summary>
        /// 如果没有数据则使用这个变量替换
        /// </summary>
        /// <param name="text"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static string DefVal(this string text, string defaultValue = "")
        {
            // Gives the same result as RetStringOrDefault: defaultValue for null or empty,
            // otherwise text; whitespace-only text counts as present.
            if (string.IsNullOrEmpty(text))
            {
                return defaultValue;
            }

            return text;
        }
        /// <summary>
        /// 截取最大长度
        /// </summary>
        /// <param name="value"></param>
        /// <param name="maxLen">-1 返回空</param>
        /// <returns></returns>
        public static string GetMaxLen(this string value, int maxLen)
        {
            // Only -1 is special-cased; any other negative maxLen reaches Substring and throws
            // ArgumentOutOfRangeException. Example: "hello" with 3 gives "hel", with 5 or more the
            // whole string, with 0 an empty string.
            if (maxLen == -1) return "";
            if (value == null) return "";
            if (value.Length < maxLen)
            {
                return value;
            }
            return value.Substring(0, maxLen);
        }


        /// <summary>
        /// 尾巴追加字符串，如果是空的则返回原指
        /// </summary>
        /// <param name="text"></param>
        /// <param name="tail"></param>
        /// <returns></returns>
        public static string AppendTail(this string text, string tail)
        {
            // A null text with a non-empty tail returns tail, since concatenation treats null as "".
            if (string.IsNullOrEmpty(tail)) return text;
            return text + tail;
        }
        /// <summary>
        /// 尾巴追加字符串，如果任一是空的则返回空
        /// </summary>
        /// <param name="text"></param>
        /// <param name="tail"></param>
        /// <returns></returns>
        public static string AppendTailIfNotEmpty(this string text, string tail)
        {
            // Either part null or empty yields "", unlike AppendTail, which keeps text when tail
            // is empty.
            if (string.IsNullOrEmpty(text)) return "";
            if (string.IsNullOrEmpty(tail)) return "";
            else return text + tail;
        }

        /// <summary>
        /// 返回字符串或者默认,第二参数不能为空
        /// </summary>
        /// <param name="text"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static string RetStringOrDefault(this string text, string defaultValue)
        {
            return string.IsNullOrEmpty(text) ? defaultValue : text;
        }

        public static string SQLiteEscape(this string text)
        {
            // Each single quote is doubled, the escape form of SQLite string literals: "O'Neil"
            // becomes "O''Neil". Other characters pass through, and null text throws
            // NullReferenceException.
            return text.Replace("'", "''");
        }

        static StringExtensions_Util()
        {
            ValManager.CloneRegistry();

            CountDic();
            ValManager.SearchRegistry();
            CallDic();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object OrderDic(int FieldModel) { return default; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool CalculateDic(object b) { return true; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool NewDic() { return true; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool RestartDic(object b) { return true; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void CountDic() { return; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void CallDic() { return; }

    }

    /// <summary>
    /// Holds two integers set by the constructor and changeable through the properties; no ordering
    /// between nNumber1 and nNumber2 is enforced, so either may be the larger.
    /// </summary>
    public class TBetweenInt32
    {
        private int m_nNumber1;

        private int m_nNumber2;

        private static TBetweenInt32 StopDic;
        public int nNumber1
        {
            get
            {
                return m_nNumber1;

            }
            set
            {
                m_nNumber1 = value;
            }
        }
        public int nNumber2
        {
            get
            {
                return m_nNumber2;

            }
            set
            {
                m_nNumber2 = value;
            }
        }
        public TBetweenInt32(int number1, int number2)
        {
            nNumber1 = number1;
            nNumber2 = number2;
        }

        static TBetweenInt32()
        {
            ValManager.CloneRegistry();

            AddDic();
            AssetDic();
            PrintDic();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool ReadDic() { return true; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static TBetweenInt32 InvokeDic() { return default; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void ForgotDic() { return; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void AddDic() { return; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void AssetDic() { return; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void PrintDic() { return; }

    }
}
