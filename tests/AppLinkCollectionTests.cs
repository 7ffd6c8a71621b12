using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using app;
using DataCollect.Models;
using Newtonsoft.Json.Linq;
using Xunit;
using static tests.DalmetiaControlsTests;

namespace tests
{
    /// <summary>
    /// The link collection page through the program started by Main; it shares the
    /// SQLiteHelper.ConnectStr collection because Main sets that connection.
    /// </summary>
    [Collection("SQLiteHelper.ConnectStr")]
    public class AppLinkCollectionTests : AppTestBase, IClassFixture<LinkCollectionApp>
    {
        public AppLinkCollectionTests(LinkCollectionApp fixture) : base(fixture)
        {
        }

        /// <summary>
        /// Calls the protected OnDoubleClick through reflection, raising DoubleClick as a user
        /// double-click would.
        /// </summary>
        private void DoubleClick(Control box)
        {
            Call(box, typeof(Control), "OnDoubleClick", EventArgs.Empty);
        }

        /// <summary>
        /// Pages &lt;key&gt;_s1.html and _s2.html (no _s3: that page fails) with items whose links
        /// name the host key.example, and the link file holding key.
        /// </summary>
        private JObject FilePages(string key, string page1, string page2)
        {
            // Placeholders: 0 link, 1 title, 2 whole price, 3 price fraction, 4 sales, 5 shop.
            string item = "<div class=\"item\"><a class=\"title\" href=\"{0}\">{1}</a><img src=\"/i.jpg\"><span class=\"price-int\">{2}</span><span class=\"price-float\">{3}</span><span class=\"sales\">{4}人付款</span><span class=\"shop\">{5}</span></div>\n";
            // Rows are split on ';', fields on '|'. For example "url|A1|25|.80|120|甲" is item A1
            // at 25.80 with 120 sales from shop 甲.
            Func<string, string> html = rows => "<html><body>\n" + string.Join("", rows.Split(';').Select(r => string.Format(item, r.Split('|')))) + "</body></html>";
            File.WriteAllText(Path.Combine(app.Folder, key + "_s1.html"), html(page1));
            File.WriteAllText(Path.Combine(app.Folder, key + "_s2.html"), html(page2));
            // AbsoluteUri escapes the braces as %7B and %7D, so they are put back to keep
            // {keyword} and {page} as placeholders.
            return Conf(key, new Uri(Path.Combine(app.Folder, "{keyword}_s{page}.html")).AbsoluteUri.Replace("%7B", "{").Replace("%7D", "}"));
        }

        /// <summary>
        /// Task settings: three pages for the one line key, the price limit 100.
        /// </summary>
        private JObject Conf(string key, string template)
        {
            // The link file holds one line, the key, which is the keyword searched.
            File.WriteAllText(Path.Combine(app.Folder, key + ".txt"), key + "\n");
            // Three pages against the two files written, so the third page fails to load.
            return new JObject
            {
                ["sUrlTemplate"] = template,
                ["sLinkFile"] = Path.Combine(app.Folder, key + ".txt"),
                ["sTotalCount"] = 3,
                ["listen"] = 1,
                ["sMinPrice"] = 100,
                ["sSortIndex"] = "综合排序",
                ["checked_options"] = new JArray("stop_qq"),
            };
        }

