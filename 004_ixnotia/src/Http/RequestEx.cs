/*
 * Sends HTTP requests through HttpWebRequest. Each convenience method fills an HttpItem with
 * timeouts in milliseconds and a user agent from UserAgentConf.GetRandomUA; POST methods also add
 * a body and content type. The item goes with the URL to DoCommReq. DoCommReq copies the settings
 * onto the request, writes any body and reads the whole response. It then packs status, headers,
 * cookies and the body (as bytes, text or both) into an HttpResult. Get and Post repeat the call
 * while no status has come back, up to their try count. A failed connection does not throw; it
 * gives a result carrying only the exception message.
 */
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
        private static RequestEx ForgotStruct;

        /// <summary>
        /// 执行HttpGet请求,注意请求地址一定存在以"/"开头,不然无法请求成功
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HttpResult DoFastGetRequest(string host, string path, string cookie = "", int timeout = 10, bool allowRedirect = false)
        {
            // `cookie` is the Cookie header, `timeout` the timeout in seconds and `allowRedirect`
            // whether redirects are followed.
            HttpItem item = new HttpItem { Cookie = cookie, Timeout = timeout * 1000, ReadWriteTimeout = timeout * 1000, Allowautoredirect = allowRedirect, UserAgent = UserAgentConf.GetRandomUA() };
            return DoCommReq(host + path, item);
        }

        /// <summary>
        /// 执行HttpPost请求,使用"application/x-www-form-urlencoded"ContentType方式
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HttpResult DoFastPostRequest(string host, string path, string postData, int timeout = 10, bool allowRedirect = false)
        {
            // DoCommReq turns the string body into bytes according to the item's PostDataType. The
            // body is sent because the method is not GET.
            HttpItem item = new HttpItem { Method = "POST", ContentType = ContentTypeNameSpace.ContentType_x_www_form_urlencoded, Postdata = postData, Timeout = timeout * 1000, ReadWriteTimeout = timeout * 1000, Allowautoredirect = allowRedirect, UserAgent = UserAgentConf.GetRandomUA() };
            return DoCommReq(host + path, item);
        }

        /// <summary>
        /// 执行HttpPost请求,从UTF8格式的字符串解析
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HttpResult DoFastPostUtf8BuffRequest(string host, string path, byte[] postBytes, int timeout = 10, bool allowRedirect = false)
        {
            // The bytes are sent unchanged. Encoding.UTF8 here only sets how DoCommReq decodes the
            // response text, and it takes precedence over any charset the server names.
            HttpItem item = new HttpItem { Method = "POST", ContentType = ContentTypeNameSpace.ContentType_x_www_form_urlencoded, PostDataType = PostDataType.Byte, PostdataByte = postBytes, Encoding = Encoding.UTF8, Timeout = timeout * 1000, ReadWriteTimeout = timeout * 1000, Allowautoredirect = allowRedirect, UserAgent = UserAgentConf.GetRandomUA() };
            return DoCommReq(host + path, item);
        }

        /// <summary>
        /// 默认配置Http请求组件的Request-Method为GET并执行Request
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HttpResult Get(string url, int tries = 3, int timeout = 10)
        {
            // `tries` is the number of tries while no response comes back, `timeout`
            // the timeout in seconds.
            HttpResult result = null;
            // The loop goes on only while the result has no status. With tries 3, a first answer
            // of 500 sets a status and ends the loop, so error statuses come back at once without
            // a retry. A tries value of 0 or less returns null.
            for (int i = 0; i < tries && (result == null || result.StatusCode == 0); i++)
            {
                // Each try gets a fresh HttpItem. Unlike DoFastGetRequest, redirects are followed
                // here.
                result = DoCommReq(url, new HttpItem { Timeout = timeout * 1000, ReadWriteTimeout = timeout * 1000, Allowautoredirect = true, UserAgent = UserAgentConf.GetRandomUA() });
            }
            return result;
        }

        /// <summary>
        /// 默认配置Http请求组件的Request-Method为POST并执行Request
        /// @contentType 参数的方式:'application/x-www-form-urlencoded'参数方式传递参数内容
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HttpResult Post(string url, string postData, int tries = 3, int timeout = 10, string contentType = "application/x-www-form-urlencoded")
        {
            // `contentType` defaults to the form-urlencoded type matching
            // ContentTypeNameSpace.ContentType_x_www_form_urlencoded. A caller sending another
            // body format must pass its own type here.
            HttpResult result = null;
            for (int i = 0; i < tries && (result == null || result.StatusCode == 0); i++)
            {
                // Uses the same retry rule as Get. The content type is passed through unchanged,
                // so a JSON body needs a caller-supplied type such as "application/json".
                result = DoCommReq(url, new HttpItem { Method = "POST", ContentType = contentType, Postdata = postData, Timeout = timeout * 1000, ReadWriteTimeout = timeout * 1000, Allowautoredirect = true, UserAgent = UserAgentConf.GetRandomUA() });
            }
            return result;
        }

        /// <summary>
        /// 使用参数传入Http请求,使用HttpItem进行配置请求
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HttpResult DoCommReq(string url, HttpItem httpItem)
        {
            // The URL is written into the caller's own item, and the result keeps that same item,
            // so the caller sees the change.
            httpItem.URL = url;
            HttpResult result = new HttpResult { item = httpItem };
            // WebRequest.Create throws for a malformed URL or an unknown scheme, and the cast
            // throws for a scheme that does not produce an HttpWebRequest. Both happen before the
            // try block and reach the caller.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = httpItem.Method;
            request.Timeout = httpItem.Timeout;
            request.ReadWriteTimeout = httpItem.ReadWriteTimeout;
            request.Accept = httpItem.Accept;
            request.ContentType = httpItem.ContentType;
            request.UserAgent = httpItem.UserAgent;
            request.Referer = httpItem.Referer;
            request.KeepAlive = httpItem.KeepAlive;
            request.AllowAutoRedirect = httpItem.Allowautoredirect;
            request.MaximumAutomaticRedirections = httpItem.MaximumAutomaticRedirections;
            // Gzip and deflate responses arrive already decompressed, so the body bytes copied
            // below are the plain content.
            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            // Extra headers go through AddHeaders, which throws on a restricted name such as
            // Content-Type. Content-Type itself is set from httpItem.ContentType above.
            request.Headers.AddHeaders(httpItem.Header);
            // A cookie string goes out as the Cookie header; a CookieContainer would replace it,
            // so one is only used for a CookieCollection or when one is wanted back.
            if (!string.IsNullOrEmpty(httpItem.Cookie))
            {
                request.Headers[HttpRequestHeader.Cookie] = httpItem.Cookie;
            }
            else if (httpItem.CookieCollection != null || httpItem.ResultCookieType != ResultCookieType.String)
            {
                request.CookieContainer = new CookieContainer();
                if (httpItem.CookieCollection != null)
                {
                    request.CookieContainer.Add(request.RequestUri, httpItem.CookieCollection);
                }
            }
            byte[] buffer = null;
            // The body comes from one of three sources: raw bytes, the file named by Postdata, or
            // the Postdata string encoded with PostEncoding or else UTF-8. The file is read here,
            // outside the try, so a missing file throws to the caller. A null Postdata string
            // means no body.
            switch (httpItem.PostDataType)
            {
                case PostDataType.Byte:
                    buffer = httpItem.PostdataByte;
                    break;
                case PostDataType.FilePath:
                    buffer = File.ReadAllBytes(httpItem.Postdata);
                    break;
                default:
                    buffer = httpItem.Postdata == null ? null : (httpItem.PostEncoding ?? Encoding.UTF8).GetBytes(httpItem.Postdata);
                    break;
            }
            HttpWebResponse response;
            try
            {
                // A body is written only for methods other than GET, compared case-insensitively,
                // so post data given with GET is not sent.
                if (buffer != null && !string.Equals(httpItem.Method, "GET", StringComparison.OrdinalIgnoreCase))
                {
                    // ContentLength has to be set before the request stream is opened.
                    request.ContentLength = buffer.Length;
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(buffer, 0, buffer.Length);
                    }
                }
                // HttpWebRequest throws a WebException for 4xx and 5xx answers. The catch below
                // takes the response back out of that exception so it is read like any other.
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex)
            {
                // An error status still has a response to read; a failed connection has none.
                response = (HttpWebResponse)ex.Response;
                // Timeouts, name lookup failures and refused connections come with no response.
                // The result then returns early with the message in Html and no status, which Get
                // and Post treat as a reason to try again.
                if (response == null)
                {
                    result.Html = ex.Message;
                    return result;
                }
            }
            // The response is disposed after reading. The whole body is buffered in memory first,
            // so a large download is held in memory all at once.
            using (response)
            using (MemoryStream body = new MemoryStream())
            {
                using (Stream stream = response.GetResponseStream())
                {
                    stream.CopyTo(body);
                }
                result.StatusCode = response.StatusCode;
                result.StatusDescription = response.StatusDescription;
                // ResponseUri is the final address after any followed redirects, which can differ
                // from the requested URL.
                result.ResponseUri = response.ResponseUri.ToString();
                result.Header = response.Headers;
                // Cookie holds the raw Set-Cookie header text. response.Cookies is only filled
                // when a CookieContainer was set on the request above.
                result.Cookie = response.Headers[HttpResponseHeader.SetCookie];
                result.CookieCollection = response.Cookies;
                // ResultType String keeps only Html, Byte keeps only ResultByte, and any other
                // value keeps both.
                if (httpItem.ResultType != ResultType.String)
                {
                    result.ResultByte = body.ToArray();
                }
                if (httpItem.ResultType != ResultType.Byte)
                {
                    // Text is decoded with httpItem.Encoding first, then the charset named in the
                    // Content-Type header, then UTF-8.
                    Encoding encoding = httpItem.Encoding;
                    string contentType = response.ContentType ?? "";
                    int pos = contentType.IndexOf("charset=", StringComparison.OrdinalIgnoreCase);
                    if (encoding == null && pos >= 0)
                    {
                        try
                        {
                            // For "text/html; charset=\"gbk\"; x=y", the text after "charset=" (8
                            // characters) is cut at ';' and stripped of spaces and quotes, giving
                            // "gbk".
                            encoding = Encoding.GetEncoding(contentType.Substring(pos + 8).Split(';')[0].Trim(' ', '"'));
                        }
                        catch (ArgumentException)
                        {
                        }
                    }
                    result.Html = (encoding ?? Encoding.UTF8).GetString(body.ToArray());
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
            // Runs once, before the class is first used, and makes these four calls in this order.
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
