/*
 * Hosts the business page (SubFormTaobaoLink) and a login page (SubFormLicense) as child forms
 * inside the tab control, and routes ribbon buttons and menu items to them. Form_MessagePump
 * drains links from LinkCollectQueue in batches, saves them through TaobaoLinkBLL and shows the
 * running count in a ribbon caption. WndProc handles the custom window messages for log lines,
 * login prompts, sounds, start requests and export requests. A start request is honoured only when
 * m_bLogined is true, and only SetLoginedStatus, called after a token verification, changes that
 * flag. The seller list, PID and export settings are read from the page's configuration file in
 * _InitPage and written back in MainForm_FormClosedEvent.
 */
using System.Windows.Forms;
using dalmetia;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using StringRef = System.String;
using ShopLinkApp;
using ShopLinkApp.Items;
using System.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit;
using alvonor.L3;
using HtmlAgilityPack;
using System.Threading.Tasks;
using System.Drawing.Drawing2D;
using app.Object;
using DevExpress.Skins;
using app.Api;
using app.Api.Installer;
using alvonor;
using CefSharp;
using CefSharp.WinForms;
using System.Collections.Generic;
using System.Reflection;
using DataCollect.Helper;
using DataCollect.Models;
using ixnotia;
using ixnotia.Util;

using BitRef = System.Int64;
using static ShopLinkApp.Db.DbModel;
using static ShopLinkApp.Db.DbGlobal;

namespace app
{
    /// <summary>
    /// 程序主窗口类.
    /// </summary>
	public partial class FrmMain : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 是否强制使用扩展1号验证服务器。
        /// </summary>
        public static bool			g_bForceExtSys = false;

        #region "窗口主程序"

        private int					m_nScale = 100;
        private int					m_nPageIndex = 0;

        /// <summary>
        /// Assigned only in SetLoginedStatus; it drives _CanStart, LicenceState and the VIP text of
        /// the bottom bar.
        /// </summary>
        private bool					m_bLogined = false;

        /// <summary>
        /// Created in _InitPage. SwitchToLicensePage casts its Parent back to the tab page it was
        /// hosted in.
        /// </summary>
        private SubFormLicense			m_LicenseForm;

        /// <summary>
        /// Created first in _InitPage. Ribbon buttons and the seller menu delegate to it; it is
        /// stopped while the window closes and closed once it has closed.
        /// </summary>
        private SubFormTaobaoLink	m_FormTaobaoLink = null;

        /// <summary>
        /// Holds the most recently constructed window and is returned by GetRef. It stays null
        /// until the first FrmMain constructor runs.
        /// </summary>
        private static FrmMain          FrmMain_;

        #region "令牌验证模块"
        /// <summary>
        /// Created on the first login and reused afterwards. Its Reason feeds LicenceState and the
        /// failure message.
        /// </summary>
        private DataCollect.CCL.LotterCCL	        	m_Token = null;
        /// <summary>
        /// Each login attempt increments this. An attempt whose captured value no longer matches
        /// after its await has finished is discarded.
        /// </summary>
        private int							m_nTokenRef = 0;
        #endregion

        private static FrmMain          OrderMessage;

        /// <summary>
        /// 窗口消息泵保存的链接数。
        /// </summary>
        private int							m_nSavedLinks = 0;

        /// <summary>
        /// 淘宝联盟邀请码 (PID), kept in the business page's settings.
        /// </summary>
        private string						m_sTaobaoMmPid = "";

        /// <summary>
        /// The same key is used to read the PID in _InitPage and to write it in
        /// MainForm_FormClosedEvent, so the value survives restarts.
        /// </summary>
        private const string				TaobaoMmPidKey = "sTaobaoMmPid";

        public FrmMain()
			: base()
		{
			// Must run before _InitPage, which uses designer fields such as paramContainer and
			// adapterContainer.
			InitializeComponent();
			// Set before _InitPage, so GetRef already returns this window while the pages are
			// being built.
			FrmMain_ = this;
			_InitPage();
		}
        public static FrmMain GetRef()
        {
            return FrmMain_;
        }