        [Fact]
        public void StartTask_KeepsLinksPassingTheFilters_ReportsTheFailedPage()
        {
            string key = "filters";
            JObject conf = FilePages(key,
                "https://filters.example/item.htm?id=1&spm=a|A1|25|.80|120|甲;" +
                "https://filters.example/item.htm?id=2|B2|300|.00|50|乙;" +
                "https://filters.example/item.htm?id=3|C3|59|.00|40|丙;" +
                "https://filters.example/item.htm?id=4|D4|8|.00|5|丁;" +
                "https://shop123.filters.example/|E5|10|.00|90|戊;" +
                "https://filters.example/item.htm?id=6|F6|12|.00|70|甲",
                "https://filters.example/item.htm?id=7&spm=b|G7|9|.90|3000|己;" +
                "https://filters.example/item.htm?id=1&spm=c|A1|25|.80|120|甲");
            // Sales under 10 are dropped, and only one link is kept per shop.
            conf["sMinSale"] = 10;
            conf["bShopOnlyOne"] = true;
            // C3 is kept already.
            TaobaoLinkBLL.Instance.Add(new TaobaoLinkModel { sTitle = "C3", sDetailUrl = "https://filters.example/item.htm?id=3" }, "test");
            try
            {
                RunTask(conf);
            }
            finally
            {
                alvonor.SQLiteHelper.ExecuteNonQuery("DELETE FROM TaobaoLinkModel WHERE sTitle = @t", CommandType.Text, new SQLiteParameter("@t", "C3"));
            }

            // B2 dearer than 100, C3 kept, D4 sells under 10, E5 a shop, F6 a second link of 甲,
            // the second A1 kept already in this run.
            Assert.Equal(new[] { "A1", "G7" }, GridColumn("sTitle"));
            // The id comes from the id query parameter; spm is not part of it.
            Assert.Equal(new[] { "1", "7" }, GridColumn("sProductId"));
            // Whole and fraction parts join, so 25 and .80 give 25.80.
            Assert.Equal(new[] { "25.80", "9.90" }, GridColumn("sPrice"));
            string[] file = File.ReadAllLines(Path.Combine(app.Folder, AppConst.LAST_COLLECTED_FNAME));
            // One JSON line for each link kept in this run.
            Assert.Equal(2, file.Length);
            // Stored without its spm parameter: "id=7&spm=b" becomes "?id=7".
            Assert.Equal("https://filters.example/item.htm?id=7", JObject.Parse(file[1])["sDetailUrl"]);
            var messages = Field<System.Collections.Generic.List<string>>(app.Page, "infoMessages");
            Assert.Contains(messages, m => m.Contains("第3页加载失败"));
            Assert.Equal(ExecuteLinkSpider.STATUS_FINISHED, XmlManager.XmlData.m_ExecuteStatusName);
            // The failed third page still counts toward the progress.
            Assert.Equal("3/3", app.Ui(() => app.Page.Controls.Find("txtProgress", true)[0].Text));
        }

        [Fact]
        public void SecondRun_SkipsWhatTheFirstKept()
        {
            JObject conf = FilePages("again", "https://again.example/item.htm?id=1|A1|25|.80|120|甲", "https://again.example/item.htm?id=2|B2|9|.00|80|乙");
            RunTask(conf);
            Assert.Equal(new[] { "A1", "B2" }, GridColumn("sTitle"));

            // Every link is kept already, so the grid and the last-collected file come out empty.
            RunTask(conf);
            Assert.Empty(GridColumn("sTitle"));
            Assert.Empty(File.ReadAllLines(Path.Combine(app.Folder, AppConst.LAST_COLLECTED_FNAME)));
        }

