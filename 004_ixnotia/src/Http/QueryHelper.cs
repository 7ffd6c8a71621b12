/*
 * Turns the query part of a URL into parameter lists. BuildQueryJArrayOfCS splits the query into
 * name/value pairs, URL-decodes them and puts them in a JArray. The two builders walk that array
 * and emit the same pairs as source text: a C# List<KeyValuePair<string, string>> initializer or a
 * Python list of tuples. GetQueryPart cuts off the fragment and everything up to the first '?'.
 * ToQuotedLiteral escapes each name and value into a double-quoted literal that both languages
 * accept. Decoding goes through UrlEx.DecodeOneParam with its default UTF-8 encoding.
 */
using ixnotia.Common;
using ixnotia.Managers;
using System;
using Newtonsoft.Json.Linq;
using System.Runtime.CompilerServices;
using System.Text;

namespace ixnotia.Http
{
    /// <summary>
    /// 关于对请求返回参数集合类，Query字符串类或则Form表单集合类的创建支持帮助类
    /// </summary>
    public class QueryHelper
    {
        internal static QueryHelper OrderStruct;

        #region Convert Query and Param

        /// <summary>
        /// 将URL Query参数字符串类转换为JArray集合类
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static JArray BuildQueryJArrayOfCS(string url)
        {
            // One {"name", "value"} object per parameter, decoded, in the order of the query.
            JArray result = new JArray();
            // Empty segments are dropped, so "a=1&&b=2&" gives two entries.
            foreach (string one in GetQueryPart(url).Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Only the first '=' splits a segment, so "a=b=c" gives name "a" and value "b=c".
                // A segment with no '=', such as "flag", becomes name "flag" with value "".
                int pos = one.IndexOf('=');
                // Decoding turns '+' into a space and %xx into characters, so "q=a+b%21" gives
                // value "a b!".
                result.Add(new JObject { ["name"] = UrlEx.DecodeOneParam(pos >= 0 ? one.Substring(0, pos) : one), ["value"] = pos >= 0 ? UrlEx.DecodeOneParam(one.Substring(pos + 1)) : "" });
            }
            return result;
        }

        /// <summary>
        /// 将URL Query参数字符串类转换为List集合类,使用 URL Decode解码
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string BuildQueryListOfCS(string url)
        {
            // C# source of a List<KeyValuePair<string, string>> holding the parameters.
            StringBuilder sb = new StringBuilder("new List<KeyValuePair<string, string>>\n{\n");
            // Reuses the decoded array, so the emitted text holds plain values that are escaped
            // again only by ToQuotedLiteral.
            foreach (JToken one in BuildQueryJArrayOfCS(url))
            {
                // Each entry ends with a comma, which a C# collection initializer accepts after
                // the last item.
                sb.Append("    new KeyValuePair<string, string>(").Append(ToQuotedLiteral(one["name"])).Append(", ").Append(ToQuotedLiteral(one["value"])).Append("),\n");
            }
            // With no parameters the result is just the opening and closing braces with nothing
            // between them.
            return sb.Append("}").ToString();
        }

        /// <summary>
        /// 继承BuildQueryListOfCS方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string BuildQueryListOfPython(string url)
        {
            // The same parameters as a Python list of (name, value) tuples.
            StringBuilder sb = new StringBuilder("[\n");
            foreach (JToken one in BuildQueryJArrayOfCS(url))
            {
                // The same trailing comma is accepted after the last tuple in a Python list.
                sb.Append("    (").Append(ToQuotedLiteral(one["name"])).Append(", ").Append(ToQuotedLiteral(one["value"])).Append("),\n");
            }
            return sb.Append("]").ToString();
        }

        /// <summary>
        /// 生成双引号字符串字面量,C#与Python通用
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ToQuotedLiteral(object value)
        {
            // Backslashes are doubled first, so the backslashes added before quotes and for CR/LF
            // are not doubled again. For example, a"b becomes "a\"b" and a\b becomes "a\\b".
            return "\"" + value.ToString().Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n") + "\"";
        }

        /// <summary>
        /// URL中?之后的Query部分,没有?时即为原字符串
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetQueryPart(string url)
        {
            string query = url.Split('#')[0];
            // IndexOf gives -1 when there is no '?'. The +1 then makes the start 0, so a bare
            // "a=1&b=2" comes back whole.
            return query.Substring(query.IndexOf('?') + 1);
        }

        #endregion Convert Query and Param

        [MethodImpl(MethodImplOptions.NoInlining)]
        public QueryHelper()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static QueryHelper()
        {
            // Runs once, before the first instance or static member use, and makes these four
            // calls in this order.
            ValManager.CloneRegistry();
            InvokeStruct();
            ValManager.SearchRegistry();
            BridgeRegistry.ListRecord();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CountStruct(object b)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CallStruct(int column_info)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CalculateStruct()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static QueryHelper RestartStruct()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object MapStruct(object b)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LogoutStruct(object b)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FillStruct(object b, object c)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CloneStruct(object b)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ExcludeStruct(object b, object c)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RunStruct(bool checkasset)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object PopStruct(object b, object c, object e)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int StopStruct(object b, char second)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReadStruct()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeStruct()
        {
        }
    }
}
