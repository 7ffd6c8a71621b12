using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using app;
using DataCollect.Models;
using DevExpress.XtraBars;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Newtonsoft.Json.Linq;
using Xunit;
using static tests.DalmetiaControlsTests;

namespace tests
{
    /// <summary>
    /// The exports, 加载数据 and 导出设置 through the program as Main starts it (LinkCollectionApp's
    /// working folder; the files go to its data/), each test on a store holding only its links.
    /// </summary>
    [Collection("SQLiteHelper.ConnectStr")]
    public class AppExportTests : AppTestBase, IClassFixture<LinkCollectionApp>
    {
        public AppExportTests(LinkCollectionApp fixture) : base(fixture)
        {
            // The definition file is copied into the app folder once and kept. WithoutLinksEntry
            // edits that copy and restores it.
            string conf = Path.Combine(app.Folder, ExportConf);
            if (!File.Exists(conf))
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ExportConf), conf);
            }
            // The store is cleared at both ends, so each test sees only the links it saves,
            // whatever ran before.
            Clear();
        }

        private const string ExportConf = global::app.Api.Installer.ExportUtil.CONF_FILE;

        public override void Dispose()
        {
            base.Dispose();
            Clear();
        }

        private static void Clear()
        {
            alvonor.SQLiteHelper.ExecuteNonQuery("DELETE FROM TaobaoLinkModel", System.Data.CommandType.Text);
        }

        private static int Results(string log)
        {
            // Result lines are counted, not searched for, so a result left in the log by an
            // earlier export is not taken for this one.
            return log.Split('\n').Count(l => l.Contains("导出结果："));
        }

        /// <summary>
        /// Keeps links as the link spider fills them: the shop and the title (the detail link's id).
        /// </summary>
        private static void Save(params string[] shopTitle)
        {
            // Each argument is "shop|title". The title also becomes the id in the detail link.
            TaobaoLinkBLL.Instance.SaveLinks(shopTitle.Select(o => o.Split('|'))
                .Select(o => new TaobaoLinkModel { sShopName = o[0], sTitle = o[1], sDetailUrl = "https://export.example/item.htm?id=" + o[1] }).ToList());
        }

        /// <summary>
        /// Runs click and waits until the export has logged its result and given the Mach.Export
        /// key back; returns that result line.
        /// </summary>
        private string Export(Action click)
        {
            int before = Results(RunLog());
            // The click runs on the UI thread while the export goes on in the background, so its
            // result has to be waited for.
            app.Ui(click);
            return Exported(before);
        }

        private string Exported(int before)
        {
            WaitFor(() => Results(RunLog()) > before, "the export did not end");
            var sole = new bstlib.AppSole();
            // Polls at most 100 times at 50 ms, 5 s in all.
            for (int i = 0; i < 100 && sole.EnterEdit(Mach.Export); i++)
            {
                Thread.Sleep(50);
            }
            sole.LeaveEdit(Mach.Export);
            // The count has grown past before, so the last result line belongs to this export.
            return RunLog().Split('\n').Last(l => l.Contains("导出结果："));
        }

        private string DataFile(string name)
        {
            return Path.Combine(app.Folder, "data", name);
        }

        private static List<string[]> Sheet(string file)
        {
            using (FileStream stream = File.OpenRead(file))
            {
                ISheet sheet = new XSSFWorkbook(stream).GetSheetAt(0);
                // LastRowNum is zero-based, hence the +1. Row 0 is the header, and cells are read
                // as text.
                return Enumerable.Range(0, sheet.LastRowNum + 1).Select(r => sheet.GetRow(r).Cells.Select(c => c.ToString()).ToArray()).ToList();
            }
        }

        private PopupMenu GridMenu()
        {
            return Field<PopupMenu>(app.Page, "popupMenuGrid");
        }

        private void ClickGridItem(string caption)
        {
            GridMenu().ItemLinks.Cast<BarItemLink>().First(l => l.Item.Caption == caption).Item.PerformClick();
        }

        [Fact]
        public void ExportData_WritesTheKeptLinksToXlsx_AndToTxtWithTheFormatSetToTxt()
        {
            Save("shopA|A1", "shopB|B1", "shopA|A2");
            Assert.Contains("3条记录已写入", Export(() => ClickRibbon("导出数据")));
            List<string[]> rows = Sheet(DataFile("TaobaoLink_links.xlsx"));
            // Columns are found by header text, so the test does not depend on the column order in
            // the definition.
            int title = Array.IndexOf(rows[0], "拍卖标题");
            int seller = Array.IndexOf(rows[0], "卖家地址");
            Assert.Equal(new[] { "A1", "B1", "A2" }, rows.Skip(1).Select(r => r[title]));
            Assert.Equal(new[] { "shopA", "shopB", "shopA" }, rows.Skip(1).Select(r => r[seller]));

            string conf = Path.Combine(app.Folder, SubFormTaobaoLink.PageConfFile);
            // The page config selects txt. The finally puts "excel" back and removes the file, so
            // later tests export xlsx.
            File.WriteAllText(conf, "{\"sExportFormat\": \"txt\"}");
            try
            {
                AppUtil.LoadExportConf(new DataCollect.Helper.DictionaryScaffold(conf));
                Export(() => ClickRibbon("导出数据"));
            }
            finally
            {
                AppUtil.WriteExportFileFormat = "excel";
                File.Delete(conf);
            }
            string[][] lines = File.ReadAllLines(DataFile("TaobaoLink_links.txt")).Select(l => l.Split('\t')).ToArray();
            // The txt holds the same rows as the xlsx, tab-separated and with the header.
            Assert.Equal(rows.Count, lines.Length);
            Assert.Equal(rows[0], lines[0]);
            Assert.Equal(new[] { "A1", "B1", "A2" }, lines.Skip(1).Select(r => r[title]));
        }

        [Fact]
        public void GridMenu_ExportsSellersTheirAddressesAndTheirCounts()
        {
            Save("shopA|A1", "shopB|B1", "shopA|A2", "shopA|A3");
            Assert.Equal(new[] { "导出登记卖家列表", "导出登记拍卖链接卖家地址列表", "导出卖家拍卖链接登记数量汇总", "导出设置" },
                GridMenu().ItemLinks.Cast<BarItemLink>().Select(l => l.Item.Caption));

            Export(() => ClickGridItem("导出登记卖家列表"));
            Export(() => ClickGridItem("导出登记拍卖链接卖家地址列表"));
            Export(() => ClickGridItem("导出卖家拍卖链接登记数量汇总"));

            // Each seller is listed once.
            Assert.Equal(new[] { "卖家地址", "shopA", "shopB" }, Sheet(DataFile("TaobaoLink_sellers.xlsx")).Select(r => string.Join("|", r)));
            Assert.Equal(new[] { "卖家地址|详情链接" }.Concat(new[] { "shopA|A1", "shopA|A2", "shopA|A3", "shopB|B1" }.Select(o => o.Replace("|", "|https://export.example/item.htm?id="))),
                Sheet(DataFile("TaobaoLink_seller_addrs.xlsx")).Select(r => string.Join("|", r)));
            Assert.Equal(new[] { "卖家地址|登记数量", "shopA|3", "shopB|1" }, Sheet(DataFile("TaobaoLink_summary.xlsx")).Select(r => string.Join("|", r)));
        }

        [Fact]
        public void GenerateStatistics_LogsEachSellersLinks_AndExportsTheSummary()
        {
            Save("shopA|A1", "shopB|B1", "shopA|A2");
            var item = Field<BarButtonItem>(app.Main, "m_MethodContainer");
            // The 测试 button opens its menu on its rightmost 16 px, where its arrow is.
            var button = Field<DevExpress.XtraEditors.DropDownButton>(app.Main, "_TemplateContainer");
            // The button is painted to a bitmap on the UI thread. Dark pixels are looked for in a
            // strip from 14 px to 4 px inside the right edge, with 4 px left off at the top and
            // bottom.
            System.Drawing.Bitmap shot = app.Ui(() => Paint(button));
            Assert.True(Pixels(shot, new System.Drawing.Rectangle(shot.Width - 14, 4, 10, shot.Height - 8), Dark) > 0);
            // 2 records: three links from two sellers.
            Assert.Contains("2条记录已写入", Export(() => item.PerformClick()));

            string log = RunLog();
            Assert.Contains("產生統計數據: 2 个卖家", log);
            Assert.Contains("卖家地址: shopA, 登记数量: 2", log);
            Assert.Contains("卖家地址: shopB, 登记数量: 1", log);
            Assert.Equal("shopA|2", string.Join("|", Sheet(DataFile("TaobaoLink_summary.xlsx"))[1]));
        }

        [Fact]
        public void LoadData_ShowsTheLinksKeptBefore()
        {
            Save("shopA|A1", "shopB|B1");
            // Saving alone leaves the grid empty until 加载数据 is clicked.
            Assert.Empty(GridColumn("sTitle"));

            ClickRibbon("加载数据");

            Assert.Equal(new[] { "A1", "B1" }, GridColumn("sTitle"));
            Assert.Contains("加载数据: 2 条链接", RunLog());
        }

        [Fact]
        public void SecondExportWhileOneRuns_IsRefusedWithTheMessage_TheFirstWritesEveryBlock()
        {
            // 1001 links, one more than a block of 1000, so the export needs a second page. The
            // sellers are shop0 to shop2, from i % 3.
            Save(Enumerable.Range(1, 1001).Select(i => "shop" + i % 3 + "|T" + i).ToArray());
            // The finally puts 2 back, the value the other tests expect.
            AppUtil.SleepLong = 1;
            string text = null;
            try
            {
                int before = Results(RunLog());
                // Counting the 导出数据量 lines first separates this export's blocks from earlier ones
                // in the log.
                int writing = RunLog().Split('\n').Count(l => l.Contains("导出数据量"));
                ClickRibbon("导出数据");
                // The first export is writing its blocks.
                WaitFor(() => RunLog().Split('\n').Count(l => l.Contains("导出数据量")) > writing, "the first export did not start writing");
                // This click comes while the first export holds the key. It must be refused with a
                // message box.
                ClickRibbon("导出数据");
                text = WaitMessageBox();
                // Waits for the first export to finish before its file is read.
                Exported(before);
            }
            finally
            {
                AppUtil.SleepLong = 2;
            }
            Assert.Equal("当前己在导出中,本次提交已取消!", text);
            List<string[]> rows = Sheet(DataFile("TaobaoLink_links.xlsx"));
            int title = Array.IndexOf(rows[0], "拍卖标题");
            // The second block of 1000 is the next page, not the first again.
            Assert.Equal(Enumerable.Range(1, 1001).Select(i => "T" + i), rows.Skip(1).Select(r => r[title]));
        }

        /// <summary>
        /// Runs with the links export's definition lacking this entry.
        /// </summary>
        private void WithoutLinksEntry(string entry, Action run)
        {
            string conf = Path.Combine(app.Folder, ExportConf);
            string text = File.ReadAllText(conf);
            JObject definitions = JObject.Parse(text);
            ((JObject)definitions[global::app.Api.Installer.ExportUtil.ITEM_LINKS]).Remove(entry);
            // The definition is rewritten in place and restored in the finally, so a failing run
            // does not leave later tests without the entry.
            File.WriteAllText(conf, definitions.ToString());
            try
            {
                run();
            }
            finally
            {
                File.WriteAllText(conf, text);
            }
        }

        [Fact]
        public void ExportThatFails_GivesTheExportKeyBack()
        {
            var sole = new bstlib.AppSole();
            WithoutLinksEntry("title", () =>
            {
                // ExportItem is called directly and its Task returned, so the failure shows as an
                // exception from Wait.
                var export = app.Ui(() => (System.Threading.Tasks.Task)Call(app.Page, typeof(SubFormTaobaoLink), "ExportItem", global::app.Api.Installer.ExportUtil.ITEM_LINKS));
                Assert.ThrowsAny<Exception>(() => export.Wait());
            });
            Assert.False(sole.EnterEdit(Mach.Export));
            sole.LeaveEdit(Mach.Export);
        }

        [Fact]
        public void ExportWhoseWritingFails_SaysSo()
        {
            Save("shopA|A1");
            // Without "come" the export still starts. Its writing fails, and the result line says
            // 导出失败.
            WithoutLinksEntry("come", () => Assert.Contains("导出失败", Export(() => ClickRibbon("导出数据"))));
        }

        [Fact]
        public void ExportWithNoLinks_WritesTheHeaderOnly_AndSaysSo()
        {
            // With no links the file is still written, header only.
            Assert.Contains("没有记录, 只写入了表头", Export(() => ClickRibbon("导出数据")));
            List<string[]> rows = Sheet(DataFile("TaobaoLink_links.xlsx"));
            Assert.Single(rows);
            Assert.Contains("详情链接", rows[0]);
        }

        [Fact]
        public void ExportSetting_EnterKeepsTheInterval_CancelLeavesIt()
        {
            Func<ParamSetting> open = () =>
            {
                // BeginInvoke lets the click run on the UI thread without this thread waiting for
                // it, so WaitForm can find the dialog while it is open.
                app.Page.BeginInvoke((Action)(() => ClickGridItem("导出设置")));
                return WaitForm<ParamSetting>();
            };
            try
            {
                ParamSetting dlg = open();
                var spin = Field<DevExpress.XtraEditors.SpinEdit>(dlg, "spEditlong");
                app.Ui(() =>
                {
                    spin.Text = "5";
                    // OnKeyPress is protected on Control, hence the reflective call; '\r' is
                    // Enter.
                    Call(spin, typeof(Control), "OnKeyPress", new KeyPressEventArgs('\r'));
                });
                WaitFor(() => !dlg.Visible, "Enter did not close the dialog");
                Assert.Equal(5, AppUtil.SleepLong);

                dlg = open();
                app.Ui(() =>
                {
                    // 9 is typed and then cancelled, so SleepLong must stay at 5.
                    Field<DevExpress.XtraEditors.SpinEdit>(dlg, "spEditlong").Text = "9";
                    Field<Button>(dlg, "simpleButton10").PerformClick();
                });
                WaitFor(() => !dlg.Visible, "取消 did not close the dialog");
                Assert.Equal(5, AppUtil.SleepLong);
            }
            finally
            {
                AppUtil.SleepLong = 2;
            }
        }
    }
}
