using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using app;
using Newtonsoft.Json.Linq;
using Xunit;
using static tests.DalmetiaControlsTests;

namespace tests
{
    /// <summary>
    /// The program started by its Main, once for a test class, in a working folder of its own
    /// (the settings files resolve against it); the tests act on its UI thread.
    /// </summary>
    public class LinkCollectionApp : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "linkcollect_" + Guid.NewGuid().ToString("N"));
        public FrmMain Main;
        public SubFormTaobaoLink Page;
        private readonly string m_OldDir = Environment.CurrentDirectory;
        private readonly Thread m_Thread;

        /// <summary>
        /// Mono's WinForms context posts continuations (await, Post) to one control, made on the
        /// thread that first used the context, maybe an earlier test's, ended since.
        /// </summary>
        private static readonly FieldInfo InvokeControl = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static);
        private static readonly object FoundControl = InvokeControl?.GetValue(null);

        public LinkCollectionApp()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Path.Combine(Folder, "html5", "Order"));
            File.Copy(Path.Combine(bin, CSSParser.CONF_FILE), Path.Combine(Folder, CSSParser.CONF_FILE));
            // The task settings, shipped beside the program: the business page's Load makes its link spider from them.
            File.Copy(Path.Combine(bin, "conf_TaobaoLink.json"), Path.Combine(Folder, "conf_TaobaoLink.json"));
            File.Copy(Path.Combine(bin, "html5", "Order", "demoerrors_none.html"), Path.Combine(Folder, "html5", "Order", "demoerrors_none.html"));
            Environment.CurrentDirectory = Folder;
            var ready = new ManualResetEvent(false);
            m_Thread = StartMain(main =>
            {
                Main = main;
                Page = (SubFormTaobaoLink)main.Controls.Find("SubFormTaobaoLink", true)[0];
                ready.Set();
            }, null);
            Assert.True(ready.WaitOne(TimeSpan.FromMinutes(2)), "the main window did not show");
            // The store (gridconf.db beside the program) outlives a run, and the main window's pump
            // keeps every collected link there: start from none kept.
            alvonor.SQLiteHelper.ExecuteNonQuery("DELETE FROM TaobaoLinkModel", System.Data.CommandType.Text);
        }

        /// <summary>
        /// Runs the program's Main on an STA thread of its own; once the main window shows, runs
        /// shown on its thread, where continuations go while it runs, as when the program runs
        /// alone. failed gets what Main throws. Returns the thread, which ends with the program.
        /// </summary>
        public static Thread StartMain(Action<FrmMain> shown, Action<Exception> failed)
        {
            Control control = null;
            var thread = new Thread(() =>
            {
                // Mono raises Idle on every thread whose loop idles, an earlier program's too.
                Thread self = Thread.CurrentThread;
                EventHandler idle = null;
                idle = (s, e) =>
                {
                    FrmMain main = FrmMain.GetRef();
                    if (Thread.CurrentThread != self || main == null || !main.Visible)
                    {
                        return;
                    }
                    Application.Idle -= idle;
                    control = new Control();
                    control.CreateControl();
                    InvokeControl?.SetValue(null, control);
                    shown(main);
                };
                Application.Idle += idle;
                try
                {
                    typeof(FrmMain).Assembly.EntryPoint.Invoke(null, null);
                }
                catch (Exception ex)
                {
                    failed?.Invoke(ex);
                }
                finally
                {
                    // This thread's control goes with it: unless a later start has pointed the
                    // context at its own thread, it is left as it was found.
                    if (control != null && InvokeControl?.GetValue(null) == control)
                    {
                        InvokeControl.SetValue(null, FoundControl);
                    }
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return thread;
        }

        /// <summary>
        /// Runs the program's Main; once the main window shows, runs job on its thread, then closes
        /// the window. Fails on anything job or the program throws.
        /// </summary>
        public static void RunProgram(Action<FrmMain> job)
        {
            Exception error = null;
            Thread thread = StartMain(main =>
            {
                try
                {
                    job(main);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                main.Close();
            }, ex => error = error ?? ex);
            Assert.True(thread.Join(TimeSpan.FromMinutes(2)), "the main window did not close");
            Assert.Null(error);
        }

        public T Ui<T>(Func<T> func)
        {
            return (T)Main.Invoke(func);
        }

        public void Ui(Action action)
        {
            Main.Invoke(action);
        }

        public void Dispose()
        {
            Ui(() => Main.Close());
            m_Thread.Join(TimeSpan.FromMinutes(1));
            Environment.CurrentDirectory = m_OldDir;
            Directory.Delete(Folder, true);
        }
    }

    /// <summary>
    /// What the tests of the program started by LinkCollectionApp share: reading its fields,
    /// waiting on its UI thread, its message boxes, run log and buttons, and the registration
    /// server stand-in, stopped when the test ends.
    /// </summary>
    public abstract class AppTestBase : IDisposable
    {
        protected readonly LinkCollectionApp app;
        private readonly List<RegistrationServer.Server> m_Servers = new List<RegistrationServer.Server>();

        protected AppTestBase(LinkCollectionApp fixture)
        {
            app = fixture;
        }

        public virtual void Dispose()
        {
            m_Servers.ForEach(server => server.Stop());
        }

        protected void WaitFor(Func<bool> done, string what)
        {
            for (int i = 0; i < 300 && !app.Ui(done); i++)
            {
                Thread.Sleep(100);
            }
            Assert.True(app.Ui(done), what);
        }

        /// <summary>
        /// Waits for a shown form of type T (not one closed before, still ending its modal loop).
        /// </summary>
        protected T WaitForm<T>() where T : Form
        {
            T form = null;
            WaitFor(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)) != null, typeof(T).Name + " did not open");
            return form;
        }

        /// <summary>
        /// The business page's grid: this field of each row shown.
        /// </summary>
        protected string[] GridColumn(string field)
        {
            var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(app.Page, "gridView1");
            return app.Ui(() => Enumerable.Range(0, view.RowCount).Select(i => Convert.ToString(view.GetRowCellValue(i, field))).ToArray());
        }

        /// <summary>
        /// Writes the task settings, then 启动登记 → the keyword dialog's 开始任务, and waits for the run
        /// unless wait is false.
        /// </summary>
        protected void RunTask(JObject conf, bool wait = true)
        {
            File.WriteAllText(Path.Combine(app.Folder, "conf_TaobaoLink.json"), conf.ToString());
            var start = Field<DevExpress.XtraBars.BarButtonItem>(app.Page, "barBtnStartRegister");
            app.Page.BeginInvoke((Action)(() => start.PerformClick()));
            FrmImportKeywordInput dlg = WaitForm<FrmImportKeywordInput>();
            app.Ui(() => Field<Button>(dlg, "simpleButton1").PerformClick());
            if (wait)
            {
                WaitFor(() => !Field<TaobaoLinkSpider>(app.Page, "linkSpider").IsRunning, "the run did not end");
            }
        }

        /// <summary>
        /// Waits for a message box, closes it and returns its text.
        /// </summary>
        protected string WaitMessageBox()
        {
            Form box = null;
            WaitFor(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")) != null, "no message box");
            string text = Field<string>(box, "msgbox_text");
            // On the box's own thread: an export shows its box from a worker thread. The next
            // wait must not find this box again before its modal loop has ended.
            box.Invoke(new Action(box.Close));
            WaitFor(() => !Application.OpenForms.Cast<Form>().Contains(box), "the message box did not close");
            return text;
        }

        protected string RunLog()
        {
            return app.Ui(() => app.Main.Controls.Find("m_LogContainer", true)[0].Text);
        }

        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control inner in All(c))
                {
                    yield return inner;
                }
            }
        }

        /// <summary>
        /// Clicks main's (ribbon) button with this caption, on the caller's thread.
        /// </summary>
        public static void ClickRibbon(Control main, string caption)
        {
            All(main).OfType<Button>().First(b => b.Text == caption).PerformClick();
        }

        /// <summary>
        /// Clicks the main window's (ribbon) button with this caption.
        /// </summary>
        protected void ClickRibbon(string caption)
        {
            app.Ui(() => ClickRibbon(app.Main, caption));
        }

        /// <summary>
        /// A TCP port on this machine that nothing listens on.
        /// </summary>
        internal static int FreePort()
        {
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            int port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            return port;
        }

        /// <summary>
        /// Writes the server settings (settings, PORT standing for the port; by default only the
        /// server address) for a free port and makes the stand-in for it, started unless start is
        /// false (then nothing answers); the test's end stops it.
        /// </summary>
        protected RegistrationServer.Server Server(JObject settings = null, bool start = true)
        {
            int port = FreePort();
            JObject conf = settings ?? new JObject { [AppAction.SERVER_URL] = "http://127.0.0.1:PORT" };
            File.WriteAllText(Path.Combine(app.Folder, AppAction.CONF_FILE), conf.ToString().Replace("PORT", port.ToString()));
            var server = new RegistrationServer.Server(port);
            if (start)
            {
                server.Start();
                m_Servers.Add(server);
            }
            return server;
        }
    }
}
