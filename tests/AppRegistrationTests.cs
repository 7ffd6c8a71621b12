using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using app;
using DataCollect.Models;
using ixnotia.Util;
using Newtonsoft.Json.Linq;
using Xunit;
using static tests.DalmetiaControlsTests;

namespace tests
{
    /// <summary>
    /// Registration through the program started by its Main (LinkCollectionApp): the request
    /// queue, timed registration, and the upload, fetch and gateway requests against the
    /// registration server stand-in, started here on a free port the server setting names.
    /// </summary>
    [Collection("SQLiteHelper.ConnectStr")]
    public class AppRegistrationTests : AppTestBase, IClassFixture<LinkCollectionApp>
    {
        public AppRegistrationTests(LinkCollectionApp fixture) : base(fixture)
        {
            // The queue outlives a run in gridconf.db: start from none.
            alvonor.SQLiteHelper.ExecuteNonQuery("DELETE FROM T_EXECUTE_INFO", CommandType.Text);
            // Overwritten on every run, so each test starts from the same copy of the saved
            // analysis task and not from one an earlier test changed.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, SavedAnalysisTask.FILE_NAME), Path.Combine(app.Folder, SavedAnalysisTask.FILE_NAME), true);
        }

        private List<string> Messages()
        {
            // Read by field name through reflection: renaming infoMessages breaks these tests only
            // at run time.
            return Field<List<string>>(app.Page, "infoMessages");
        }

        private void Invoke(string method, params object[] args)
        {
            // The method is looked up as a non-public instance method of SubFormTaobaoLink. A
            // rename or a new overload fails only at run time.
            Call(app.Page, typeof(SubFormTaobaoLink), method, args);
        }

        /// <summary>
        /// The business page shows links (as a run hands them over), then 上传登记.
        /// </summary>
        private void Upload(params TaobaoLinkModel[] links)
        {
            app.Ui(() => Invoke("OnLinksFetched", links.ToList()));
            var upload = Field<DevExpress.XtraBars.BarButtonItem>(app.Page, "barBtnUploadRegister");
            // The count is taken before the click so that only messages from this upload end the
            // wait. A success line left by an earlier upload would otherwise end it at once.
            int before = Messages().Count;
            app.Ui(() => upload.PerformClick());
            // An upload ends in one of three ways: accepted, failed, or nothing to send.
            WaitFor(() => Messages().Skip(before).Any(m => m.StartsWith("上传登记成功") || m.StartsWith("上传登记失败") || m.StartsWith("上传登记: 没有")), "the upload did not end");
        }

        private static TaobaoLinkModel Link(string id, string title = null, string image = null)
        {
            return new TaobaoLinkModel { sProductId = id, sTitle = title, sHeadImg = image, sDetailUrl = "https://reg.example/item.htm?id=" + id };
        }

        /// <summary>
        /// Task settings for the one line key: one page, in the working folder, whose one item is
        /// T1 of key.example.
        /// </summary>
        private JObject OneItemTask(string key, int listen)
        {
            File.WriteAllText(Path.Combine(app.Folder, key + "_s1.html"), "<html><body><div class=\"item\"><a class=\"title\" href=\"https://" + key + ".example/item.htm?id=1\">T1</a></div></body></html>");
            File.WriteAllText(Path.Combine(app.Folder, key + ".txt"), key + "\n");
            // Uri escapes the braces as %7B and %7D. They are put back so the {keyword} and {page}
            // placeholders stay usable. Page 1 of key "timed" then names timed_s1.html, as written
            // above.
            return new JObject
            {
                ["sUrlTemplate"] = new Uri(Path.Combine(app.Folder, "{keyword}_s{page}.html")).AbsoluteUri.Replace("%7B", "{").Replace("%7D", "}"),
                ["sLinkFile"] = Path.Combine(app.Folder, key + ".txt"),
                ["sTotalCount"] = 1,
                ["listen"] = listen,
                ["checked_options"] = new JArray(),
            };
        }

