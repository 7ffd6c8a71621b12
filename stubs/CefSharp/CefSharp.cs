// A stand-in for CefSharp, not the vendor's code: no Chromium is embedded. The browser control
// fetches the text of the page it is given (http, or a file) off the UI thread and keeps it with
// its history, so the project's own code can run on the page text; it draws the text instead of
// rendering it.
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
        private Task<string> page = Task.FromResult("");

        public ChromiumWebBrowser(string address = "")
        {
            browser = new Browser(this);
            // Like a browser, it takes the keyboard when clicked.
            SetStyle(ControlStyles.Selectable, true);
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
        /// Starts fetching the page at url (http(s), file:// or a plain path) and returns, as a
        /// browser does; the text shows when it has come, and GetSourceAsync gives it.
        /// </summary>
        public void Load(string url)
        {
            history.Add(url);
            Open(url);
        }

        /// <summary>
        /// Shows a page whose content was supplied by the caller instead of fetched.
        /// </summary>
        public void LoadText(string url, string text)
        {
            history.Add(url);
            page = Task.FromResult(text ?? "");
            Show(url, text);
        }

        /// <summary>
        /// The text of the page being shown, once it has come; a page that failed to load
        /// gives its error.
        /// </summary>
        public Task<string> GetSourceAsync()
        {
            return page;
        }

        internal void GoBack()
        {
            if (!CanGoBack)
            {
                return;
            }
            history.RemoveAt(history.Count - 1);
            Open(history[history.Count - 1]);
        }

        private void Open(string url)
        {
            Address = url;
            Task<string> fetch = Task.Run(() => Fetch(url));
            page = fetch;
            fetch.ContinueWith(t =>
            {
                Action show = () => { if (page == fetch) Show(url, t.Result); };
                if (IsHandleCreated) BeginInvoke(show); else show();
            }, TaskContinuationOptions.OnlyOnRanToCompletion);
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

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            base.OnMouseDown(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, source, Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak);
        }
    }
}
