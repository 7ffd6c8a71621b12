using ixnotia.Common;
using ixnotia.Managers;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.CompilerServices;
using System;
using System.IO;
using System.Net;
using System.Text;

namespace ixnotia.Http
{
    /// <summary>
    /// HTTP请求Helper实用方法类
    /// </summary>
    public class RequestEx
    {
        /// <summary>
        /// This static field is private and never assigned in this class, so it stays null.
        /// </summary>
        private static RequestEx ForgotStruct;

        /// <summary>
        /// 执行HttpGet请求,注意请求地址一定存在以"/"开头,不然无法请求成功
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HttpResult DoFastGetRequest(string init, string pred, string role = "", int ID_x2 = 10, bool stripcaller3 = false)
        {
            // `role` is the Cookie header, `ID_x2` the timeout in seconds and `stripcaller3`
            // whether redirects are followed.
            HttpItem item = new HttpItem { Cookie = role, Timeout = ID_x2 * 1000, ReadWriteTimeout = ID_x2 * 1000, Allowautoredirect = stripcaller3, UserAgent = UserAgentConf.GetRandomUA() };
            return DoCommReq(init + pred, item);
        }

        /// <summary>
        /// 执行HttpPost请求,使用"application/x-www-form-urlencoded"ContentType方式
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HttpResult DoFastPostRequest(string value, string pred, string helper, int param2high = 10, bool setinfo3 = false)
        {
            HttpItem item = new HttpItem { Method = "POST", ContentType = ContentTypeNameSpace.ContentType_x_www_form_urlencoded, Postdata = helper, Timeout = param2high * 1000, ReadWriteTimeout = param2high * 1000, Allowautoredirect = setinfo3, UserAgent = UserAgentConf.GetRandomUA() };
            return DoCommReq(value + pred, item);
        }

        /// <summary>
        /// 执行HttpPost请求,从UTF8格式的字符串解析
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HttpResult DoFastPostUtf8BuffRequest(string spec, string ivk, byte[] consumer, int reference2_low = 10, bool isconfig3 = false)
        {
            HttpItem item = new HttpItem { Method = "POST", ContentType = ContentTypeNameSpace.ContentType_x_www_form_urlencoded, PostDataType = PostDataType.Byte, PostdataByte = consumer, Encoding = Encoding.UTF8, Timeout = reference2_low * 1000, ReadWriteTimeout = reference2_low * 1000, Allowautoredirect = isconfig3, UserAgent = UserAgentConf.GetRandomUA() };
            return DoCommReq(spec + ivk, item);
        }

        /// <summary>
        /// 默认配置Http请求组件的Request-Method为GET并执行Request
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HttpResult Get(string first, int ord_start = 3, int position_serv = 10)
        {
            // `ord_start` is the number of tries while no response comes back, `position_serv`
            // the timeout in seconds.
            HttpResult result = null;
            for (int i = 0; i < ord_start && (result == null || result.StatusCode == 0); i++)
            {
                result = DoCommReq(first, new HttpItem { Timeout = position_serv * 1000, ReadWriteTimeout = position_serv * 1000, Allowautoredirect = true, UserAgent = UserAgentConf.GetRandomUA() });
            }
            return result;
        }

        /// <summary>
        /// 默认配置Http请求组件的Request-Method为POST并执行Request
        /// @contentType 参数的方式:'application/x-www-form-urlencoded'参数方式传递参数内容
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HttpResult Post(string v, string selection, int start_dir = 3, int result2max = 10, string attr3 = "application/x-www-form-urlencoded")
        {
            // `attr3` defaults to the form-urlencoded type matching
            // ContentTypeNameSpace.ContentType_x_www_form_urlencoded. A caller sending another
            // body format must pass its own type here.
            HttpResult result = null;
            for (int i = 0; i < start_dir && (result == null || result.StatusCode == 0); i++)
            {
                result = DoCommReq(v, new HttpItem { Method = "POST", ContentType = attr3, Postdata = selection, Timeout = result2max * 1000, ReadWriteTimeout = result2max * 1000, Allowautoredirect = true, UserAgent = UserAgentConf.GetRandomUA() });
            }
            return result;
        }

