/*
 * Holds the outcome of one HTTP request as a mutable property bag: raw body bytes, decoded HTML,
 * cookies as both a string and a CookieCollection, the header collection, status code and
 * description, the response URI and an HttpItem. No property validates or derives another, except
 * RedirectUrl, which reads the Location entry from the stored headers. The static constructor runs
 * ValManager.CloneRegistry and three setup calls once, before the type is first used.
 */
namespace ixnotia.Http
{
    using System.Net;

    public class HttpResult
    {
        private byte[] _resultByte;
        private string _html;
        private string _cookie;
        private WebHeaderCollection _header;
        private CookieCollection _cookieCollection;
        private string _statusDescription;
        private string _responseUri;
        /// <summary>
        /// Left unset, this holds 0, which matches no named HttpStatusCode member, so a default
        /// result is never mistaken for 200 OK.
        /// </summary>
        private HttpStatusCode _statusCode;
        private HttpItem _item;

        public string Cookie
        {
            get
            {
                return _cookie;
            }
            set
            {
                _cookie = value;
            }
        }

        public CookieCollection CookieCollection
        {
            get
            {
                return _cookieCollection;
            }
            set
            {
                _cookieCollection = value;
            }
        }

        public string Html
        {
            get
            {
                return _html;
            }
            set
            {
                _html = value;
            }
        }

        public byte[] ResultByte
        {
            get
            {
                return _resultByte;
            }
            set
            {
                _resultByte = value;
            }
        }

        public WebHeaderCollection Header
        {
            get
            {
                return _header;
            }
            set
            {
                _header = value;
            }
        }

        public string StatusDescription
        {
            get
            {
                return _statusDescription;
            }
            set
            {
                _statusDescription = value;
            }
        }

        public HttpStatusCode StatusCode
        {
            get
            {
                return _statusCode;
            }
            set
            {
                _statusCode = value;
            }
        }

        public string ResponseUri
        {
            get
            {
                return _responseUri;
            }
            set
            {
                _responseUri = value;
            }
        }

        /// <summary>
        /// Computed on every read rather than stored. It is null when Header was never set or has
        /// no Location entry; otherwise it is the raw header value, which may be relative and is
        /// not resolved against ResponseUri.
        /// </summary>
        public string RedirectUrl => _header?.Get("Location");

        /// <summary>
        /// Holds whatever HttpItem the caller assigns; nothing in this class sets or reads it.
        /// </summary>
        public HttpItem item
        {
            get
            {
                return _item;
            }
            set
            {
                _item = value;
            }
        }

        static HttpResult()
        {
            global::ixnotia.Managers.ValManager.CloneRegistry();
            SetEvent();
            ReflectEvent();
            ResetEvent();
        }

        internal static bool InitEvent()
        {
            return true;
        }
        internal static HttpResult VisitEvent()
        {
            return null;
        }
        internal static object MoveEvent(int column_info)
        {
            return null;
        }
        internal static void SetEvent()
        {
        }
        internal static void ReflectEvent()
        {
        }
        internal static void ResetEvent()
        {
        }
    }
}
