/*
 * Builds and reads URL query strings and pulls parts out of URLs. The three EncodeUrlParams
 * overloads turn a NameValueCollection, JObject or JArray into name/value pairs. JoinParams
 * encodes each pair with EncodeParam and joins them with '&', appending them to a URL when one is
 * given. DecodeUrlParams parses a query back with HttpUtility.ParseQueryString, and
 * DecodeUrlParams2 reshapes that result into a JObject. GetAbsolutePath, GetBaseUrl, GetHostName
 * and GetDomain first pass the address through AutoScheme to get an absolute URL for System.Uri.
 * UrlExist asks the server with a HEAD request through RequestEx.DoCommReq.
 */
using ixnotia.Common;
using ixnotia.Managers;
using System.Collections.Specialized;
using System.Text;
using Newtonsoft.Json.Linq;
using System.Web;
using System.Windows.Forms;
using System.Management.Instrumentation;
using System.Runtime.CompilerServices;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixnotia.Http
{
    /// <summary>
    /// URL辅助方法类
    /// </summary>
    public class UrlEx
    {
        private static UrlEx DeleteFactory;

        /// <summary>
        /// 编码URL字典模式的Params参数集合
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string EncodeUrlParams(string url, NameValueCollection col, Encoding encoding = null, string keep = "")
        {
            // `url` is the URL the parameters are appended to (empty gives the bare form
            // data); the characters of `keep` are left unencoded.
            return JoinParams(url, col.AllKeys.SelectMany(name => col.GetValues(name).Select(one => new KeyValuePair<string, string>(name, one))), text => EncodeParam(text, encoding, keep));
        }

        /// <summary>
        /// 编码URL-JObject类型的Params参数集合,生成编码后的FormData类型参数集合
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string EncodeUrlParams(string url, JObject obj, Encoding encoding = null, string keep = "")
        {
            // Each property becomes one pair. Value.ToString() gives a string's text without
            // quotes and a nested object or array as JSON text. For example, {"a":1,"b":"x y"}
            // gives "a=1&b=x+y".
            return JoinParams(url, obj.Properties().Select(one => new KeyValuePair<string, string>(one.Name, one.Value.ToString())), text => EncodeParam(text, encoding, keep));
        }

        /// <summary>
        /// 编码URL-JArray参数按照name-value格式生成FormData参数集合url-encoded
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string EncodeUrlParams(string url, JArray arr, Encoding encoding = null, string keep = "")
        {
            // Each element is an object with "name" and "value".
            return JoinParams(url, arr.Select(one => new KeyValuePair<string, string>((string)one["name"], Convert.ToString(one["value"]))), text => EncodeParam(text, encoding, keep));
        }

        /// <summary>
        /// 编码单个Url类型的FormData内容
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string EncodeOneParam(string text, Encoding encoding = null, string keep = "")
        {
            // Uses the same encoding as the overloads: UTF-8 unless one is given, with the
            // characters in keep left as they are.
            return EncodeParam(text, encoding, keep);
        }

        /// <summary>
        /// 用编码方法拼接name=value参数,有URL时接在其后
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string JoinParams(string url, IEnumerable<KeyValuePair<string, string>> pairs, Func<string, string> encode)
        {
            // Names and values are encoded separately, so an '=' or '&' inside them is escaped and
            // cannot split a pair. A NameValueCollection name with several values appears once per
            // value, as in "a=1&a=2".
            string query = string.Join("&", pairs.Select(one => encode(one.Key) + "=" + encode(one.Value)));
            // An empty or null URL returns the joined pairs alone, ready to be sent as form data.
            if (string.IsNullOrEmpty(url))
            {
                return query;
            }
            return url + (url.Contains("?") ? "&" : "?") + query;
        }

        /// <summary>
        /// 编码一个值,保留keep中的字符
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string EncodeParam(object text, Encoding given, object keep)
        {
            Encoding encoding = given ?? Encoding.UTF8;
            // Convert.ToString turns a null text into "" rather than throwing, and UrlEncode
            // writes spaces as '+'.
            string result = HttpUtility.UrlEncode(Convert.ToString(text), encoding);
            foreach (char one in Convert.ToString(keep))
            {
                // Each kept character's encoded form is turned back into the character. With keep
                // "/", "a/b" encodes to "a%2fb" and is restored to "a/b". The search pattern comes
                // from the same UrlEncode call, so its hex case matches.
                result = result.Replace(HttpUtility.UrlEncode(one.ToString(), encoding), one.ToString());
            }
            return result;
        }

        /// <summary>
        /// 考虑URL编码，生成JObject类型的参数信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static JObject ToJObject(string url, Encoding encoding)
        {
            NameValueCollection col = DecodeUrlParams(url, encoding);
            JObject result = new JObject();
            // ParseQueryString files a segment with no '=' under a null key, which cannot be a
            // JObject property name, so such segments are skipped.
            foreach (string name in col.AllKeys.Where(name => name != null))
            {
                // The indexer joins repeated names with commas, so "a=1&a=2" gives "a": "1,2".
                result[name] = col[name];
            }
            return result;
        }

        /// <summary>
        /// 根据URL-Encoded字符串返回对应的参数——没有Redirect重定向
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static NameValueCollection DecodeUrlParams(string url, Encoding encoding = null)
        {
            // A whole URL is cut to its query; a bare query or form data is read as it is.
            string query = url.Split('#')[0];
            // Everything from '#' on is cut first. With no '?' the whole string is parsed, so form
            // data such as "a=1&b=2" works too. '+' and %xx sequences are decoded with the given
            // encoding, or UTF-8.
            int pos = query.IndexOf('?');
            return HttpUtility.ParseQueryString(pos >= 0 ? query.Substring(pos + 1) : query, encoding ?? Encoding.UTF8);
        }

        /// <summary>
        /// 从URL-encoded解码后在生成JObject参数信息返回
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static JObject DecodeUrlParams2(string url, Encoding encoding = null)
        {
            return ToJObject(url, encoding);
        }

        /// <summary>
        /// 解码表单数据中对应Name的Value
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string DecodeOneParam(string text, Encoding encoding = null)
        {
            // '+' becomes a space, and %xx sequences are read as bytes of the given encoding,
            // UTF-8 by default.
            return HttpUtility.UrlDecode(text, encoding ?? Encoding.UTF8);
        }

        /// <summary>
        /// 获取Url除去基准字符串后的具体绝对路径
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetAbsolutePath(string url)
        {
            // AutoScheme gives null for an address it cannot read as an absolute URL, and new
            // Uri(null) then throws. AbsolutePath drops the query and fragment and stays escaped:
            // "example.com/a b/c?x=1" gives "/a%20b/c".
            return new Uri(AutoScheme(url, true)).AbsolutePath;
        }

        /// <summary>
        /// 获取Url请求的具体资源文件名称
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetUrlFileName(string url)
        {
            string path = Uri.UnescapeDataString(GetAbsolutePath(url));
            // The path is unescaped and the part after the last '/' is taken.
            // "h/dir/file%20one.txt?x" gives "file one.txt", and a path ending in '/' gives "".
            return path.Substring(path.LastIndexOf('/') + 1);
        }

        /// <summary>
        /// 验证当前url的格式是否合法,是否需要携带Scheme参数,true表示携带
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string AutoScheme(string address, bool withScheme = false)
        {
            // Without a scheme "http://" is put in front; false gives the URL without it. An
            // address that is no absolute URL even then gives null.
            string url = address.Trim();
            int pos = url.IndexOf("://", StringComparison.Ordinal);
            string rest = pos >= 0 ? url.Substring(pos + 3) : url.TrimStart('/');
            Uri uri;
            if (!Uri.TryCreate(pos >= 0 ? url : "http://" + rest, UriKind.Absolute, out uri))
            {
                return null;
            }
            // With withScheme true, the exact string given to TryCreate is returned, not Uri's
            // normalized form.
            return withScheme ? uri.OriginalString : rest;
        }

        /// <summary>
        /// 获取URL的基础基准地址
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetBaseUrl(string url)
        {
            return new Uri(AutoScheme(url, true)).GetLeftPart(UriPartial.Authority);
        }

        /// <summary>
        /// 格式化Url格式
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Formatted(string address, string scheme = "https:")
        {
            // A scheme-relative URL ("//host/path") gets `scheme` in front.
            string url = address.Trim();
            return url.StartsWith("//") ? scheme + url : url;
        }

        /// <summary>
        /// 获取URL的HostName
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetHostName(string url)
        {
            return new Uri(AutoScheme(url, true)).Host;
        }

        /// <summary>
        /// 获取Url的二级域名
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetDomain(string url)
        {
            // The last two labels of a host name; an IP address is given back whole.
            Uri uri = new Uri(AutoScheme(url, true));
            string[] parts = uri.Host.Split('.');
            if (uri.HostNameType != UriHostNameType.Dns || parts.Length <= 2)
            {
                return uri.Host;
            }
            return parts[parts.Length - 2] + "." + parts[parts.Length - 1];
        }

        /// <summary>
        /// 判断当前URL是否存在
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool UrlExist(string url)
        {
            // A HEAD request: any answer below 400 counts, no answer does not.
            HttpResult result = RequestEx.DoCommReq(url, new HttpItem { Method = "HEAD", Timeout = 10000 });
            // A status of 0 means no response came back. A redirect status that is not followed is
            // below 400 and also counts.
            return result.StatusCode != 0 && (int)result.StatusCode < 400;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UrlEx()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static UrlEx()
        {
            // Runs once, before the class is first used, and makes these four calls in this order.
            ValManager.CloneRegistry();
            PublishFactory();
            VerifyFactory();
            AwakeFactory();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConnectFactory(object b, object c)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindFactory(int column_info)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool UpdateFactory(object b)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InitFactory(object b, object c, object e)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ChangeFactory()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static UrlEx RemoveFactory()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object VisitFactory(object b)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object MoveFactory(object b, object c, object e)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFactory(object b)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReflectFactory(object b, object c)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ResetFactory(object b, object c)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartFactory(bool isv)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void VerifyFactory()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ViewFactory()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PublishFactory()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AwakeFactory()
        {
        }
    }
}
