using System.Collections.Generic;
using System.IO;
using CefSharp;

namespace DataCollect.Helper
{
    /// <summary>
    /// A response prepared for the browser: the request it answers, its head and its body.
    /// </summary>
    public class ResourceResp
    {
        public ResourceResp(IRequest request, IResponse response, byte[] data)
        {
            _Request = request;
            _Response = response;
            _ResponseData = data;
        }

        public IRequest _Request { get; private set; }
        public IResponse _Response { get; private set; }
        public byte[] _ResponseData { get; private set; }
    }

    public class SimpleRespHandler
    {
        /// <summary>
        /// The local file at url as a response of the given type, or null when there is no such file.
        /// </summary>
        public static ResourceResp getResourceResponse(string mime, string url)
        {
            if (!File.Exists(url))
            {
                return null;
            }
            IResponse response = ChromiumWebBrowserExtension.CreateResponse(200, mime, "UTF-8", new Dictionary<string, string>());
            return new ResourceResp(new Request(url), response, File.ReadAllBytes(url));
        }
    }

    public static class ChromiumWebBrowserExtension
    {
        public static IResponse CreateResponse(int statusCode, string mime, string charset, Dictionary<string, string> headers)
        {
            IResponse response = new Response();
            response.StatusCode = statusCode;
            response.MimeType = mime;
            response.Charset = charset;
            foreach (var pair in headers)
            {
                response.Headers[pair.Key] = pair.Value;
            }
            return response;
        }
    }

    public class NCefSharpDefaultValue
    {
        private static readonly NCefSharpDefaultValue m_Instance = new NCefSharpDefaultValue();

        public static NCefSharpDefaultValue Instance()
        {
            return m_Instance;
        }

        /// <summary>
        /// The status of a response whose resource is no longer there (410 Gone).
        /// </summary>
        public int NCefSharp_ResExpired_Flag = 410;
    }

    /// <summary>
    /// Named only by a using alias in NuLibs.cs.
    /// </summary>
    public class DictItemStore
    {
    }

    /// <summary>
    /// Named only by a using alias in NuLibs.cs.
    /// </summary>
    public class HttpHelper<T>
    {
    }
}
