// A stand-in for the registration server, not that server's code: nothing names the real one and it
// cannot be had here. It listens on 127.0.0.1 at the port it is given, keeps the registrations
// uploaded to it (for as long as it runs), answers the fetch requests from what it keeps, answers a
// gateway action with a result made from the request, answers a pay query unpaid (paid only for
// what a test's own SetPaid call names), and refuses every other licence, login, activation and
// payment request.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RegistrationServer
{
    public class Server
    {
        public const string UPLOAD_PATH = "v2/taobaolink/upload";
        public const string FETCH_PATH = "v2/taobaolink/fetch";
        public const string FETCH_TITLE_PATH = "v2/taobaolink/fetchtitle";
        public const string ACTION_PATH = "v2/action/";
        public const string PAY_QUERY_PATH = "v2/pay/query";

        /// <summary>
        /// A request whose path (gateway actions included) names one of these is refused: licence,
        /// login, activation and payment are never granted here.
        /// </summary>
        public static readonly string[] RefusedWords = { "license", "licence", "login", "auth", "activat", "pay" };

        private readonly HttpListener m_Listener = new HttpListener();

        /// <summary>
        /// The registrations kept, by detail link, in upload order.
        /// </summary>
        private readonly Dictionary<string, JObject> m_Links = new Dictionary<string, JObject>();
        private readonly List<string> m_Order = new List<string>();

        /// <summary>
        /// The soft ids a test's own call marked paid; every other one is unpaid.
        /// </summary>
        private readonly HashSet<int> m_Paid = new HashSet<int>();

        public Server(int port)
        {
            m_Listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
        }

        public void Start()
        {
            m_Listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            m_Listener.Close();
        }

        public void SetPaid(int softId)
        {
            lock (m_Paid)
            {
                m_Paid.Add(softId);
            }
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = m_Listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                int status = 200;
                string path = ctx.Request.Url.AbsolutePath.Trim('/');
                string answer, type = "application/json";
                try
                {
                    string body;
                    using (StreamReader reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    {
                        body = reader.ReadToEnd();
                    }
                    answer = Answer(ctx.Request.HttpMethod, path, body, ref status, ref type);
                }
                catch (Exception ex)
                {
                    status = 400;
                    answer = Error(status, ex.Message);
                }
                Console.WriteLine("{0} {1} /{2} -> {3}", DateTime.Now.ToString("HH:mm:ss"), ctx.Request.HttpMethod, path, status);
                byte[] data = Encoding.UTF8.GetBytes(answer);
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = type + "; charset=utf-8";
                ctx.Response.ContentLength64 = data.Length;
                ctx.Response.OutputStream.Write(data, 0, data.Length);
                ctx.Response.Close();
            }
        }

        private string Answer(string method, string path, string body, ref int status, ref string type)
        {
            string lower = path.ToLowerInvariant();
            if (lower == PAY_QUERY_PATH && method == "POST")
            {
                // 支付查询: {"nSoftId": N} is answered with whether N is paid.
                int softId = (int)JObject.Parse(body)["nSoftId"];
                lock (m_Paid)
                {
                    return new JObject { ["code"] = 0, ["nSoftId"] = softId, ["paid"] = m_Paid.Contains(softId) }.ToString(Formatting.None);
                }
            }
            if (RefusedWords.Any(w => lower.Contains(w)))
            {
                status = 403;
                return Error(status, "refused: this stand-in grants no licence, login, activation or payment (/" + path + ")");
            }
            lock (m_Links)
            {
                if (lower == UPLOAD_PATH && method == "POST")
                {
                    // 上传登记: a JSON object, detail link → link; each link is kept (a later upload
                    // of the same link replaces it) and named back as accepted.
                    JArray accepted = new JArray();
                    foreach (JProperty link in JObject.Parse(body).Properties())
                    {
                        if (link.Name.Length == 0 || !(link.Value is JObject))
                        {
                            continue;
                        }
                        if (!m_Links.ContainsKey(link.Name))
                        {
                            m_Order.Add(link.Name);
                        }
                        m_Links[link.Name] = (JObject)link.Value;
                        accepted.Add(link.Name);
                    }
                    return new JObject { ["code"] = 0, ["accepted"] = accepted, ["kept"] = m_Links.Count }.ToString(Formatting.None);
                }
                if (lower == FETCH_PATH || lower == FETCH_TITLE_PATH)
                {
                    // 图片链接: <image2><url id= href=>image</url>…</image2>; 标题: <longdesc id= href=>title</longdesc>…
                    bool title = lower == FETCH_TITLE_PATH;
                    string field = title ? "sTitle" : "sHeadImg";
                    StringBuilder xml = new StringBuilder(title ? "" : "<image2>");
                    foreach (string url in m_Order)
                    {
                        string value = (string)m_Links[url][field];
                        if (!string.IsNullOrEmpty(value))
                        {
                            xml.AppendFormat("<{0} id=\"{1}\" href=\"{2}\">{3}</{0}>", title ? "longdesc" : "url",
                                SecurityElement.Escape((string)m_Links[url]["sProductId"] ?? ""), SecurityElement.Escape(url), SecurityElement.Escape(value));
                        }
                    }
                    type = "text/xml";
                    return xml.Append(title ? "" : "</image2>").ToString();
                }
            }
            if (lower.StartsWith(ACTION_PATH) && method == "POST")
            {
                // 网关动作: the action's name and what was sent with it.
                return new JObject { ["msgId"] = Uri.UnescapeDataString(path.Substring(ACTION_PATH.Length)), ["param"] = JToken.Parse(body == "" ? "{}" : body) }.ToString(Formatting.None);
            }
            status = 404;
            return Error(status, "no such request: " + method + " /" + path);
        }

        private static string Error(int status, string message)
        {
            return new JObject { ["code"] = status, ["msg"] = message }.ToString(Formatting.None);
        }

        /// <summary>
        /// RegistrationServer.exe PORT: serves until the process ends.
        /// </summary>
        public static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.WriteLine("usage: RegistrationServer.exe PORT");
                return 1;
            }
            new Server(port).Start();
            Console.WriteLine("registration server stand-in on http://127.0.0.1:{0}/", port);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
