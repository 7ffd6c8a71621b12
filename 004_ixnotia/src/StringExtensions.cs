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
            // Each character of token is its own separator, so ";," splits on either ';' or ','.
            var items = value.Split(token.ToList().ToArray()).ToList();
            foreach (string item in items)
            {
                // The key is the text before the first tag and the value the text after the last,
                // so "a=b=c" gives key "a" and value "c". An item without tag becomes both key and
                // value.
                string key = item.Split(new[] { tag }, StringSplitOptions.None).Take(1).ToList()[0];
                string val = item.Split(new[] { tag }, StringSplitOptions.None).Last();
                // Add throws ArgumentException on a repeated key; empty items, e.g. from two
                // trailing separators, each give key "" and collide.
                dct.Add(key, val);
            }
            return dct;
        }
        /// <summary>
        /// 获取键值对
        /// </summary>
        /// <param name="v"></param>
        /// <param name="reg">;</param>
        /// <param name="dir">=</param>
        /// <returns></returns>
        public static List<System.Collections.Generic.KeyValuePair<string, string>> GetPairs(this string v, string reg, string dir)
        {
            List<System.Collections.Generic.KeyValuePair<string, string>> dct = new();
            // Same per-character splitting as GetDct, but the list keeps duplicate keys and input
            // order.
            var items = v.Split(reg.ToList().ToArray()).ToList();
            foreach (string item in items)
            {
                string key = item.Split(new[] { dir }, StringSplitOptions.None).Take(1).ToList()[0];
                string val = item.Split(new[] { dir }, StringSplitOptions.None).Last();
                dct.Add(new System.Collections.Generic.KeyValuePair<string, string>(key, val));
            }
            return dct;
        }
        public static Dictionary<string, object> GetCookieDct(this string info, string vis = "; ", string comp = "=")
        {
            var result = new Dictionary<string, object>();

            // Null or empty input returns an empty dictionary instead of throwing.
            if (string.IsNullOrEmpty(info)) return result;

            // The whole vis string is one separator, so with the default "; " a plain ';' without
            // the space does not split.
            var cookiePairs = info.Split(new[] { vis }, StringSplitOptions.None);

            foreach (var pair in cookiePairs)
            {
                var keyValue = pair.Split(new[] { comp }, StringSplitOptions.None);
                // Only the first two parts are used: "a=b=c" gives value "b", unlike GetDct, which
                // takes the last part.
                if (keyValue.Length >= 2)
                {
                    var key = keyValue[0];
                    var value = keyValue[1];

                    // Indexer assignment, so a later duplicate key overwrites the earlier value
                    // instead of throwing.
                    result[key] = value;
                }
                else
                {
                    // A flag-like item without comp is stored with itself as value, e.g.
                    // "HttpOnly" maps to "HttpOnly".
                    result[keyValue[0]] = keyValue[0];
                }
            }

            return result;
        }

        /// <summary>
        /// Runs once before first use of the class; if it throws, every later use of the type fails
        /// with TypeInitializationException.
        /// </summary>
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
        /// <param name="config"></param>
        /// <returns></returns>
        public static List<string> CutByComma(this string config)
        {
            // Splits on each comma; empty pieces are kept.
            return config.Split(',').ToList();
        }

        public static string[] CutBy(this string i, string map)
        {


            // map is matched as a whole string; adjacent separators produce empty entries, which
            // are kept.
            return i.Split(new[] { map }, StringSplitOptions.None);
        }
        /// <summary>
        /// Keeps only the pieces for which IsContainAny finds a match; one-character entries from
        /// Lib.Comps must equal the whole piece.
        /// </summary>
        public static List<string> CutByInclude(this string last, string ord, string comp = "@%$$$%@")
        {
            var ai = last.Split(new[] { ord }, StringSplitOptions.None).ToList();
            List<string> all = new();
            foreach (var a in ai)
            {
                if (a.IsContainAny(Lib.Comps(comp)))
                {
                    all.Add(a);
                }
            }
            return all;
        }
        public static List<string> CutFieldsBy(this string last, string ord = ",")
        {
            return last.Split(new[] { ord }, StringSplitOptions.None).ToList();
        }
        /// <summary>
        /// 这个是查找  RegexOptions.None也可以这样写指定匹配方式
        /// </summary>
        /// <param name="spec"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        public static string[] CutByRegex(this string spec, string col)
        {

            // col is a regex pattern built on every call; an invalid pattern throws
            // ArgumentException.
            Regex regex = new(col);

            var matches = regex.Matches(spec);

            string[] ret = new string[matches.Count];

            for (int i = 0; i < matches.Count; i++)
            {
                // Only whole-match values are returned, groups are ignored; no match gives an
                // empty array.
                ret[i] = matches[i].Value;
            }
            return ret;
        }

        public static string[] CutByRegexInclude(this string value, Regex ivk, bool isstate = true)
        {
            List<string> return_values = new();
            string[] ret;

            // Lines are split only on "\r\n"; a lone "\n" stays inside a line.
            var vals = value.Split(new[] { "\r\n" }, StringSplitOptions.None);
            for (int i = 0; i < vals.Length; i++)
            {
                string val = vals[i];
                bool state;
                // isstate true keeps lines that match, false keeps lines with no match.
                if (!isstate)
                {
                    state = ivk.Matches(val).Count == 0;
                }
                else
                {
                    state = ivk.Matches(val).Count > 0;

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
        /// <param name="first"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static string Drop(this string first, string b)
        {
            // Removal is per character: b is compared with each single character, so only a
            // one-character b can match; "ab" leaves the text unchanged.
            return first.DropList(new List<string> { b });
        }
        /// <summary>
        /// 直接扔掉
        /// </summary>
        /// <param name="ident"></param>
        /// <param name="attr"></param>
        /// <returns></returns>
        public static string DropOne(this string ident, string attr)
        {

            // Same per-character rule: only a one-character attr removes anything, and every
            // occurrence of it is removed.
            return string.Concat(ident.Where(c => c.ToString() != attr));
        }
        /// <summary>
        /// 扔掉列表中的字符
        /// </summary>
        /// <param name="first"></param>
        /// <param name="cfg"></param>
        /// <returns></returns>
        public static string DropList(this string first, List<string> cfg)
        {
            foreach (string b in cfg)
            {
                // Each entry is applied in turn to the already filtered text; b + "" makes a null
                // entry compare as "", which no character equals.
                first = string.Concat(first.Where(c => c.ToString() != b + ""));
            }
            return first;
        }
        public static string DropByRegex(this string info, string col)
        {
            Regex regex = new(col + "");
            // info + "" lets a null input come back as "" instead of throwing.
            return regex.Replace(info + "", "");
        }
        public static string DropAllSpaceChars(this string config)
        {

            // \s also covers tabs and line breaks, so the result is one unbroken line; IgnoreCase
            // has no effect on this pattern.
            Regex regex = new(@"\s", RegexOptions.IgnoreCase);
            return regex.Replace(config, "");
        }

        public static string DropVimBugLine(this string ident)
        {

            // Multiline makes ^ and $ match at each line, so each line of only '~' and spaces is
            // emptied.
            Regex regex = new(@"^~\s*$", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            return regex.Replace(ident, "");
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
        public static bool FileExist(this string param)
        {
            // Returns false, without throwing, for null, empty or invalid paths, for directories
            // and when access is denied.
            return File.Exists(param);
        }
        public static bool FileNotExist(this string info) { return !File.Exists(info); }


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
        /// <param name="first"></param>
        /// <param name="pred"></param>
        /// <returns></returns>
        public static string ExtractByRegex(this string first, string pred, string dic = "", string visitor2 = "")
        {
            // Null or empty input returns "" before any regex is built.
            if (string.IsNullOrEmpty(first))
            {
                return "";
            }
            else
            {
                Regex regex = new(pred);
                // Only the first match is used; no match yields "", which is still passed to
                // PickUpWith.
                string matchval = regex.Match(first + "").Value;
                return (matchval + "").PickUpWith(dic, visitor2);
            }
        }

        public static string ReplaceByRegex(this string asset, string caller, string helper)
        {
            Regex regex = new(caller);
            // helper is a replacement pattern, so "$1" and similar sequences are substituted, not
            // copied literally.
            return regex.Replace(asset + "", helper + "");
        }

        public static string Repeat(this string res, int visitor_size)
        {
            // A count of 1 returns the same instance; 0 or a negative count returns "".
            // Concatenation in the loop grows quadratically with the count.
            if (visitor_size == 1)
            {
                return res;
            }
            string lastval = "";
            for (int i = 0; i < visitor_size; i++)
            {
                lastval += res;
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
        /// 将第一个int拿出来,idx_cfg=1
        /// </summary>
        /// <param name="ident"></param>
        /// <param name="idx_cfg"></param>
        /// <returns></returns>
        public static int TryGetFirstInt32Num(this string ident, int idx_cfg = 1)
        {
            int i = 0;
            // The capture group keeps the numbers in the result: "ab12cd34" gives
            // ["ab","12","cd","34",""], so the first number is at index 1 when the text starts
            // with a non-digit, and at index 1 after a leading "" when it starts with a digit.
            var vals = Regex.Split(ident, "(\\d+)");
            if (vals.Length > idx_cfg)
            {
                // Convert.ToInt32 throws FormatException when the chosen piece is not all digits
                // or is empty, and OverflowException above int.MaxValue.
                return Convert.ToInt32(vals[idx_cfg]);
            }
            else return i;

        }
        public static bool IsContainAny(this string ident, List<string> ord)
        {
            foreach (string iid in ord)
            {
                // Single-character entries must equal the whole string; longer entries are matched
                // as substrings.
                var ish = iid.Length == 1 ? iid == ident : ident.Contains(iid);
                if (ish) { return true; }
            }
            return false;
        }

        /// <summary>
        /// 得到包含的唯一一项
        /// </summary>
        /// <param name="item"></param>
        /// <param name="vis"></param>
        /// <returns></returns>
        public static string ContainAny(this string item, List<string> vis)
        {

            // SingleOrDefault throws InvalidOperationException when more than one item is found;
            // no item gives "".
            return item.ContainAll(vis).SingleOrDefault() + "";

        }
        public static List<string> ContainAll(this string key, List<string> ivk)
        {
            // Every item that the text contains, in list order.
            return ivk.Where(item => key.Contains(item)).ToList();
        }

        /// <summary>
        /// 将字符串反向输出
        /// </summary>
        /// <param name="setup"></param>
        /// <returns></returns>
        public static string ReverseStr(this string setup)
        {
            char[] charArray = setup.ToCharArray();

            Array.Reverse(charArray);
            return new string(charArray);
        }

        /// <summary>
        /// 统计字符出现次数
        /// </summary>
        /// <param name="task"></param>
        /// <param name="second"></param>
        /// <returns></returns>
        public static int CountEx(this string task, char second)
        {
            int count = 0;
            for (int i = 0; i < task.Length; i++)
            {
                if (task[i] == second) count++;

            }
            return count;

        }
        public static bool ExistSubStr(this string last, string visitor)
        {
            return last.Contains(visitor);
        }
        /// <summary>
        /// 如果没有数据则使用这个变量替换
        /// </summary>
        /// <param name="def"></param>
        /// <param name="attr"></param>
        /// <returns></returns>
        public static string DefVal(this string def, string attr = "")
        {
            if (string.IsNullOrEmpty(def))
            {
                return attr;
            }

            return def;
        }
        /// <summary>
        /// 截取最大长度
        /// </summary>
        /// <param name="value"></param>
        /// <param name="remove_TOKENAt">-1 返回空</param>
        /// <returns></returns>
        public static string GetMaxLen(this string value, int remove_TOKENAt)
        {
            // -1 gives ""; other negative lengths reach Substring and throw
            // ArgumentOutOfRangeException. "abcdef" with 3 gives "abc".
            if (remove_TOKENAt == -1) return "";
            if (value == null) return "";
            if (value.Length < remove_TOKENAt)
            {
                return value;
            }
            return value.Substring(0, remove_TOKENAt);
        }


        /// <summary>
        /// 尾巴追加字符串，如果是空的则返回原指
        /// </summary>
        /// <param name="init"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static string AppendTail(this string init, string b)
        {
            // A null init with a non-empty b returns b, since concatenation treats null as "".
            if (string.IsNullOrEmpty(b)) return init;
            return init + b;
        }
        /// <summary>
        /// 尾巴追加字符串，如果任一是空的则返回空
        /// </summary>
        /// <param name="key"></param>
        /// <param name="pred"></param>
        /// <returns></returns>
        public static string AppendTailIfNotEmpty(this string key, string pred)
        {
            // Either part null or empty gives "", e.g. ("a", "") returns "" rather than "a".
            if (string.IsNullOrEmpty(key)) return "";
            if (string.IsNullOrEmpty(pred)) return "";
            else return key + pred;
        }

        /// <summary>
        /// 返回字符串或者默认,第二参数不能为空
        /// </summary>
        /// <param name="param"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static string RetStringOrDefault(this string param, string b)
        {
            return string.IsNullOrEmpty(param) ? b : param;
        }

        public static string SQLiteEscape(this string ident)
        {
            // Doubles single quotes for a quoted SQL literal, e.g. it's becomes it''s; a null
            // string throws.
            return ident.Replace("'", "''");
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
    /// Holds two ints, reached only through nNumber1 and nNumber2.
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
        public TBetweenInt32(int last_length, int custamount)
        {
            nNumber1 = last_length;
            nNumber2 = custamount;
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