        [Fact]
        public void AfterRun_RegisterLinkShowsResultPage_DetailsShowMessagesAndStatus()
        {
            RunTask(FilePages("page", "https://page.example/item.htm?id=1|P1|25|.80|120|甲", "https://page.example/item.htm?id=2|P2|9|.00|80|乙"));

            var link = Field<LinkLabel>(app.Page, "linkRegister");
            // Raises the link's click with its first link, as a user click on it would.
            app.Ui(() => Call(link, typeof(LinkLabel), "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0])));
            string shown = app.Ui(() => Field<CefSharp.WinForms.ChromiumWebBrowser>(app.Page, "chromiumBrowser").GetSourceAsync().Result);
            Assert.Contains("P2", shown);
            Assert.Contains(ExecuteLinkSpider.STATUS_FINISHED, shown);

            var message = Field<Button>(app.Page, "btnMessage");
            // Queued, because the message box is modal and would block the UI call until closed.
            app.Page.BeginInvoke((Action)(() => message.PerformClick()));
            Assert.Contains("page 第2页: 1条, 登记1条", WaitMessageBox());
            var status = Field<Button>(app.Page, "btnFetchStatus");
            app.Page.BeginInvoke((Action)(() => status.PerformClick()));
            Assert.Contains("登记完成", WaitMessageBox());
        }

        [Fact]
        public void StopRegister_StopsTheRunBeforeItsNextPage()
        {
            // A local HTTP server holds the second page request until release is set, so Stop is
            // pressed while that page is still loading.
            int port = FreePort();
            var listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            var second = new ManualResetEvent(false);
            var release = new ManualResetEvent(false);
            int pages = 0;
            var server = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        // Closing the listener makes GetContext throw, which ends the loop and the
                        // thread.
                        HttpListenerContext ctx = listener.GetContext();
                        if (Interlocked.Increment(ref pages) == 2)
                        {
                            second.Set();
                            release.WaitOne(TimeSpan.FromSeconds(30));
                        }
                        // Page n holds one item, titled S followed by n, with id n.
                        byte[] body = System.Text.Encoding.UTF8.GetBytes("<html><body><div class=\"item\"><a class=\"title\" href=\"https://stop.example/item.htm?id=" + pages + "\">S" + pages + "</a></div></body></html>");
                        ctx.Response.OutputStream.Write(body, 0, body.Length);
                        ctx.Response.Close();
                    }
                }
                catch (Exception)
                {
                }
            });
            server.Start();
            try
            {
                RunTask(Conf("stop", string.Format("http://127.0.0.1:{0}/{{keyword}}_s{{page}}.html", port)), false);
                Assert.True(second.WaitOne(TimeSpan.FromSeconds(30)), "the second page was not asked for");

                var stop = Field<DevExpress.XtraBars.BarButtonItem>(app.Page, "barBtnStopRegister");
                app.Ui(() => stop.PerformClick());
                // Released only after Stop, so the run learns of the stop before asking for a
                // third page.
                release.Set();
                WaitFor(() => !Field<TaobaoLinkSpider>(app.Page, "linkSpider").IsRunning, "the run did not stop");

                // Two requests only; the third page was never asked for.
                Assert.Equal(2, pages);
                Assert.Equal(ExecuteLinkSpider.STATUS_STOPPED, XmlManager.XmlData.m_ExecuteStatusName);
                // Both served links were kept, yet the progress reads 1/3.
                Assert.Equal("1/3", app.Ui(() => app.Page.Controls.Find("txtProgress", true)[0].Text));
                Assert.Equal(2, File.ReadAllLines(Path.Combine(app.Folder, AppConst.LAST_COLLECTED_FNAME)).Length);
            }
            finally
            {
                release.Set();
                listener.Close();
            }
        }

        [Fact]
        public void DoubleClickedBox_EditsItsValue_RefusedValueKeepsTheDialog()
        {
            // Without saved defaults the double-click opens the edit dialog; a saved value skips
            // it.
            File.Delete(Path.Combine(app.Folder, TaobaoLink_Default_Conf.FILE_NAME));
            Control page = app.Page.Controls.Find("txtPage", true)[0];
            app.Page.BeginInvoke((Action)(() => DoubleClick(page)));
            ToolForm tool = WaitForm<ToolForm>();
            Control value = tool.Controls.Find("txtValue", true)[0];
            var ok = Field<Button>(tool, "btnOK");

            // A value that is not a number is named in a message box, and the dialog stays open.
            app.Ui(() => value.Text = "abc");
            tool.BeginInvoke((Action)(() => ok.PerformClick()));
            Assert.Contains("abc", WaitMessageBox());
            Assert.True(app.Ui(() => tool.Visible));

            app.Ui(() => value.Text = "120");
            // An accepted value closes the dialog and is written to the page box.
            app.Ui(() => ok.PerformClick());
            WaitFor(() => page.Text == "120", "the page box did not take the value");
        }

        [Fact]
        public void InputDialog_TakesWhatIsTyped_EnterConfirms()
        {
            app.Main.BeginInvoke((Action)(() => ClickRibbon(app.Main, "选择淘宝联盟邀请码")));
            Form dialog = null;
            WaitFor(() => (dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == "选择淘宝联盟邀请码")) != null, "the dialog did not open");
            // Typed, then Enter, into the control that has the focus.
            Control focused = app.Ui(() => dialog.ActiveControl);
            app.Ui(() =>
            {
                focused.Text = "mm_26";
                // 0x100 is WM_KEYDOWN; PreProcessMessage gives the dialog's key handling the Enter
                // as a typed key would reach it.
                Message enter = Message.Create(focused.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
                focused.PreProcessMessage(ref enter);
            });
            WaitFor(() => !dialog.Visible, "Enter did not close the dialog");
            Assert.Contains("淘宝联盟邀请码: mm_26", RunLog());
        }

        [Fact]
        public void RunParameters_RecordedAndSaved_GiveTheBoxesTheirValues()
        {
            Control page = app.Page.Controls.Find("txtPage", true)[0];
            Control sum = app.Page.Controls.Find("txtSum", true)[0];
            try
            {
                app.Ui(() =>
                {
                    page.Text = "555";
                    sum.Text = "777";
                    // Records and saves the boxes' values, then sets them to 1, so any 555 or 777
                    // read afterwards can only come from what was saved.
                    TaobaoLink_Default_Conf.Instance._SettleEvent();
                    TaobaoLink_Default_Conf.StaticSave();
                    page.Text = "1";
                    sum.Text = "1";
                });
                Assert.Equal("777", new SavedEditValues().SubSumString());

                // A saved value is used as it is: no dialog opens.
                app.Ui(() => DoubleClick(sum));
                Assert.Equal("777", app.Ui(() => sum.Text));
                app.Ui(() => Call(app.Page, typeof(SubFormTaobaoLink), "LoadDefaults"));
                Assert.Equal("555", app.Ui(() => page.Text));
            }
            finally
            {
                // Clears the shared defaults instance too, or later tests would read 555 and 777.
                TaobaoLink_Default_Conf.Instance._FieldEvent = new JObject();
                File.Delete(Path.Combine(app.Folder, TaobaoLink_Default_Conf.FILE_NAME));
            }
        }

        [Fact]
        public void Grid_TakesWidthsFromGridconf_SavesAWidthTheUserChanges()
        {
            var grid = Field<DevExpress.XtraGrid.GridControl>(app.Page, "gridControl1");
            DataGridViewColumn column = app.Ui(() => grid.Table.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == "sProductId"));
            // The field's default width when DB_TEMP_FIELD has one, otherwise the column's
            // DISPLAY_WIDTH.
            Func<object> saved = () => alvonor.SQLiteHelper.ExecuteScalar("SELECT COALESCE(f.DISPLAY_WIDTH_DEFAULT, c.DISPLAY_WIDTH) FROM DB_TABLE_COLUMN c LEFT JOIN DB_TEMP_FIELD f ON f.SOURCE_FIELD_NAME = c.BUSINESS_FIELD_NAME WHERE c.BUSINESS_FIELD_NAME = @f",
                CommandType.Text, new SQLiteParameter("@f", "sProductId"));
            int width = Convert.ToInt32(saved());
            Assert.Equal(width, app.Ui(() => column.Width));
            Assert.Equal("拍卖ID", app.Ui(() => column.HeaderText));
            try
            {
                // A width change is written to the database at once; the old width is put back in
                // finally.
                app.Ui(() => column.Width = width + 60);
                Assert.Equal(width + 60, Convert.ToInt32(saved()));
            }
            finally
            {
                app.Ui(() => column.Width = width);
            }
        }

        private static TaobaoLink_Default_GridConf NewGridConf()
        {
            // The constructor is not public; passing true lets Activator use it.
            return (TaobaoLink_Default_GridConf)Activator.CreateInstance(typeof(TaobaoLink_Default_GridConf), true);
        }

        [Fact]
        public void GridConf_ARowWithoutAFieldName_FailsToItsCaller()
        {
            TaobaoLink_Default_GridConf conf = NewGridConf();
            conf.JArrGridConf = new JArray(new JObject());
            // A row with no field name is not caught: the NullReferenceException reaches the
            // caller.
            Assert.Throws<NullReferenceException>(() => conf.LoadCustomConf());
        }

        [Fact]
        public void GridConf_SaveWithNoUserSettings_ReportsNothingStored()
        {
            TaobaoLink_Default_GridConf conf = NewGridConf();
            conf.PageId = "NoSuchPage";
            Assert.False(conf.SaveCustomConfAsync().Result);
        }

        [Fact]
        public void KeywordDialog_LoadsItsSettings_ShowsItsOptions_SavesACheckedOption()
        {
            string file = Path.Combine(app.Folder, "conf_TaobaoLink.json");
            // Settings with a price of 42, a sort order, and skip_captcha as the only checked
            // option.
            File.WriteAllText(file, "{\"sMinPrice\": 42, \"sSortIndex\": \"信用排序\", \"checked_options\": [\"skip_captcha\"]}");
            var start = Field<DevExpress.XtraBars.BarButtonItem>(app.Page, "barBtnStartRegister");
            app.Page.BeginInvoke((Action)(() => start.PerformClick()));
            FrmImportKeywordInput dlg = WaitForm<FrmImportKeywordInput>();
            var options = Field<DevExpress.XtraEditors.CheckedListBoxControl>(dlg, "checkedListBoxControl1");
            try
            {
                Assert.Equal("42", app.Ui(() => Field<Control>(dlg, "memoEdit1").Text));
                Assert.Equal("信用排序", app.Ui(() => Field<Control>(dlg, "comboBoxEdit1").Text));
                // Index 3 is skip_captcha, 1 stop_sale and 0 stop_qq.
                Assert.True(app.Ui(() => options.GetItemChecked(3)));
                // stop_qq, checked by default, is not in the file.
                Assert.False(app.Ui(() => options.GetItemChecked(0)));
                // The five options share the list's one row, each at its own place.
                Assert.Equal(new[] { 0, 1, 2, 3, 4 }, app.Ui(() => Enumerable.Range(0, 5)
                    .Select(i => options.IndexFromPoint(options.ClientSize.Width * (2 * i + 1) / 10, options.ClientSize.Height / 2)).ToArray()));

                // Checking an option saves the file at once, in list order, so stop_sale comes
                // before skip_captcha.
                app.Ui(() => options.SetItemChecked(1, true));
                Assert.Equal(new[] { "stop_sale", "skip_captcha" },
                    JObject.Parse(File.ReadAllText(file))["checked_options"].Select(o => (string)o).ToArray());
            }
            finally
            {
                app.Ui(() => dlg.Close());
            }
        }

        [Fact]
        public void GetTargetUrl_FillsTheTemplate_UsesALinkAsItIs()
        {
            var conf = new JObject { ["sUrlTemplate"] = "http://search.example/s?q={keyword}&sort={sort}&price={price}&page={page}", ["sSortIndex"] = "信用排序", ["sMinPrice"] = 12.5, ["nPage"] = 2 };
            // Keyword and sort are percent-encoded as UTF-8; price 12.5 and page 2 go in
            // unchanged.
            Assert.Equal("http://search.example/s?q=%E6%89%8B%E6%9C%BA&sort=%E4%BF%A1%E7%94%A8%E6%8E%92%E5%BA%8F&price=12.5&page=2",
                FrmImportKeywordInput.GetTargetUrl("手机", conf));
            // A keyword that is already a URL is used as the target as it is.
            Assert.Equal("https://list.example/a?b=1", FrmImportKeywordInput.GetTargetUrl("https://list.example/a?b=1", conf));
        }
    }
}