        #region "窗口程序方法"
        /// <summary>
        /// 窗口消息泵。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Form_MessagePump(object sender, EventArgs e)
        {
            // 链接爬虫放入队列的链接, 交给链接表保存
            List<TaobaoLinkModel> links = new List<TaobaoLinkModel>();
            TaobaoLinkModel link;
            // Pops everything queued so far into one batch, so a single SaveLinks call stores it.
            while (LinkCollectQueue.PopData(out link))
            {
                links.Add(link);
            }
            // With nothing queued, the caption is left unchanged.
            if (links.Count == 0)
            {
                return;
            }
            try
            {
                TaobaoLinkBLL.Instance.SaveLinks(links);
                // The total grows only when SaveLinks returns without throwing.
                m_nSavedLinks += links.Count;
            }
            catch (Exception ex)
            {
                AddStatusLog("保存链接失败: " + ex.Message, ColorEx.RedStr);
            }
            // Batches of 3 and then 5, both saved, show "本次 5 条, 已保存 8 条". If the second save
            // fails, the caption shows "本次 5 条, 已保存 3 条".
            this.candidateContainer.Caption = string.Format("链接: 本次 {0} 条, 已保存 {1} 条", links.Count, m_nSavedLinks);
        }

        /// <summary>
        /// 初始化窗口及相关组件.
        /// </summary>
        protected void _InitPage()
        {
            // 业务页: SubFormTaobaoLink as a child form; its ribbon buttons go to its handlers.
            m_FormTaobaoLink = new SubFormTaobaoLink();
            // paramContainer is the business tab; the child form fills it.
            _HostForm(this.paramContainer, m_FormTaobaoLink);
            // These three ribbon buttons go directly to handlers on the business page rather than
            // to handlers on this window.
            this.m_DecoratorContainer.ItemClick += new ItemClickEventHandler(m_FormTaobaoLink.ResetTimer);
            this.contextContainer.ItemClick += new ItemClickEventHandler(m_FormTaobaoLink.ShowQueueForm);
            this.m_WrapperContainer.ItemClick += new ItemClickEventHandler(m_FormTaobaoLink.ShowActivationForm);

            // 注册登录页
            XtraTabPage licensePage = new XtraTabPage();
            licensePage.Name = "licensePage";
            licensePage.Text = XPageNameSpace.Name_注册登录;
            // The tab must be added to the control before SwitchToLicensePage can select it.
            this.adapterContainer.TabPages.Add(licensePage);
            m_LicenseForm = new SubFormLicense();
            _HostForm(licensePage, m_LicenseForm);
            m_LicenseForm.LoginDialogEvent += new EventHandler(Dlg_LoginDialogEvent);
            // The licence page's state button opens the business page's auth form.
            m_LicenseForm.btnAuthState.Click += (s, e) => m_FormTaobaoLink.ShowAuthForm();

            // Reselects the business tab after the licence tab has been added.
            this.adapterContainer.SelectedTabPage = this.paramContainer;

            // 业务页设置: 卖家列表与淘宝联盟邀请码
            using (DictionaryScaffold conf = new DictionaryScaffold(SubFormTaobaoLink.PageConfFile))
            {
                m_FormTaobaoLink.LoadSellers(conf);
                // An absent value becomes an empty string, so later comparisons never see null.
                m_sTaobaoMmPid = (string)conf[TaobaoMmPidKey] ?? "";
                AppUtil.LoadExportConf(conf);
            }
            // The ribbon shows a PID caption only when one is stored.
            if (m_sTaobaoMmPid != "")
            {
                this.globalContainer.Caption = "PID: " + m_sTaobaoMmPid;
            }
            // Not awaited; because the method contains no await, it runs to completion
            // synchronously here.
            _InitPage_BottomInfo();
        }

