using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DataCollect.Models;
using DevExpress.XtraBars;
using ixnotia.Util;
using Xunit;
using static tests.AppTestBase;
using static tests.DalmetiaControlsTests;
using static tests.LinkCollectionApp;

namespace tests
{
    /// <summary>
    /// The main window's own jobs, through the program as Main starts it. Main points
    /// SQLiteHelper.ConnectStr at the program's database, so this runs in that collection.
    /// </summary>
    [Collection("SQLiteHelper.ConnectStr")]
    public class AppMainWindowTests
    {
        /// <summary>
        /// Hands the window a message whose lParam holds value, as user32 SendMessage does for the
        /// senders in 004 (it does not deliver under Mono).
        /// </summary>
        private static void Deliver<T>(app.FrmMain main, int msg, T value)
        {
            // Marshals value into unmanaged memory and passes its address as lParam. The memory is
            // freed once WndProc returns, so it must be read during the call.
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(T)));
            try
            {
                Marshal.StructureToPtr(value, ptr, false);
                Message m = Message.Create(StatusMsgHelper.WndHandle, msg, IntPtr.Zero, ptr);
                Call(main, typeof(app.FrmMain), "WndProc", m);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }

        /// <summary>
        /// Answers the next modal window titled title: puts text into its box, if it has one, and
        /// presses OK. Each window seen is added to seen.
        /// </summary>
        private static System.Windows.Forms.Timer Answer(string title, string text, List<string> seen = null)
        {
            // A Forms timer ticks on the UI thread while the modal runs its loop, polling every 50
            // ms; disposing the returned timer ends the wait if no window came.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Text == title);
                if (dialog == null)
                {
                    return;
                }
                // Stopped before answering, so only the first matching window is answered.
                timer.Stop();
                TextBox box = dialog.Controls.OfType<TextBox>().FirstOrDefault();
                if (box != null)
                {
                    box.Text = text;
                }
                seen?.Add(title);
                // Setting DialogResult closes the modal window and ends its ShowDialog.
                dialog.DialogResult = DialogResult.OK;
            };
            timer.Start();
            return timer;
        }

        private static T Find<T>(Control main, string name) where T : Control
        {
            // Searches child controls too and takes the first match; a missing name throws.
            return (T)main.Controls.Find(name, true)[0];
        }

        private static Color ColourOf(RichTextBox log, string line)
        {
            int at = log.Text.IndexOf(line);
            Assert.True(at >= 0, "not on the run log: " + line);
            // Selects the first occurrence of the line to read its colour.
            log.Select(at, line.Length);
            return log.SelectionColor;
        }

        private static TaobaoLinkModel Link(string productId, string seller)
        {
            return new TaobaoLinkModel { sProductId = productId, sTitle = "item " + productId, sShopName = seller, sDetailUrl = "http://127.0.0.1/item/" + productId };
        }

        /// <summary>
        /// Hands links to the business page as the link spider's LinksFetched does.
        /// </summary>
        private static app.SubFormTaobaoLink Fetched(app.FrmMain main, params TaobaoLinkModel[] links)
        {
            var page = Find<app.SubFormTaobaoLink>(main, "SubFormTaobaoLink");
            // Calls the page's private OnLinksFetched with the links as one list.
            Call(page, typeof(app.SubFormTaobaoLink), "OnLinksFetched", links.ToList());
            return page;
        }

        [Fact]
        public void LogLine_SentAsStatusMsgHelperSendsIt_ShowsOnRunLogInItsColour_FromAnyThread()
        {
            IntPtr handle = IntPtr.Zero;
            IntPtr target = IntPtr.Zero;
            Color sent = default, threaded = default;
            string bar = null;
            RunProgram(main =>
            {
                handle = main.Handle;
                target = StatusMsgHelper.WndHandle;
                Deliver(main, CustomMsgDefine.WM_LOG_MSG, new StatusMsg { LogMsg = "登记了三条链接", LogColor = ColorEx.RedStr });
                // Called off the UI thread; after Join, DoEvents runs the call it passed to the UI
                // thread before the log is read.
                var other = new Thread(() => main.AddStatusLog("后台线程的一行", Color.Green));
                other.Start();
                other.Join();
                Application.DoEvents();
                var log = Find<RichTextBox>(main, "m_LogContainer");
                sent = ColourOf(log, "登记了三条链接");
                threaded = ColourOf(log, "后台线程的一行");
                bar = Find<StatusStrip>(main, "StatusBars").Items["logMsg"].Text;
            });
            // The window made itself the target of StatusMsgHelper.
            Assert.Equal(handle, target);
            Assert.Equal(Color.Red.ToArgb(), sent.ToArgb());
            Assert.Equal(Color.Green.ToArgb(), threaded.ToArgb());
            Assert.Equal("后台线程的一行", bar);
        }

        [Fact]
        public void BottomBar_AfterALongLine_StillShowsTheVersionTheLineAndTheVipState()
        {
            string[] shown = null;
            int inked = 0;
            RunProgram(main =>
            {
                main.AddStatusLog("登录未通过验证, 程序未授权: " + new string('x', 300));
                Application.DoEvents();
                var bar = Find<StatusStrip>(main, "StatusBars");
                // Shown means laid out on the bar itself, not in overflow, and ending inside the
                // window's width.
                shown = new[] { "versionInfo", "logMsg", "diskInfo" }.Where(name => bar.Items[name].Placement == ToolStripItemPlacement.Main
                    && bar.Items[name].Bounds.Right <= main.ClientSize.Width).ToArray();
                // The line is drawn inside its label, cut to it (the items are drawn on no background).
                Bitmap shot = Paint(bar);
                Rectangle log = Rectangle.Intersect(bar.Items["logMsg"].Bounds, new Rectangle(Point.Empty, shot.Size));
                // Counts non-transparent pixels along one row through the middle of the label.
                inked = Pixels(shot, new Rectangle(log.Left, log.Top + log.Height / 2, log.Width, 1), c => c.A > 0);
            });
            Assert.Equal(new[] { "versionInfo", "logMsg", "diskInfo" }, shown);
            Assert.True(inked > 0, "the line is not drawn in its label");
        }

        [Fact]
        public void WndProc_RoutesRunLogSoundAndServiceMessages()
        {
            Color runLog = default, sound = default;
            string text = null;
            var boxes = new List<string>();
            RunProgram(main =>
            {
                Deliver(main, ixnotia.Macros.WM_RUN_LOG, new StatusMsg { LogMsg = "第2页完成", LogColor = ColorEx.GreenStr });
                Deliver(main, CustomMsgDefine.WM_PLAY_POPUP_SOUND, new SLParam { MsgId = CustomMsgDefine.WM_PLAY_POPUP_SOUND, JsnStr = "{\"msgId\":\"no-such-popup.wav\"}" });
                // Opening the link may fail here without a browser: the run log says so, no message box.
                using (Answer("", null, boxes))
                {
                    Deliver(main, CustomMsgDefine.WM_OPEN_SERVICE_QQ, new SLParam { MsgId = CustomMsgDefine.WM_OPEN_SERVICE_QQ, JsnStr = "{}" });
                }
                var log = Find<RichTextBox>(main, "m_LogContainer");
                runLog = ColourOf(log, "第2页完成");
                sound = ColourOf(log, "提示音文件不存在: no-such-popup.wav");
                text = log.Text;
            });
            Assert.Equal(Color.Green.ToArgb(), runLog.ToArgb());
            Assert.Equal(Color.Red.ToArgb(), sound.ToArgb());
            Assert.Contains("打开客服链接: http://www.vendor.example", text);
            Assert.Empty(boxes);
        }

        [Fact]
        public void SellerCommands_ManageTheFilterList_RefuseAnEmptyName_AndKeepItForTheNextStart()
        {
            // The seller list file is saved and restored, so this test starts with no sellers and
            // leaves the file as it found it.
            string file = Path.GetFullPath(app.SubFormTaobaoLink.PageConfFile);
            string kept = File.Exists(file) ? File.ReadAllText(file) : null;
            File.Delete(file);
            var seen = new List<string>();
            var rows = new List<int>();
            var menus = new List<string>();
            string log = null;
            int caption = 0;
            try
            {
                RunProgram(main =>
                {
                    var page = Fetched(main, Link("s1", "shopA"), Link("s2", "shopA"), Link("s3", "shopB"));
                    var grid = Find<DevExpress.XtraGrid.GridControl>(page, "gridControl1");
                    var menu = (PopupMenu)Find<DevExpress.XtraEditors.DropDownButton>(page, "btnSellerFilter").DropDownControl;
                    Action<string> choose = caption => menu.ItemLinks.Cast<BarItemLink>().First(l => l.Item.Caption == caption).Item.PerformClick();
                    Action shown = () => rows.Add(((IList)grid.DataSource).Count);
                    Action listed = () => menus.Add(string.Join(",", menu.ItemLinks.Cast<BarItemLink>().Select(l => l.Item.Caption)));

                    using (Answer("添加店铺", "shopA", seen)) ClickRibbon(main, "添加店铺");
                    // A blank name is refused with a 提示 box, which the second timer answers.
                    using (Answer("添加店铺", "  ", seen))
                    using (Answer("提示", null, seen)) ClickRibbon(main, "添加店铺");
                    listed();
                    choose("shopA");
                    shown();
                    Bitmap filter = Paint(Find<DevExpress.XtraEditors.DropDownButton>(page, "btnSellerFilter"));
                    // Dark pixels inside a 4-pixel margin show a caption on the filter button.
                    caption = Pixels(filter, Rectangle.Inflate(new Rectangle(Point.Empty, filter.Size), -4, -4), Dark);
                    using (Answer("插入店铺", "shopB", seen)) ClickRibbon(main, "插入店铺");
                    listed();
                    ClickRibbon(main, "禁用店铺");
                    shown();
                    choose("全部");
                    shown();
                    choose("shopA (已禁用)");
                    ClickRibbon(main, "启用店铺");
                    ClickRibbon(main, "测试店铺");
                    shown();
                    ClickRibbon(main, "删除店铺");
                    listed();
                    log = Find<RichTextBox>(main, "m_LogContainer").Text;
                });
                Assert.Equal(new[] { "添加店铺", "添加店铺", "提示", "插入店铺" }, seen);
                Assert.Equal(new[] { "全部,shopA", "全部,shopB,shopA", "全部,shopB" }, menus);
                // shopA's two links; none while it is disabled; then only shopB's; shopA's again.
                Assert.Equal(new[] { 2, 0, 1, 2 }, rows);
                Assert.True(caption > 0, "the filter shows the chosen seller");
                Assert.Contains("测试店铺 shopA: 2 条链接", log);
                Assert.Contains("已删除店铺: shopA", log);
                Assert.Equal("shopB", (string)Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(file))["sellers"][0]["Name"]);
            }
            finally
            {
                if (kept == null) File.Delete(file); else File.WriteAllText(file, kept);
            }
        }

        [Fact]
        public void Close_StopsTheCollection_SavesTheLinksStillQueued_AndReleasesTheBusinessPage()
        {
            // Fresh ids, so rows left by other runs are not counted.
            string[] ids = { Guid.NewGuid().ToString("N"), Guid.NewGuid().ToString("N") };
            app.SubFormTaobaoLink page = null;
            RunProgram(main =>
            {
                page = Fetched(main, Link(ids[0], "shopA"));
                // A collection is running when the window closes.
                app.ExecuteLinkSpider.Instance().Reset();
                // Pushed by the spider just before the window closes; the pump has not run since.
                app.LinkCollectQueue.PushDataList(ids.Select(id => Link(id, "shopA")).ToList());
            });
            // Read after RunProgram returns, when the window has closed.
            int saved = app.TaobaoLinkBLL.Instance.GetCount("sProductId IN (@a, @b)",
                new[] { new SQLiteParameter("@a", ids[0]), new SQLiteParameter("@b", ids[1]) });
            Assert.True(app.ExecuteLinkSpider.Instance().IsStopped);
            Assert.Equal(2, saved);
            // Closing emptied the queue into the database.
            Assert.False(app.LinkCollectQueue.PopData(out TaobaoLinkModel left));
            var links = Field<List<TaobaoLinkModel>>(page, "linkModels");
            Assert.Empty(links);
        }
    }
}
