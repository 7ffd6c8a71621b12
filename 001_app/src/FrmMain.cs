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
using alvonor;
using CefSharp;
using CefSharp.WinForms;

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

        private bool					m_bLogined = false;

        private SubFormLicense			m_LicenseForm;

        private SubFormTaobaoLink	m_FormTaobaoLink = null;

        private static FrmMain          FrmMain_;

        #region "令牌验证模块"
        private DataCollect.CCL.LotterCCL	        	m_Token = null;
        /// <summary>
        /// This counter lives next to m_Token in the token validation region and starts at zero for
        /// each window instance.
        /// </summary>
        private int							m_nTokenRef = 0;
        #endregion

        private static FrmMain          OrderMessage;

        public FrmMain()
			: base()
		{
			// InitializeComponent creates the ribbon, tab and timer controls declared in the
			// designer file. Nothing may touch those fields before it has run.
			InitializeComponent();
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
        }

        /// <summary>
        /// 初始化窗口及相关组件.
        /// </summary>
        protected void _InitPage()
        {
            // 业务页: SubFormTaobaoLink as a child form; its ribbon buttons go to its handlers.
            m_FormTaobaoLink = new SubFormTaobaoLink();
            _HostForm(this.paramContainer, m_FormTaobaoLink);
            this.m_DecoratorContainer.ItemClick += new ItemClickEventHandler(m_FormTaobaoLink.ResetTimer);
            this.contextContainer.ItemClick += new ItemClickEventHandler(m_FormTaobaoLink.ShowQueueForm);
            this.m_WrapperContainer.ItemClick += new ItemClickEventHandler(m_FormTaobaoLink.ShowActivationForm);

            // 注册登录页
            XtraTabPage licensePage = new XtraTabPage();
            licensePage.Name = "licensePage";
            licensePage.Text = XPageNameSpace.Name_注册登录;
            this.adapterContainer.TabPages.Add(licensePage);
            m_LicenseForm = new SubFormLicense();
            _HostForm(licensePage, m_LicenseForm);

            this.adapterContainer.SelectedTabPage = this.paramContainer;
        }

        /// <summary>
        /// Shows form inside page, filling it.
        /// </summary>
        private void _HostForm(XtraTabPage page, Form form)
        {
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

        }

        #region "底部栏"

        /// <summary>
        /// 初始化程序底部信息。
        /// </summary>
        public void InitBottomData()
        {

        }

        #endregion

        /// <summary>
        /// 登录框事件处理函数。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Dlg_LoginDialogEvent(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// 產生統計數據。
        /// </summary>
        private void TestExportData()
        {
        }

        private void _ExportData()
        {
        }

        private void _LoadData()
        {
        }

        /// <summary>
        /// 窗口正关闭时的处理事件.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_FormClosingEvent(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// 窗口关闭时的处理事件.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_FormClosedEvent(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// 选择淘宝联盟邀请码。
        /// </summary>
        private void _SelectTaobaoMmPid()
        {
        }

        /// <summary>
        /// 需要输入验证码。
        /// </summary>
        public void NeedLoginAuthProcEx()
        {
        }
        #region ""
        /// <summary>
        /// 切换到授权页。
        /// </summary>
        public void SwitchToLicensePage()
        {

        }

        /// <summary>
        /// 设置登录状态。
        /// </summary>
        /// <param name="bLogined"></param>
        public void SetLoginedStatus(bool bLogined)
        {

        }
        #endregion
        public void OpenQQ()
        {
        }
        /// <summary>
        /// 窗口消息处理.
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            base.WndProc(ref m);
        }

        #region "LOG日志输出"
        /// <summary>
        /// 输出状态日志。
        /// </summary>
        /// <param name="str"></param>
        /// <param name="Color"></param>
        public void AddStatusLog(string str, StringRef Color = "BLACK")
        {
        }

        /// <summary>
        /// There is no default for exColor, so a call with only a message binds to the string
        /// overload above and uses "BLACK".
        /// </summary>
        public void AddStatusLog(string str, System.Drawing.Color exColor)
        {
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
            
        }

        /// <summary>
        /// 单击 "启用店铺" 菜单项事件函数.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _MnuEnable_ItemClickEvent(object sender, ItemClickEventArgs e)
        {
            
        }

        /// <summary>
        /// 单击 "测试店铺" 菜单项事件函数.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _MnuTest_ItemClickEvent(object sender, ItemClickEventArgs e)
        {

        }

        /// <summary>
        /// 单击 "删除店铺" 菜单项事件函数.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _MnuDelete_ItemClickEvent(object sender, ItemClickEventArgs e)
        {

        }

        /// <summary>
        /// 单击 "插入店铺" 菜单项事件函数.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _MnuInsert_ItemClickEvent(object sender, ItemClickEventArgs e)
        {
            
        }

        /// <summary>
        /// 单击 "禁用店铺" 菜单项事件函数.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _MnuDisable_ItemClickEvent(object sender, ItemClickEventArgs e)
        {
            
        }
        #endregion
        /// <summary>
        /// 释放资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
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
        /// Runs once, before the first FrmMain is created or any static member is used.
        /// ObserverRefItem.RestartModel is called before the three message routines so that they
        /// run after it. An exception thrown here surfaces as TypeInitializationException, and
        /// FrmMain stays unusable for the rest of the process.
        /// </summary>
        static FrmMain()
        {
            ObserverRefItem.RestartModel();
            SortMessage();
            ManageMessage();
            PrepareMessage();
        }

        /// <summary>
        /// These names are public const strings, so their values are copied into every assembly
        /// that uses them. Changing one means rebuilding those assemblies too.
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

            /// <summary>
            /// This nested class has its own static constructor, separate from FrmMain's. When both
            /// types are initialised, ObserverRefItem.RestartModel therefore runs twice, so it must
            /// tolerate repeated calls.
            /// </summary>
            static XPageNameSpace()
            {
                // RestartModel runs before MapExpression, keeping the same order as the outer
                // static constructor.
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

        private bool _CanStart()
        {
            return true;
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
