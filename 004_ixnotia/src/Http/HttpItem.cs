namespace ixnotia.Http
{
    using System.Net;
    using System.Text;

    /// <summary>
    /// Describes one request for RequestEx.DoCommReq: method, body, headers, cookies and how the
    /// result is read.
    /// </summary>
    public class HttpItem
    {
        public string URL { get; set; }
        public string Method { get; set; } = "GET";
        public int Timeout { get; set; } = 100000;
        public int ReadWriteTimeout { get; set; } = 30000;
        public string Accept { get; set; } = "text/html, application/xhtml+xml, */*";
        public string ContentType { get; set; } = "text/html";
        public string UserAgent { get; set; }
        public string Referer { get; set; }
        public Encoding Encoding { get; set; }
        public Encoding PostEncoding { get; set; }
        public PostDataType PostDataType { get; set; } = PostDataType.String;
        public string Postdata { get; set; }
        public byte[] PostdataByte { get; set; }
        public string Cookie { get; set; }
        public CookieCollection CookieCollection { get; set; }
        public ResultCookieType ResultCookieType { get; set; } = ResultCookieType.String;
        public ResultType ResultType { get; set; } = ResultType.String;
        /// <summary>
        /// Each item gets its own header collection, so headers added to one item never reach
        /// another.
        /// </summary>
        public HeaderCollection Header { get; set; } = new HeaderCollection();
        public bool Allowautoredirect { get; set; }
        public int MaximumAutomaticRedirections { get; set; } = 50;
        public bool KeepAlive { get; set; } = true;
    }
}