        /// <summary>
        /// Log lines sent through StatusMsgHelper come to this window.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // The handle exists only once it has been created, so it is published here and not in
            // the constructor.
            StatusMsgHelper.WndHandle = this.Handle;
        }

        /// <summary>
        /// Shows form inside page, filling it.
        /// </summary>
        private void _HostForm(XtraTabPage page, Form form)
        {
            // A form must stop being top-level before it can be added as a child control; WinForms
            // rejects the add otherwise.
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            page.Controls.Add(form);
            form.Show();
        }

        /// <summary>
        /// 初始化程序底部信息。
        /// </summary>
        /// <returns></returns>
        private async Task _InitPage_BottomInfo()
        {
            InitBottomData();
        }

        #region "底部栏"

        /// <summary>
        /// 初始化程序底部信息。
        /// </summary>
        public void InitBottomData()
        {
            m_AdvisorContainer.VersionStr = "版本 " + Assembly.GetExecutingAssembly().GetName().Version;
            // Unlicensed until the licence server verifies a login (SetLoginedStatus).
            m_AdvisorContainer.VipEndTime = m_bLogined ? "VIP状态: 已授权" : "VIP状态: 未授权";
        }

        /// <summary>
        /// 当前授权状态, as AuthedForm shows it: verified or not, and the last verification's result.
        /// </summary>
        internal string LicenceState
        {
            // Before any login this yields "未授权\r\n最近一次验证: 未登录". After a failed login the second
            // line carries m_Token.Reason.
            get { return (m_bLogined ? "已授权" : "未授权") + "\r\n最近一次验证: " + (null == m_Token ? "未登录" : m_Token.Reason); }
        }

        #endregion

        /// <summary>
        /// 登录框事件处理函数。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Dlg_LoginDialogEvent(object sender, EventArgs e)
        {
            if (null == m_Token)
            {
                m_Token = new DataCollect.CCL.LotterCCL();
            }
            // Only the answer to the latest login counts.
            int nTokenRef = ++m_nTokenRef;
            // Credentials are read on the UI thread, so the background verification never touches
            // the form.
            string account = m_LicenseForm.Account;
            string password = m_LicenseForm.Password;
            m_LicenseForm.SetState("正在验证登录…", Color.Black);
            // Verify runs on the thread pool so the window stays responsive; the code after the
            // await resumes on the UI thread.
            bool bVerified = await Task.Run(() => m_Token.Verify(account, password));
            // Clicking twice gives refs 1 and 2. If the answer for 1 arrives after 2 has started,
            // 1 != 2, so that answer is dropped.
            if (nTokenRef != m_nTokenRef)
            {
                return;
            }
            // Updates the flag and the bottom bar before the message is shown, so _CanStart
            // already reflects this result.
            SetLoginedStatus(bVerified);
            string msg = bVerified ? "登录已验证: " + account : "登录未通过验证, 程序未授权: " + m_Token.Reason;
            m_LicenseForm.SetState(msg, bVerified ? Color.Green : Color.Red);
            AddStatusLog(msg, bVerified ? ColorEx.GreenStr : ColorEx.RedStr);
        }


        /// <summary>
        /// 產生統計數據: the links of each seller in the run log, then the summary's export.
        /// </summary>
        private void TestExportData()
        {
            // Gets the summary export's field list; captions are then looked up per field.
            List<string> fields = ExportUtil.Fields(ExportUtil.ITEM_SUMMARY);
            JObject captions = ExportUtil.FieldCaptions(fields);
            // Page 1 with a page size of int.MaxValue fetches every row in one query.
            System.Data.DataTable rows = ExportUtil.QueryPage(fields, 1, int.MaxValue);
            AddStatusLog(string.Format("產生統計數據: {0} 个卖家", rows.Rows.Count), ColorEx.BlueStr);
            foreach (System.Data.DataRow row in rows.Rows)
            {
                // Each row is logged as comma-joined "caption: value" pairs in field order.
                AddStatusLog(string.Join(", ", fields.ConvertAll(o => captions[o] + ": " + row[o])));
            }
            // After the logging, the same summary is exported through the business page.
            m_FormTaobaoLink.ExportItem(ExportUtil.ITEM_SUMMARY);
        }

        /// <summary>
        /// 导出数据: all the kept links.
        /// </summary>
        private void _ExportData()
        {
            // Also reached through WndProc on WM_EXPORT_EXCEL_REQ.
            m_FormTaobaoLink.ExportItem(ExportUtil.ITEM_LINKS);
        }

        /// <summary>
        /// 加载数据: the kept links into the business page's grid.
        /// </summary>
        private void _LoadData()
        {
            // The count logged is the value LoadKeptLinks returns.
            AddStatusLog(string.Format("加载数据: {0} 条链接", m_FormTaobaoLink.LoadKeptLinks()));
        }

        /// <summary>
        /// 窗口正关闭时的处理事件.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_FormClosingEvent(object sender, FormClosingEventArgs e)
        {
            // Stops the business page's work while the window is closing, before the close
            // completes.
            m_FormTaobaoLink.StopAll();
        }

        /// <summary>
        /// 窗口关闭时的处理事件.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_FormClosedEvent(object sender, FormClosedEventArgs e)
        {
            // The timer is stopped first; one final drain then saves the links still queued.
            _ParserContainer.Stop();
            // 队列中还没保存的链接
            Form_MessagePump(this, EventArgs.Empty);
            // Writes back the same file and key that _InitPage read.
            using (DictionaryScaffold conf = new DictionaryScaffold(SubFormTaobaoLink.PageConfFile))
            {
                m_FormTaobaoLink.SaveSellers(conf);
                conf[TaobaoMmPidKey] = m_sTaobaoMmPid;
                AppUtil.SaveExportConf(conf);
                // Save comes after all three writers, so every setting is included.
                conf.Save();
            }
            m_FormTaobaoLink.Close();
            AppLog.SystemLog.Info("程序退出");
        }

        /// <summary>
        /// 选择淘宝联盟邀请码。
        /// </summary>
        private void _SelectTaobaoMmPid()
        {
            string pid = MsgDialog.GetInputText("请输入淘宝联盟邀请码 (PID):", "选择淘宝联盟邀请码", m_sTaobaoMmPid);
            // A null result leaves the current PID unchanged.
            if (pid == null)
            {
                return;
            }
            // Whitespace-only input is refused. Otherwise the value is stored trimmed, for example
            // " abc " becomes "abc".
            if (pid.Trim() == "")
            {
                MsgDialog.Warning("淘宝联盟邀请码不能为空。");
                return;
            }
            m_sTaobaoMmPid = pid.Trim();
            // Kept only in memory until MainForm_FormClosedEvent saves it.
            this.globalContainer.Caption = "PID: " + m_sTaobaoMmPid;
            AddStatusLog("淘宝联盟邀请码: " + m_sTaobaoMmPid);
        }

        /// <summary>
        /// 需要输入验证码。
        /// </summary>
        public void NeedLoginAuthProcEx()
        {
            // Reached from WndProc on WM_NEED_LOGIN_SYSTEM.
            string msg = "服务器要求登录验证: 请输入账号和密码登录。";
            SwitchToLicensePage();
            m_LicenseForm.SetState(msg, Color.Red);
            AddStatusLog(msg, ColorEx.RedStr);
        }
        #region ""
        /// <summary>
        /// 切换到授权页。
        /// </summary>
        public void SwitchToLicensePage()
        {
            // The cast works because _HostForm added the licence form to licensePage.
            this.adapterContainer.SelectedTabPage = (XtraTabPage)m_LicenseForm.Parent;
            AddStatusLog(XPageNameSpace.Name_注册登录 + ": " + (m_bLogined ? "登录已验证" : "未授权, 请输入账号和密码登录"));
        }

        /// <summary>
        /// 设置登录状态。
        /// </summary>
        /// <param name="bLogined"></param>
        public void SetLoginedStatus(bool bLogined)
        {
            m_bLogined = bLogined;
            // Refreshing the bottom bar here keeps the VIP text in step with every status change.
            InitBottomData();
        }
        #endregion
        /// <summary>
        /// 联系QQ: the bottom bar's customer-service link, with its scheme as the bar's own links
        /// get it; a failure goes to the run log.
        /// </summary>
        public void OpenQQ()
        {
            // The bottom bar's OfficeUrl is given a scheme before it is opened.
            string url = ixnotia.Http.UrlEx.AutoScheme(m_AdvisorContainer.OfficeUrl, true);
            AddStatusLog("打开客服链接: " + url);
            try
            {
                // Process.Start hands the URL to the shell's default handler. Any exception from
                // it is caught and logged.
                System.Diagnostics.Process.Start(url);
            }
            catch (Exception ex)
            {
                AddStatusLog("打开客服链接失败: " + ex.Message, ColorEx.RedStr);
            }
        }
        /// <summary>
        /// 窗口消息处理.
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Macros.WM_LOG_MSG has the value of CustomMsgDefine.WM_LOG_MSG.
            switch (m.Msg)
            {
                // Both log message ids are decoded the same way by StatusMsgHelper.GetLogMsg.
                case CustomMsgDefine.WM_LOG_MSG:
                case Macros.WM_RUN_LOG:
                    StatusMsg msg = StatusMsgHelper.GetLogMsg(m);
                    AddStatusLog(msg.LogMsg, msg.LogColor);
                    break;
                case CustomMsgDefine.WM_NEED_LOGIN_SYSTEM:
                    NeedLoginAuthProcEx();
                    break;
                case CustomMsgDefine.WM_OPEN_SERVICE_QQ:
                    OpenQQ();
                    break;
                case CustomMsgDefine.WM_PLAY_POPUP_SOUND:
                    // The wave file is the message id of the BigParam sent with it; a missing one
                    // is named in the run log (PlaySoundEx.Play would only play nothing).
                    string wav = CustomMsgPush.GetBigMsg(m).getMsgId();
                    // Checks that the file exists before playing it.
                    if (System.IO.File.Exists(wav))
                    {
                        PlaySoundEx.Play(wav);
                    }
                    else
                    {
                        AddStatusLog("提示音文件不存在: " + wav, ColorEx.RedStr);
                    }
                    break;
                case CustomMsgDefine.WM_COLLECT_START_REQ:
                    // Collection can start only after a verified login; otherwise the licence page
                    // is shown.
                    if (_CanStart())
                    {
                        m_FormTaobaoLink.PerformStart(this, EventArgs.Empty);
                    }
                    else
                    {
                        SwitchToLicensePage();
                        AddStatusLog("拒绝开始: 程序未授权, 请先在注册登录页登录。", ColorEx.RedStr);
                    }
                    break;
                case CustomMsgDefine.WM_LOGIN_SUBMIT:
                    // Goes through the same handler as the login button, so the latest-attempt
                    // rule applies here too.
                    Dlg_LoginDialogEvent(this, EventArgs.Empty);
                    break;
                case CustomMsgDefine.WM_EXPORT_EXCEL_REQ:
                    _ExportData();
                    break;
                default:
                    // Every other message goes to the base class, so standard window behaviour is
                    // kept.
                    base.WndProc(ref m);
                    break;
            }
        }

        #region "LOG日志输出"
        /// <summary>
        /// 输出状态日志。
        /// </summary>
        /// <param name="str"></param>
        /// <param name="colorName"></param>
        public void AddStatusLog(string str, StringRef colorName = "BLACK")
        {
            // Resolves the colour name, which defaults to "BLACK", and then uses the Color
            // overload.
            AddStatusLog(str, ColorEx.GetColorFromName(colorName));
        }

        public void AddStatusLog(string str, System.Drawing.Color exColor)
        {
            // A call from another thread is posted to the UI thread with BeginInvoke and returns
            // without waiting. Calls posted from one thread keep their order.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => AddStatusLog(str, exColor)));
                return;
            }
            // The line is appended to the run log, and the bottom bar shows the latest line.
            m_LogContainer.AddLog(str, exColor);
            m_AdvisorContainer.LogMsg = str;
        }

        #endregion

        #region "菜单"

        /// <summary>
        /// 单击 "添加店铺" 菜单项事件函数.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _MnuAdd_ItemClickEvent(object sender, ItemClickEventArgs e)
        {
            // false appends the new seller; the insert item passes true.
            _AddSeller(false);
        }

        /// <summary>
        /// 单击 "启用店铺" 菜单项事件函数.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _MnuEnable_ItemClickEvent(object sender, ItemClickEventArgs e)
        {
            // _SelectedSeller warns when nothing is chosen, so enabling happens only for a chosen
            // seller.
            if (_SelectedSeller() != null)
            {
                m_FormTaobaoLink.EnableSeller(true);
                AddStatusLog("已启用店铺: " + m_FormTaobaoLink.SelectedSeller);
            }
        }

        /// <summary>
        /// 单击 "测试店铺" 菜单项事件函数.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _MnuTest_ItemClickEvent(object sender, ItemClickEventArgs e)
        {
            if (_SelectedSeller() != null)
            {
                // TestSeller's return value is logged as the number of links.
                int count = m_FormTaobaoLink.TestSeller();
                AddStatusLog(string.Format("测试店铺 {0}: {1} 条链接", m_FormTaobaoLink.SelectedSeller, count), ColorEx.BlueStr);
            }
        }

        /// <summary>
        /// 单击 "删除店铺" 菜单项事件函数.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _MnuDelete_ItemClickEvent(object sender, ItemClickEventArgs e)
        {
            // The name is read before RemoveSeller, so the log names the seller selected when the
            // item was clicked.
            string seller = _SelectedSeller();
            if (seller != null)
            {
                m_FormTaobaoLink.RemoveSeller();
                AddStatusLog("已删除店铺: " + seller);
            }
        }

        /// <summary>
        /// 单击 "插入店铺" 菜单项事件函数.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _MnuInsert_ItemClickEvent(object sender, ItemClickEventArgs e)
        {
            _AddSeller(true);
        }

        /// <summary>
        /// 单击 "禁用店铺" 菜单项事件函数.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _MnuDisable_ItemClickEvent(object sender, ItemClickEventArgs e)
        {
            if (_SelectedSeller() != null)
            {
                m_FormTaobaoLink.EnableSeller(false);
                AddStatusLog("已禁用店铺: " + m_FormTaobaoLink.SelectedSeller);
            }
        }

        /// <summary>
        /// 添加店铺 (插入: 在所选店铺之前). An empty name, or one already listed, is refused.
        /// </summary>
        private void _AddSeller(bool bInsert)
        {
            // The prompt's title depends on bInsert.
            string name = MsgDialog.GetInputText("请输入店铺名称:", bInsert ? "插入店铺" : "添加店铺");
            if (name == null)
            {
                return;
            }
            // The name is trimmed before it is passed, so "  abc " is added as "abc"; the log at
            // the end trims it the same way.
            if (!m_FormTaobaoLink.AddSeller(name.Trim(), bInsert))
            {
                MsgDialog.Warning("店铺名称为空或已在列表中。");
                return;
            }
            AddStatusLog("已添加店铺: " + name.Trim());
        }

        /// <summary>
        /// The seller chosen in the business page's filter, or null with a message when none is.
        /// </summary>
        private string _SelectedSeller()
        {
            // Warns but still returns the value, so callers test for null themselves.
            if (m_FormTaobaoLink.SelectedSeller == null)
            {
                MsgDialog.Warning("请先在业务页的卖家过滤 (全部) 中选择店铺。");
            }
            return m_FormTaobaoLink.SelectedSeller;
        }
        #endregion
        /// <summary>
        /// 释放资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The designer's component container is disposed only on an explicit dispose, not from
            // a finalizer.
            if (disposing && (m_ModelContainer != null))
            {
                m_ModelContainer.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #endregion
        private void PrepareEvent()
        {
        }

        /// <summary>
        /// Runs once, before the first FrmMain is created or any of its static members is used.
        /// </summary>
        static FrmMain()
        {
            ObserverRefItem.RestartModel();
            SortMessage();
            ManageMessage();
            PrepareMessage();
        }

        /// <summary>
        /// Holds the page titles. Name_注册登录 supplies the licence tab's text and the prefix of its
        /// log lines.
        /// </summary>
        public class XPageNameSpace
        {
            /// <summary>
            /// 拼多多爬虫
            /// </summary>
            public const string Name_业务爬虫页 = "拼多多评论";

            /// <summary>
            /// 运行日志
            /// </summary>
            public const string Name_运行日志 = "运行日志";
            /// <summary>
            /// 注册登录
            /// </summary>
            public const string Name_注册登录 = "注册登录";

            private static XPageNameSpace CallExpression;

            static XPageNameSpace()
            {
                ObserverRefItem.RestartModel();
                MapExpression();
            }
            /// <summary>
            /// SearchExpression
            /// </summary>
            internal static void SearchExpression()
            {
            }

            /// <summary>
            /// ViewExpression
            /// </summary>
            internal static bool ViewExpression()
            {
                return true;
            }

            /// <summary>
            /// RestartExpression
            /// </summary>
            internal static XPageNameSpace RestartExpression()
            {
                return null;
            }

            /// <summary>
            /// MapExpression
            /// </summary>
            internal static void MapExpression()
            {
            }
        }

        private async Task _InitPage2()
        {
        }

        private async Task imagesTask()
        {
        }

        /// <summary>
        /// Whether the licence server verified the login.
        /// </summary>
        private bool _CanStart()
        {
            // This is the only check WndProc makes before honouring WM_COLLECT_START_REQ.
            return m_bLogined;
        }

        #region "异常信息读取"

        internal static void ManageMessage()
        {
        }

        /// <summary>
        /// 异常信息读取Method
        /// </summary>
        internal static void PrepareMessage()
        {
        }

        /// <summary>
        /// 异常信息读取
        /// </summary>
        /// <returns></returns>
        internal static bool QueryMessage()
        {
            return true;
        }

        internal static FrmMain DestroyMessage()
        {
            return null;
        }

        internal static object TestMessage(int index)
        {
            return null;
        }

        internal static object StartMessage()
        {
            return null;
        }

        internal static object WriteMessage()
        {
            return null;
        }

        internal static void PublishMessage(bool flag)
        {
        }

        internal static void FlushMessage(object value, int index)
        {
        }

        internal static object FindMessage()
        {
            return null;
        }

        internal static void InstantiateMessage(object first, object second)
        {
        }

        internal static void SelectMessage(object first, object second)
        {
        }

        internal static object ResolveMessage()
        {
            return null;
        }

        internal static object CalcMessage()
        {
            return null;
        }

        internal static object AssetMessage()
        {
            return null;
        }

        internal static object CreateMessage(object value)
        {
            return null;
        }

        /// <summary>
        /// 异常信息读取Method
        /// </summary>
        internal static void SortMessage()
        {
        }

        #endregion
    }
}
