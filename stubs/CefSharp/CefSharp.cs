// A stand-in for CefSharp, not the vendor's code: no Chromium is embedded. The browser control
// fetches the text of the page it is given (http, or a file) and keeps it with its history, so the
// project's own code can run on the page text; it draws the text instead of rendering it.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CefSharp
{
    public interface IRequest
    {
        string Url { get; }
        string Method { get; }
    }

    public interface IResponse
    {
        int StatusCode { get; set; }
        string MimeType { get; set; }
        string Charset { get; set; }
        NameValueCollection Headers { get; set; }
    }

    public class Request : IRequest
    {
        public Request(string url, string method = "GET")
        {
            Url = url;
            Method = method;
        }

        public string Url { get; private set; }
        public string Method { get; private set; }
    }

    public class Response : IResponse
    {
        public int StatusCode { get; set; } = 200;
        public string MimeType { get; set; } = "text/html";
        public string Charset { get; set; } = "UTF-8";
        public NameValueCollection Headers { get; set; } = new NameValueCollection();
    }

    /// <summary>
    /// The page history of one browser.
    /// </summary>
    public class Browser
    {
        private readonly WinForms.ChromiumWebBrowser owner;

        internal Browser(WinForms.ChromiumWebBrowser owner)
        {
            this.owner = owner;
        }

        public void GoBack()
        {
            owner.GoBack();
        }
    }
}

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control
    {
        private readonly List<string> history = new List<string>();
        private readonly Browser browser;
        private string source = "";

        public ChromiumWebBrowser(string address = "")
        {
            browser = new Browser(this);
            if (!string.IsNullOrEmpty(address))
            {
                Load(address);
            }
        }

        public string Address { get; private set; }

        public bool CanGoBack
        {
            get { return history.Count > 1; }
        }

        public Browser GetBrowser()
        {
            return browser;
        }

        /// <summary>
        /// Fetches the page at url (http(s), file:// or a plain path) and keeps its text.
        /// </summary>
        public void Load(string url)
        {
            history.Add(url);
            Show(url, Fetch(url));
        }

        /// <summary>
        /// Shows a page whose content was supplied by the caller instead of fetched.
        /// </summary>
        public void LoadText(string url, string text)
        {
            history.Add(url);
            Show(url, text);
        }

        public Task<string> GetSourceAsync()
        {
            return Task.FromResult(source);
        }

        internal void GoBack()
        {
            if (!CanGoBack)
            {
                return;
            }
            history.RemoveAt(history.Count - 1);
            string url = history[history.Count - 1];
            Show(url, Fetch(url));
        }

        private void Show(string url, string text)
        {
            Address = url;
            source = text ?? "";
            Text = source;
            Invalidate();
        }

        private static string Fetch(string url)
        {
            Uri uri;
            if (Uri.TryCreate(url, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                using (var client = new WebClient { Encoding = Encoding.UTF8 })
                {
                    return client.DownloadString(uri);
                }
            }
            string path = uri != null && uri.IsFile ? uri.LocalPath : url;
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, source, Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak);
        }
    }
}
