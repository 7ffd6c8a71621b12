// A stand-in for the maker's bstcef library (its wrapper around CefSharp), not the maker's code:
// only the members the project calls, over the CefSharp stand-in in stubs/CefSharp. No Chromium
// runs; the control holds the text of the page it is given.
using System;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;

namespace bstcef
{
    /// <summary>
    /// The capture settings a browser applies to the requests it makes.
    /// </summary>
    public class KeywordCapRequestHandler : IDisposable
    {
        public string _ImporterEvent;
        public bool m_ExporterEvent;
        public bool _ConstructorEvent;

        public void Dispose()
        {
        }
    }

    public class EngineControl : Control
    {
        private ChromiumWebBrowser browser;

        public bool IsBrowserInitialized
        {
            get { return browser != null; }
        }

        /// <summary>
        /// The browser createBrowser made, or null before.
        /// </summary>
        public ChromiumWebBrowser Browser
        {
            get { return browser; }
        }

        public KeywordCapRequestHandler RequestHandler { get; set; }

        public bool ShowInITaskbar { get; set; }

        public void createBrowser()
        {
            if (browser != null)
            {
                return;
            }
            browser = new ChromiumWebBrowser();
            browser.Dock = DockStyle.Fill;
            Controls.Add(browser);
        }

        /// <summary>
        /// Loads the page at url (http on this machine, or a file) and keeps its text.
        /// </summary>
        public void Load(string url)
        {
            createBrowser();
            browser.Load(url);
        }

        public Task<string> GetSourceAsync()
        {
            return IsBrowserInitialized ? browser.GetSourceAsync() : Task.FromResult("");
        }

        /// <summary>
        /// Shows data as the page answered for request, decoded with the response's charset.
        /// </summary>
        public void SetResponseToCef(string mime, IRequest request, IResponse response, byte[] data)
        {
            createBrowser();
            Encoding encoding = Encoding.UTF8;
            if (response != null && !string.IsNullOrEmpty(response.Charset))
            {
                encoding = Encoding.GetEncoding(response.Charset);
            }
            browser.LoadText(request == null ? "" : request.Url, data == null ? "" : encoding.GetString(data));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && browser != null)
            {
                browser.Dispose();
                browser = null;
            }
            base.Dispose(disposing);
        }
    }
}
