using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using ixnotia.Http;
using Newtonsoft.Json.Linq;
using Xunit;

namespace tests
{
    /// <summary>
    /// Each test gets a fresh instance, so every test owns its own listener on its own port.
    /// </summary>
    public class HttpTests : IDisposable
    {
        private readonly HttpListener m_Listener = new HttpListener();
        private readonly string m_Base;

        public HttpTests()
        {
            // Binding to port 0 lets the OS choose a free port; the probe is stopped so
            // HttpListener can take that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            m_Base = "http://127.0.0.1:" + port;
            // HttpListener prefixes must end with a slash.
            m_Listener.Prefixes.Add(m_Base + "/");
            m_Listener.Start();
            // Serve runs on the thread pool so the constructor returns while requests are
            // answered.
            Task.Run(() => Serve());
        }

        // Answers "<method> <X-Token> <Cookie> <body>" and sets a cookie.
        private void Serve()
        {
            while (m_Listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = m_Listener.GetContext();
                }
                catch (Exception)
                {
                    // GetContext throws once Dispose closes the listener; returning ends the
                    // serving loop.
                    return;
                }
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                // Missing headers and an empty body become empty fields, so every space separator
                // still appears.
                byte[] answer = Encoding.UTF8.GetBytes(context.Request.HttpMethod + " " + context.Request.Headers["X-Token"] + " " + context.Request.Headers["Cookie"] + " " + body);
                context.Response.ContentType = "text/plain; charset=utf-8";
                context.Response.AppendHeader("Set-Cookie", "back=1");
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            // Closing the listener also unblocks the pending GetContext in Serve.
            m_Listener.Close();
        }

        [Fact]
        public void DoCommReq_GetsWithHeaderAndCookie()
        {
            HttpItem item = new HttpItem { Cookie = "sid=42" };
            item.Header.Add("X-Token", "abc");
            HttpResult result = RequestEx.DoCommReq(m_Base + "/item", item);

            Assert.Equal(HttpStatusCode.OK, result.StatusCode);
            // The trailing space is the separator before the empty GET body.
            Assert.Equal("GET abc sid=42 ", result.Html);
            Assert.Contains("back=1", result.Cookie);
            Assert.Equal(m_Base + "/item", result.ResponseUri);
            Assert.True(UrlEx.UrlExist(m_Base + "/item"));
        }

        [Fact]
        public void Post_SendsBodyThatIsEchoed()
        {
            HttpResult result = RequestEx.Post(m_Base + "/echo", "name=商品 link");

            Assert.Equal(HttpStatusCode.OK, result.StatusCode);
            // No X-Token or Cookie is sent, so three spaces come before the body.
            Assert.Equal("POST   name=商品 link", result.Html);
            Assert.Equal("POST   a=1", RequestEx.DoFastPostRequest(m_Base, "/echo", "a=1").Html);
        }

        [Fact]
        public void UrlEx_EncodesAndDecodesParams()
        {
            NameValueCollection col = new NameValueCollection { { "q", "商品 链接" }, { "page", "2" } };
            string url = UrlEx.EncodeUrlParams("https://s.example.com/search", col);

            Assert.DoesNotContain(" ", url);
            NameValueCollection back = UrlEx.DecodeUrlParams(url);
            Assert.Equal("商品 链接", back["q"]);
            Assert.Equal("2", back["page"]);
            JArray pairs = QueryHelper.BuildQueryJArrayOfCS(url);
            Assert.Equal(url, UrlEx.EncodeUrlParams("https://s.example.com/search", pairs));
            Assert.Equal("商品 链接", (string)UrlEx.DecodeUrlParams2(url)["q"]);
            Assert.Equal("商品 链接", UrlEx.DecodeOneParam(UrlEx.EncodeOneParam("商品 链接")));
        }

        [Fact]
        public void UrlEx_SplitsUrl()
        {
            string url = "https://item.shop.example.com:8443/a/b/pic%20one.jpg?id=1";

            Assert.Equal("item.shop.example.com", UrlEx.GetHostName(url));
            Assert.Equal("example.com", UrlEx.GetDomain(url));
            Assert.Equal("https://item.shop.example.com:8443", UrlEx.GetBaseUrl(url));
            Assert.Equal("pic one.jpg", UrlEx.GetUrlFileName(url));
            Assert.Equal("https://img.example.com/x.jpg", UrlEx.Formatted("//img.example.com/x.jpg"));
            Assert.Equal("http://img.example.com/x.jpg", UrlEx.AutoScheme("img.example.com/x.jpg", true));
        }
    }
}