        [Fact]
        public void StartRegister_RecordsARequest_RefusesASecondWhileActive_StopEndsIt()
        {
            Func<string[]> states = () => ExecuteInfoBLL.Instance.GetRequests().Select(o => o.statusEvent).ToArray();
            // BeginInvoke, not Ui: StartRegister shows a modal message box, and WaitMessageBox has
            // to read that box while the call is still blocked inside it.
            app.Page.BeginInvoke((Action)(() => Invoke("StartRegister", null, EventArgs.Empty)));
            Assert.Equal("接收登记请求成功", WaitMessageBox());
            // statusEvent is "2" while a request is active and "3" once it is stopped. "3" is
            // listed as ExecuteLinkSpider.STATUS_STOPPED.
            Assert.Equal(new[] { "2" }, states());
            WaitFor(() => RunLog().Contains("登记请求 1 (TaobaoLink): 正在登记"), "the request was not logged");

            app.Page.BeginInvoke((Action)(() => Invoke("StartRegister", null, EventArgs.Empty)));
            Assert.StartsWith("目前已经在登记", WaitMessageBox());
            Assert.Equal(new[] { "2" }, states());

            var stop = Field<DevExpress.XtraBars.BarButtonItem>(app.Page, "barBtnStopRegister");
            app.Ui(() => stop.PerformClick());
            Assert.Equal(new[] { "3" }, states());
            app.Page.BeginInvoke((Action)(() => Invoke("StartRegister", null, EventArgs.Empty)));
            // Once the request is stopped, a new one is accepted again.
            Assert.Equal("接收登记请求成功", WaitMessageBox());
        }

        [Fact]
        public void ActiveRequest_HoldsTheCountOfLinksItsRunKept()
        {
            app.Page.BeginInvoke((Action)(() => Invoke("StartRegister", null, EventArgs.Empty)));
            Assert.Equal("接收登记请求成功", WaitMessageBox());
            RunTask(OneItemTask("counted", 1));
            // The one item on the one page is the count the active request keeps.
            Assert.Equal("1", ExecuteInfoBLL.Instance.GetRequests().Single().fetchedCountEvent);
        }

        [Fact]
        public void QueueButton_ListsTheRequests()
        {
            new RegisterRequests().AddRequest(new T_EXECUTE_INFO { configEvent = "TaobaoLink", idEvent = "1", statusEvent = "3", startTime = "2026-01-02 03:04:05" });
            ClickRibbon("登记队列");
            Form form = WaitForm<RegisterQueueForm>();
            var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gridView1");
            Assert.Equal(new object[] { "1", "TaobaoLink", ExecuteLinkSpider.STATUS_STOPPED, "2026-01-02 03:04:05" },
                app.Ui(() => new[] { "idEvent", "configEvent", "statusEvent", "startTime" }.Select(f => view.GetRowCellValue(0, f)).ToArray()));
            app.Ui(() => form.Close());
        }

        [Fact]
        public void TimedRegistration_RunsAtItsTime_IsRearmedForTheNextDay_ResetTimerRearmsFromTheSettings()
        {
            // The registration time is written as HH:mm:ss, so the fraction of a second is
            // dropped. For example, 10:00:05.734 becomes 10:00:05, which is what NextTime can
            // hold. Five seconds ahead leaves time to arm the timer first.
            DateTime at = DateTime.Now.AddSeconds(5);
            at = at.AddTicks(-(at.Ticks % TimeSpan.TicksPerSecond));
            JObject conf = OneItemTask("timed", 2);
            conf["sRegisterTime"] = at.ToString("HH:mm:ss");
            ExecuteLinkSpiderTimer timer = ExecuteLinkSpiderTimer.instance();
            // The grid is emptied so that T1 from the timed run is the only row.
            app.Ui(() => Invoke("OnLinksFetched", new List<TaobaoLinkModel>()));
            try
            {
                // The grid is still empty right after this call, so it only arms the timer and
                // does not run the task.
                RunTask(conf, false);
                Assert.Equal(at, app.Ui(() => timer.NextTime));
                Assert.Empty(GridColumn("sTitle"));

                // After firing, the timer is armed for the same time on the next day.
                WaitFor(() => timer.NextTime == at.AddDays(1), "the timed run did not re-arm the timer");
                Assert.Equal(new[] { "T1" }, GridColumn("sTitle"));
                Assert.Contains("定时登记: 登记结束, 1条", RunLog());

                app.Ui(() => timer.Stop());
                Assert.Null(timer.NextTime);
                // 重置定时 reads the registration time the settings give now.
                conf["sRegisterTime"] = at.AddHours(2).ToString("HH:mm:ss");
                File.WriteAllText(Path.Combine(app.Folder, "conf_TaobaoLink.json"), conf.ToString());
                ClickRibbon("重置定时");
                Assert.Equal(at.AddHours(2), app.Ui(() => timer.NextTime));
            }
            finally
            {
                // The timer is a process-wide instance: stop it so it cannot fire during other
                // tests.
                app.Ui(() => timer.Stop());
            }
        }

