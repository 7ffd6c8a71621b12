using System;
using System.Linq;
using System.Windows.Forms;
using app;
using DataCollect.CCL;
using DevExpress.XtraEditors;
using ixnotia.Util;
using Newtonsoft.Json.Linq;
using Xunit;
using static tests.DalmetiaControlsTests;

namespace tests
{
    /// <summary>
    /// The licence page, login, activation, licence state and pay dialog through the program
    /// started by its Main, against the registration server stand-in (started here on a free port
    /// the server setting names), which refuses every login and activation.
    /// </summary>
    [Collection("SQLiteHelper.ConnectStr")]
    public class AppLicenceTests : AppTestBase, IClassFixture<LinkCollectionApp>
    {
        /// <summary>
        /// The licence page instance the main window holds, read from its private field so the
        /// tests drive the page the window shows.
        /// </summary>
        private readonly SubFormLicense page;

        public AppLicenceTests(LinkCollectionApp fixture) : base(fixture)
        {
            page = Field<SubFormLicense>(app.Main, "m_LicenseForm");
            // The user is on the licence page (a button on a page not shown does not click).
            app.Ui(() => ((DevExpress.XtraTab.XtraTabControl)app.Main.Controls.Find("adapterContainer", true)[0]).SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)page.Parent);
        }

        /// <summary>
        /// Reads the page's state label on the UI thread, where the control was made.
        /// </summary>
        private string State()
        {
            return app.Ui(() => Field<LabelControl>(page, "lblState").Text);
        }

        /// <summary>
        /// The VIP state is read from the status bar item named diskInfo.
        /// </summary>
        private string Vip()
        {
            return app.Ui(() => ((StatusStrip)app.Main.Controls.Find("StatusBars", true)[0]).Items["diskInfo"].Text);
        }

        /// <summary>
        /// Calls the window's private _CanStart; it stays false while the program is unlicensed.
        /// </summary>
        private bool CanStart()
        {
            return app.Ui(() => (bool)Call(app.Main, typeof(FrmMain), "_CanStart"));
        }

        /// <summary>
        /// Hands the message with zero wParam and lParam straight to WndProc on the UI thread.
        /// </summary>
        private void Deliver(int msg)
        {
            app.Ui(() => Call(app.Main, typeof(FrmMain), "WndProc", Message.Create(app.Main.Handle, msg, IntPtr.Zero, IntPtr.Zero)));
        }

        private void Login(string account, string password)
        {
            app.Ui(() =>
            {
                Field<TextEdit>(page, "txtAccount").Text = account;
                Field<TextEdit>(page, "txtPassword").Text = password;
            });
        }

        /// <summary>
        /// With modal set, the click is only queued, because app.Ui would not return until a dialog
        /// or message box the click opens was closed.
        /// </summary>
        private void Click(object owner, string button, bool modal = false)
        {
            Button b = Field<Button>(owner, button);
            if (modal)
            {
                app.Main.BeginInvoke((Action)(() => b.PerformClick()));
            }
            else
            {
                app.Ui(() => b.PerformClick());
            }
        }

        [Fact]
        public void Login_WithAnEmptyAccountOrPassword_IsRefusedOnThePage()
        {
            Server();
            // The log before the attempts; an unchanged log afterwards shows no request was made.
            string log = RunLog();
            // One login with an empty account, one with an empty password.
            foreach (string[] login in new[] { new[] { "", "secret" }, new[] { "user", "" } })
            {
                Login(login[0], login[1]);
                Click(page, "btnLogin", true);
                Assert.Equal("账号和密码不能为空。", WaitMessageBox());
                Assert.Equal("请输入账号和密码。", State());
            }
            // Nothing went to the server.
            Assert.Equal(log, RunLog());
        }

        [Fact]
        public void Login_IsRefusedByTheServer_TheProgramStaysUnlicensed_WithNoServerItSaysNoneAnswers()
        {
            RegistrationServer.Server server = Server();
            Login("user", "secret");
            Click(page, "btnLogin");
            // The login answer comes asynchronously, so the state label is polled.
            WaitFor(() => State().Contains("服务器拒绝了登录 (403)"), "the refusal did not show: " + State());
            Assert.StartsWith("登录未通过验证, 程序未授权", State());
            Assert.Contains(State(), RunLog());
            Assert.False(CanStart());
            Assert.Equal("VIP状态: 未授权", Vip());
            // With the server stopped, the next login gets no answer at all.
            server.Stop();
            // WM_LOGIN_SUBMIT logs in as the page's 登录 does.
            Deliver(CustomMsgDefine.WM_LOGIN_SUBMIT);
            WaitFor(() => State().Contains("没有服务器应答"), "no-answer did not show: " + State());
            Assert.Contains(State(), RunLog());
            Assert.False(CanStart());
        }