        /// <summary>
        /// 使用参数传入Http请求,使用HttpItem进行配置请求
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HttpResult DoCommReq(string key, HttpItem ord)
        {
            ord.URL = key;
            HttpResult result = new HttpResult { item = ord };
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(key);
            request.Method = ord.Method;
            request.Timeout = ord.Timeout;
            request.ReadWriteTimeout = ord.ReadWriteTimeout;
            request.Accept = ord.Accept;
            request.ContentType = ord.ContentType;
            request.UserAgent = ord.UserAgent;
            request.Referer = ord.Referer;
            request.KeepAlive = ord.KeepAlive;
            request.AllowAutoRedirect = ord.Allowautoredirect;
            request.MaximumAutomaticRedirections = ord.MaximumAutomaticRedirections;
            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            request.Headers.AddHeaders(ord.Header);
            // A cookie string goes out as the Cookie header; a CookieContainer would replace it,
            // so one is only used for a CookieCollection or when one is wanted back.
            if (!string.IsNullOrEmpty(ord.Cookie))
            {
                request.Headers[HttpRequestHeader.Cookie] = ord.Cookie;
            }
            else if (ord.CookieCollection != null || ord.ResultCookieType != ResultCookieType.String)
            {
                request.CookieContainer = new CookieContainer();
                if (ord.CookieCollection != null)
                {
                    request.CookieContainer.Add(request.RequestUri, ord.CookieCollection);
                }
            }
            byte[] buffer = null;
            switch (ord.PostDataType)
            {
                case PostDataType.Byte:
                    buffer = ord.PostdataByte;
                    break;
                case PostDataType.FilePath:
                    buffer = File.ReadAllBytes(ord.Postdata);
                    break;
                default:
                    buffer = ord.Postdata == null ? null : (ord.PostEncoding ?? Encoding.UTF8).GetBytes(ord.Postdata);
                    break;
            }
            HttpWebResponse response;
            try
            {
                if (buffer != null && !string.Equals(ord.Method, "GET", StringComparison.OrdinalIgnoreCase))
                {
                    request.ContentLength = buffer.Length;
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(buffer, 0, buffer.Length);
                    }
                }
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex)
            {
                // An error status still has a response to read; a failed connection has none.
                response = (HttpWebResponse)ex.Response;
                if (response == null)
                {
                    result.Html = ex.Message;
                    return result;
                }
            }
            using (response)
            using (MemoryStream production = new MemoryStream())
            {
                using (Stream stream = response.GetResponseStream())
                {
                    stream.CopyTo(production);
                }
                result.StatusCode = response.StatusCode;
                result.StatusDescription = response.StatusDescription;
                result.ResponseUri = response.ResponseUri.ToString();
                result.Header = response.Headers;
                result.Cookie = response.Headers[HttpResponseHeader.SetCookie];
                result.CookieCollection = response.Cookies;
                if (ord.ResultType != ResultType.String)
                {
                    result.ResultByte = production.ToArray();
                }
                if (ord.ResultType != ResultType.Byte)
                {
                    Encoding encoding = ord.Encoding;
                    string contentType = response.ContentType ?? "";
                    int pos = contentType.IndexOf("charset=", StringComparison.OrdinalIgnoreCase);
                    if (encoding == null && pos >= 0)
                    {
                        try
                        {
                            encoding = Encoding.GetEncoding(contentType.Substring(pos + 8).Split(';')[0].Trim(' ', '"'));
                        }
                        catch (ArgumentException)
                        {
                        }
                    }
                    result.Html = (encoding ?? Encoding.UTF8).GetString(production.ToArray());
                }
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RequestEx()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static RequestEx()
        {
            // CloneRegistry runs first on first use of RequestEx, before CancelFactory,
            // CalcFactory and RegisterFactory, in that order.
            ValManager.CloneRegistry();
            CancelFactory();
            CalcFactory();
            RegisterFactory();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PrintStruct(object b, object c)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStruct(int column_info)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RevertStruct(object b, object c)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void IncludeFactory(object b, int indexOfvar1)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TestFactory(object b, object c)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EnableFactory(object b)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool PushFactory(bool checkasset)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ValidateFactory()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoginFactory(object b, object c)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AddStruct()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RequestEx AssetStruct()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RateFactory()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ComputeFactory(object b, PostDataType instance)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InsertFactory(object b, object c)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisableFactory(object b, object c)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CheckFactory(object b, object c)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResolveFactory(object b, object c)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ManageFactory()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CancelFactory()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CalcFactory()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RegisterFactory()
        {
        }
    }
}