        [Fact]
        public void UploadRegister_SendsTheUnregisteredLinks_MarksTheAcceptedRegistered()
        {
            Server();
            Upload(Link("1", "A"), Link("2", "B"));
            Assert.Contains("上传登记成功: 服务器接受2条, 共2条", Messages());
            // txtProgress shows accepted/total, here 2 of 2.
            Assert.Equal("2/2", app.Ui(() => app.Page.Controls.Find("txtProgress", true)[0].Text));

            // Both are registered now: only a new link goes up.
            Upload(Link("1", "A"), Link("2", "B"), Link("3", "C"));
            Assert.Contains("上传登记成功: 服务器接受1条, 共1条", Messages());
        }

        [Fact]
        public void FetchImageLinks_BringsTheKeptImagesAndTitlesIntoTheGrid()
        {
            Server();
            Upload(Link("7", "标题7", "http://img.example/7.jpg"), Link("8", "标题8", "http://img.example/8.jpg"));
            // A later grid holds link 7 without its image and title, and not link 8.
            app.Ui(() => Invoke("OnLinksFetched", new List<TaobaoLinkModel> { Link("7") }));

            app.Ui(() => Field<Button>(app.Page, "btnLoadLinks").PerformClick());
            WaitFor(() => GridColumn("sTitle").Contains("标题8"), "the titles did not come");
            // Link 8 is known only from the server, and it is added after the link already in the
            // grid.
            Assert.Equal(new[] { "7", "8" }, GridColumn("sProductId"));
            Assert.Equal(new[] { "标题7", "标题8" }, GridColumn("sTitle"));
            Assert.Equal(new[] { "http://img.example/7.jpg", "http://img.example/8.jpg" }, GridColumn("sHeadImg"));
        }

        [Fact]
        public async System.Threading.Tasks.Task GatewayRequests_PostTheirJson_ReturnTheAnswer()
        {
            Server();
            BigParam tag = new BigParam();
            tag.Add("k", "v");
            BigParam answer = await ActionGwNetMsg.AllocateReq(0, "col", tag);
            Assert.Equal(SvrAppUpdater.SoName, answer.getMsgId());
            Assert.Equal("col", answer.getParam().Items[AppNewDefErr.Page]);
            Assert.Equal("v", ((BigParam)answer.getParam().Items[AppNewDefErr.ErrCol]).Items["k"]);

            JObject reply = await ActionGwNetMsg.GwReqV2("gw_test", new JObject { ["n"] = 5 });
            Assert.Equal(5, (int)reply["param"]["n"]);
            // A refusal is an answer too: it comes back, not null.
            Assert.Equal(403, (int)(await ActionGwNetMsg.GwReqV2("login", new JObject()))["code"]);
        }

        [Fact]
        public async System.Threading.Tasks.Task ServerNotAnswering_EachRequestReportsTheFailure()
        {
            // No server is listening, so every request below fails.
            Server(start: false);
            Upload(Link("21", "X"));
            Assert.Contains(Messages(), m => m.StartsWith("上传登记失败"));

            app.Ui(() => Field<Button>(app.Page, "btnLoadLinks").PerformClick());
            WaitFor(() => RunLog().Contains("获取宝贝标题链接错误"), "the failed fetch was not reported");
            Assert.Contains("获取图片链接错误", RunLog());
            Assert.Contains("上传登记失败", RunLog());

            // A request that gets no answer returns null. This differs from a refusal, which still
            // returns its code.
            Assert.Null(await ActionGwNetMsg.AllocateReq(0, "col", new BigParam()));
            Assert.Null(await ActionGwNetMsg.GwReqV2("gw_test", new JObject()));
        }
    }
}