        [Fact]
        public void Login_WithForceExtSys_AsksTheExtendedServerTheSettingsName()
        {
            // The program's server address answers nothing; the extended server is the stand-in.
            Server(new JObject { [AppAction.SERVER_URL] = "http://127.0.0.1:9/", [LotterCCL.EXT_SERVER_URL] = "http://127.0.0.1:PORT" });
            // The flag is static and outlives this test, so it is cleared in finally or later
            // tests in the collection would ask the extended server.
            FrmMain.g_bForceExtSys = true;
            try
            {
                Login("user", "secret");
                Click(page, "btnLogin");
                WaitFor(() => State().Contains("服务器拒绝了登录 (403)"), "the extended server was not asked: " + State());
                Assert.False(CanStart());
            }
            finally
            {
                FrmMain.g_bForceExtSys = false;
            }
        }

        [Fact]
        public void StartRequest_WhileUnlicensed_IsRefused_TheLicencePageComesForward()
        {
            var tabs = (DevExpress.XtraTab.XtraTabControl)app.Main.Controls.Find("adapterContainer", true)[0];
            Func<string> selected = () => app.Ui(() => tabs.SelectedTabPage.Text);
            Action business = () => app.Ui(() => tabs.SelectedTabPage = tabs.TabPages[0]);

            // Each request starts from the first tab, so a switch to the licence page is seen.
            business();
            Deliver(CustomMsgDefine.WM_COLLECT_START_REQ);
            Assert.Contains("拒绝开始: 程序未授权, 请先在注册登录页登录。", RunLog());
            Assert.Equal("注册登录", selected());
            // A refused start opens no keyword dialog.
            Assert.False(Application.OpenForms.OfType<FrmImportKeywordInput>().Any());

            business();
            Deliver(CustomMsgDefine.WM_NEED_LOGIN_SYSTEM);
            Assert.Equal("注册登录", selected());
            Assert.Equal("服务器要求登录验证: 请输入账号和密码登录。", State());

            business();
            ClickRibbon("切换到授权页");
            Assert.Equal("注册登录", selected());
            Assert.Contains("注册登录: 未授权, 请输入账号和密码登录", RunLog());
        }

        [Fact]
        public void AuthState_ShowsTheProgramUnlicensed_WithTheLastAnswer()
        {
            Click(page, "btnAuthState");
            AuthedForm form = WaitForm<AuthedForm>();
            try
            {
                Assert.StartsWith("未授权\r\n最近一次验证: ", app.Ui(() => Field<LabelControl>(form, "lblState").Text));
            }
            finally
            {
                app.Ui(() => form.Close());
            }
        }

        [Fact]
        public void Activation_SendsTheThreeValues_ShowsTheRefusal()
        {
            Server();
            ClickRibbon("激活");
            // The form the 激活 ribbon item opens.
            _CompilerEvent form = WaitForm<_CompilerEvent>();
            app.Ui(() => form.ActivationMsg("A", "B", "C"));
            Click(form, "btnActivate");
            var result = Field<LabelControl>(form, "lblResult");
            WaitFor(() => result.Text.StartsWith("激活被拒绝: refused"), "the refusal did not show: " + result.Text);
            // The refusal text names the activation path that was asked.
            Assert.Contains("/v2/action/activate", app.Ui(() => result.Text));
            app.Ui(() => form.Close());
        }

        [Fact]
        public void PayDialog_ShowsItsImageAndName_SaysUnpaid_PaidOnlyWhenTheServerAnswersSo()
        {
            RegistrationServer.Server server = Server();
            // Opens the pay dialog, waits for the pay query to finish, checks the picture and
            // name, and closes it so the next call shows a fresh query.
            Func<string> open = () =>
            {
                Click(page, "btnBuy", true);
                AddWXDialog dlg = WaitForm<AddWXDialog>();
                var state = Field<LabelControl>(dlg, "labelControl2");
                WaitFor(() => !state.Text.Contains("正在查询"), "the pay state did not come");
                Assert.Equal(200, app.Ui(() => Field<PictureBox>(dlg, "pictureBox1").Image.Width));
                Assert.Equal("拍卖链接登记", app.Ui(() => Field<LabelControl>(dlg, "labelControl1").Text));
                string text = app.Ui(() => state.Text);
                app.Ui(() => dlg.Close());
                return text;
            };
            Assert.Equal("支付状态: 未支付", open());
            // Marks SoftId paid on the server, so the second open must read 已支付.
            server.SetPaid(SubFormLicense.SoftId);
            Assert.Equal("支付状态: 已支付", open());
            // Paying does not licence the program: only the licence server does.
            Assert.False(CanStart());
        }
    }
}
