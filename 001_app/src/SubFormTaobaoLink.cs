/*
 * Shows auction link records in a DevExpress grid, runs a link spider through an embedded CefSharp
 * browser, and files registration requests. On Load, LoadDefaults fills the read-only edit boxes
 * from ContainerData defaults and then from saved settings, SetupCef creates the browser engine
 * and the spider, and InitControls builds the grid columns and applies the saved column
 * configuration. RunRegister connects the spider's progress and link events to UpdateProgress and
 * OnLinksFetched, which replace linkModels and rebuild the grid; StopRegister disconnects them and
 * stops the services. AddInfo collects every message in infoMessages for the 消息 button, and the
 * static currentForm lets GetEditValues read the most recently created form's boxes.
 */
using alvonor;
using dalmetia;
using DataCollect.Conf;
using DataCollect.Helper;
using DataCollect.Models;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using HtmlAgilityPack;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ShopLinkApp.Items;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace app
{
    public partial class SubFormTaobaoLink : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The browser that engineControl creates. It stays null until SetupCef first runs, which
        /// is why ReleaseResources disposes it with ?. and BrowserGoBack is only reachable through
        /// handlers attached after it exists.
        /// </summary>
        private CefSharp.WinForms.ChromiumWebBrowser chromiumBrowser;
        /// <summary>
        /// Created at most once per form, by the first SetupCef call, and docked in Panel2.
        /// SetRespCapturer does nothing while it is null.
        /// </summary>
        private bstcef.EngineControl engineControl;
        /// <summary>
        /// Set to typeof(ContainerData) by LoadDefaults. ApplyField reflects on it to decide which
        /// keys name a field, so LoadDefaults must assign it before any ApplyField call.
        /// </summary>
        private System.Type containerDataType;
        /// <summary>
        /// Assigned the shared TaobaoLink_Default_GridConf.Instance in InitControls, so the Dispose
        /// in ReleaseResources acts on that shared instance.
        /// </summary>
        private TaobaoLink_Default_GridConf gridConf;
        /// <summary>
        /// Replaced by every SetupCef call. RunRegister, StopRegister and StartRegister dereference
        /// it, so they depend on SetupCef having built it.
        /// </summary>
        private TaobaoLinkSpider linkSpider;
        /// <summary>
        /// Created on the first SetRespCapturer call and reused afterwards; its three flags are
        /// rewritten on each call.
        /// </summary>
        private bstcef.KeywordCapRequestHandler requestHandler;
        /// <summary>
        /// Holds TaobaoLinkBLL.Instance, so the Dispose in ReleaseResources acts on the shared
        /// instance.
        /// </summary>
        private TaobaoLinkBLL linkBll;
        /// <summary>
        /// The current links. OnLinksFetched repoints this field to the incoming list;
        /// BuildTableRows, FindUnregisteredLinks and btnFetchStatus_Click read it, and
        /// linkRegister_LinkClicked and ShowResultPage return early when it is empty.
        /// </summary>
        private List<TaobaoLinkModel> linkModels = new List<TaobaoLinkModel>();
        /// <summary>
        /// ReleaseResources replaces it with an empty object when the form closes.
        /// </summary>
        private JObject productJson = new JObject();
        /// <summary>
        /// Grows by one entry per AddInfo call until ReleaseResources clears it. Its count is shown
        /// in txtMessage, and btnMessage_Click joins all the entries.
        /// </summary>
        private List<string> infoMessages = new List<string>();
        private string helperText = "";
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton btnLoadLinks;
        private DevExpress.XtraEditors.SimpleButton btnRegisterOnSale;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraEditors.DropDownButton btnStartRegister;
        private DevExpress.XtraBars.PopupMenu popupMenuStart;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraBars.Alerter.AlertControl alertControl1;
        private DevExpress.XtraEditors.DropDownButton btnSellerFilter;
        private DevExpress.XtraBars.PopupMenu popupMenuSeller;
        private DevExpress.XtraEditors.SimpleButton btnFetchStatus;
        private DevExpress.XtraEditors.SimpleButton btnMessage;
        private DevExpress.XtraEditors.ProgressBarControl progressBar;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraBars.BarButtonItem barBtnRunTest;
        private DevExpress.XtraBars.BarButtonItem barBtnStartRegister;
        private DevExpress.XtraBars.BarButtonItem barBtnUploadRegister;
        private DevExpress.XtraBars.BarButtonItem barBtnStopRegister;
        private DevExpress.XtraBars.BarButtonItem barBtnExportSellers;
        private DevExpress.XtraBars.BarManager barManager2;
        private DevExpress.XtraBars.BarDockControl barDockControl2Top;
        private DevExpress.XtraBars.BarDockControl barDockControl2Left;
        private DevExpress.XtraBars.BarDockControl barDockControl2Right;
        private DevExpress.XtraBars.BarDockControl barDockControl2Bottom;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutRoot;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemGrid;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemProgress;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraBars.BarButtonItem barBtnExportSummary;
        private DevExpress.XtraBars.BarButtonItem barBtnExportSellerAddrs;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private System.Windows.Forms.LinkLabel linkRegister;
        private DevExpress.XtraEditors.CheckEdit chkLoopRegister;
        private DevExpress.XtraEditors.TextEdit txtStart;
        private DevExpress.XtraEditors.TextEdit txtRest;
        private DevExpress.XtraEditors.TextEdit txtSum;
        private DevExpress.XtraEditors.TextEdit txtPage;
        private DevExpress.XtraEditors.TextEdit txtProgress;
        private DevExpress.XtraEditors.TextEdit txtMessage;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemSeller;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemPage;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemFetchStatus;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemMessage;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemStatus;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemSplit;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
        /// <summary>
        /// Every constructor assigns this field, so it refers to the most recently created form.
        /// GetEditValues returns null only before the first form exists.
        /// </summary>
        private static SubFormTaobaoLink currentForm;

        /// <summary>
        /// Runs once, before the type is first used: ObserverRefItem.RestartModel is called first,
        /// then RunMessage.
        /// </summary>
        static SubFormTaobaoLink()
        {
            ObserverRefItem.RestartModel();

            //////做预检
            RunMessage();
        }

        /// <summary>
        /// The constructor only builds the controls and records the instance. The browser, spider
        /// and grid setup waits for the Load event.
        /// </summary>
        public SubFormTaobaoLink()
        {
            InitializeComponent();
            currentForm = this;
        }

        /// <summary>
        /// 预检 (obfuscator machinery): empty.
        /// </summary>
        internal static void RunMessage()
        {
        }

        /// <summary>
        /// The order of these calls matters. LoadDefaults sets containerDataType, which ApplyField
        /// needs. SetupCef creates linkSpider before any button can reach it. InitControls then
        /// binds the grid and applies the saved column settings.
        /// </summary>
        private void SubFormTaobaoLink_Load(object sender, EventArgs e)
        {
            LoadDefaults();
            SetupCef();
            InitControls();
        }

        /// <summary>
        /// Handles FormClosed. It disposes the engine, browser, spider, request handler and shared
        /// configuration objects, then empties the in-memory links, JSON and messages.
        /// </summary>
        private void ReleaseResources(object sender, EventArgs e)
        {
            // A part that was never created (no browser engine on this machine) is skipped.
            chromiumBrowser?.Dispose();
            engineControl?.Dispose();
            gridConf?.Dispose();

            linkSpider?.Dispose();
            requestHandler?.Dispose();

            linkBll?.Dispose();

            linkModels.Clear();
            productJson = new JObject();
            infoMessages.Clear();
            helperText = "";
        }
        /// <summary>
        /// Builds and places the controls. Before creating any control, it points
        /// ExporterRefItem.Instance.timer_over_stop at ResetTimer, so that shared object can call
        /// back into this form. Wiring set here: btnLoadLinks runs FetchImageLinks.
        /// btnStartRegister runs StartRegister when clicked and opens popupMenuStart (运行测试, 启动登记,
        /// 上传登记, 暂停登记) as its drop-down. Double-clicking the five boxes other than txtProgress goes
        /// to EditBox_DoubleClick. linkRegister opens the result pages. The form's Load and
        /// FormClosed events run setup and cleanup.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubFormTaobaoLink));

            ExporterRefItem.Instance.timer_over_stop =
               new ExporterRefItem.time_over_process(ResetTimer);

            this.btnLoadLinks = new DevExpress.XtraEditors.SimpleButton();
            this.btnRegisterOnSale = new DevExpress.XtraEditors.SimpleButton();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barBtnRunTest = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnStartRegister = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnUploadRegister = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnStopRegister = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnExportSellers = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnExportSellerAddrs = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnExportSummary = new DevExpress.XtraBars.BarButtonItem();
            this.btnStartRegister = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenuStart = new DevExpress.XtraBars.PopupMenu(this.components);
            this.txtProgress = new DevExpress.XtraEditors.TextEdit();
            this.txtPage = new DevExpress.XtraEditors.TextEdit();
            this.txtMessage = new DevExpress.XtraEditors.TextEdit();
            this.txtStart = new DevExpress.XtraEditors.TextEdit();
            this.txtSum = new DevExpress.XtraEditors.TextEdit();
            this.txtRest = new DevExpress.XtraEditors.TextEdit();
            this.chkLoopRegister = new DevExpress.XtraEditors.CheckEdit();
            this.linkRegister = new System.Windows.Forms.LinkLabel();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.layoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItemGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemProgress = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutItemSeller = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemPage = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemFetchStatus = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemMessage = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemStatus = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemSplit = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.alertControl1 = new DevExpress.XtraBars.Alerter.AlertControl();
            this.btnFetchStatus = new DevExpress.XtraEditors.SimpleButton();
            this.btnMessage = new DevExpress.XtraEditors.SimpleButton();
            this.simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
            this.barManager2 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControl2Left = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2Right = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2Bottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2Top = new DevExpress.XtraBars.BarDockControl();
            this.btnSellerFilter = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenuSeller = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProgress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMessage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRest.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLoopRegister.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemSeller)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemFetchStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemSplit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alertControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSeller)).BeginInit();
            this.SuspendLayout();
            // 
            // btnLoadLinks
            // 
            this.btnLoadLinks.Location = new System.Drawing.Point(12, 12);
            this.btnLoadLinks.Name = "btnLoadLinks";
            this.btnLoadLinks.Size = new System.Drawing.Size(85, 24);
            this.btnLoadLinks.TabIndex = 0;
            this.btnLoadLinks.Text = "加载拍卖链接";
            this.btnLoadLinks.Click += new System.EventHandler(this.FetchImageLinks);
            // 
            // btnRegisterOnSale
            // 
            this.btnRegisterOnSale.Location = new System.Drawing.Point(101, 12);
            this.btnRegisterOnSale.Name = "btnRegisterOnSale";
            this.btnRegisterOnSale.Size = new System.Drawing.Size(85, 24);
            this.btnRegisterOnSale.TabIndex = 1;
            this.btnRegisterOnSale.Text = "登记在售";
            this.btnRegisterOnSale.Visible = false;
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnRunTest,
            this.barBtnStartRegister,
            this.barBtnUploadRegister,
            this.barBtnExportSellers,
            this.barBtnExportSellerAddrs,
            this.barBtnExportSummary,
            this.barBtnStopRegister});
            this.barManager1.MaxItemId = 7;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(1184, 0);
            this.barDockControlTop.Visible = false;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 699);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(1184, 0);
            this.barDockControlBottom.Visible = false;
            // 
            // barBtnRunTest
            // 
            this.barBtnRunTest.Caption = "运行测试";
            this.barBtnRunTest.Id = 0;
            this.barBtnRunTest.Name = "barBtnRunTest";
            this.barBtnRunTest.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnRunTest_ItemClick);
            // 
            // barBtnStartRegister
            // 
            this.barBtnStartRegister.Caption = "启动登记";
            this.barBtnStartRegister.Id = 1;
            this.barBtnStartRegister.Name = "barBtnStartRegister";
            this.barBtnStartRegister.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnStartRegister_ItemClick);
            // 
            // barBtnUploadRegister
            // 
            this.barBtnUploadRegister.Caption = "上传登记";
            this.barBtnUploadRegister.Id = 2;
            this.barBtnUploadRegister.Name = "barBtnUploadRegister";
            this.barBtnUploadRegister.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.UploadRegister);
            // 
            // barBtnStopRegister
            // 
            this.barBtnStopRegister.Caption = "暂停登记";
            this.barBtnStopRegister.Id = 6;
            this.barBtnStopRegister.Name = "barBtnStopRegister";
            this.barBtnStopRegister.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.StopRegister);
            // 
            // barBtnExportSellers
            // 
            this.barBtnExportSellers.Caption = "导出登记卖家列表";
            this.barBtnExportSellers.Id = 3;
            this.barBtnExportSellers.Name = "barBtnExportSellers";
            // 
            // barBtnExportSellerAddrs
            // 
            this.barBtnExportSellerAddrs.Caption = "导出登记拍卖链接卖家地址列表";
            this.barBtnExportSellerAddrs.Id = 4;
            this.barBtnExportSellerAddrs.Name = "barBtnExportSellerAddrs";
            // 
            // barBtnExportSummary
            // 
            this.barBtnExportSummary.Caption = "导出卖家拍卖链接登记数量汇总";
            this.barBtnExportSummary.Id = 5;
            this.barBtnExportSummary.Name = "barBtnExportSummary";
            // 
            // btnStartRegister
            // 
            this.btnStartRegister.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(155)))), ((int)(((byte)(155)))));
            this.btnStartRegister.Appearance.Options.UseBackColor = true;
            this.btnStartRegister.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnStartRegister.DropDownControl = this.popupMenuStart;
            this.btnStartRegister.Location = new System.Drawing.Point(188, 12);
            this.btnStartRegister.Name = "btnStartRegister";
            this.btnStartRegister.Size = new System.Drawing.Size(85, 24);
            this.btnStartRegister.TabIndex = 1;
            this.btnStartRegister.Text = "开始登记(&R)";
            this.btnStartRegister.ToolTip = "开始登记";
            this.btnStartRegister.Click += new System.EventHandler(this.StartRegister);
            // 
            // popupMenuStart
            // 
            this.popupMenuStart.ItemLinks.Add(this.barBtnRunTest);
            this.popupMenuStart.ItemLinks.Add(this.barBtnStartRegister);
            this.popupMenuStart.ItemLinks.Add(this.barBtnUploadRegister);
            this.popupMenuStart.ItemLinks.Add(this.barBtnStopRegister);
            this.popupMenuStart.Manager = this.barManager1;
            this.popupMenuStart.Name = "popupMenuStart";
            // 
            // txtProgress
            // 
            this.txtProgress.EditValue = "18500";
            this.txtProgress.Location = new System.Drawing.Point(153, 12);
            this.txtProgress.Name = "txtProgress";
            this.txtProgress.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.txtProgress.Properties.Appearance.Font = new System.Drawing.Font("宋体", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtProgress.Properties.Appearance.Options.UseBackColor = true;
            this.txtProgress.Properties.Appearance.Options.UseFont = true;
            this.txtProgress.Properties.ReadOnly = true;
            this.txtProgress.Size = new System.Drawing.Size(54, 18);
            this.txtProgress.TabIndex = 2;
            // 
            // txtPage
            // 
            this.txtPage.Location = new System.Drawing.Point(101, 12);
            this.txtPage.Name = "txtPage";
            this.txtPage.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.txtPage.Properties.Appearance.Font = new System.Drawing.Font("宋体", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPage.Properties.Appearance.Options.UseBackColor = true;
            this.txtPage.Properties.Appearance.Options.UseFont = true;
            this.txtPage.Properties.ReadOnly = true;
            this.txtPage.DoubleClick += new System.EventHandler(this.EditBox_DoubleClick);
            this.txtPage.Size = new System.Drawing.Size(46, 18);
            this.txtPage.TabIndex = 108;
            // 
            // txtMessage
            // 
            this.txtMessage.Location = new System.Drawing.Point(207, 12);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.txtMessage.Properties.Appearance.Font = new System.Drawing.Font("宋体", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMessage.Properties.Appearance.Options.UseBackColor = true;
            this.txtMessage.Properties.Appearance.Options.UseFont = true;
            this.txtMessage.Properties.ReadOnly = true;
            this.txtMessage.DoubleClick += new System.EventHandler(this.EditBox_DoubleClick);
            this.txtMessage.Size = new System.Drawing.Size(90, 18);
            this.txtMessage.TabIndex = 109;
            // 
            // txtStart
            // 
            this.txtStart.Location = new System.Drawing.Point(338, 12);
            this.txtStart.Name = "txtStart";
            this.txtStart.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.txtStart.Properties.Appearance.Font = new System.Drawing.Font("宋体", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtStart.Properties.Appearance.Options.UseBackColor = true;
            this.txtStart.Properties.Appearance.Options.UseFont = true;
            this.txtStart.Properties.ReadOnly = true;
            this.txtStart.DoubleClick += new System.EventHandler(this.EditBox_DoubleClick);
            this.txtStart.Size = new System.Drawing.Size(127, 18);
            this.txtStart.TabIndex = 110;
            // 
            // txtSum
            // 
            this.txtSum.Location = new System.Drawing.Point(470, 12);
            this.txtSum.Name = "txtSum";
            this.txtSum.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.txtSum.Properties.Appearance.Font = new System.Drawing.Font("宋体", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSum.Properties.Appearance.Options.UseBackColor = true;
            this.txtSum.Properties.Appearance.Options.UseFont = true;
            this.txtSum.Properties.ReadOnly = true;
            this.txtSum.DoubleClick += new System.EventHandler(this.EditBox_DoubleClick);
            this.txtSum.Size = new System.Drawing.Size(127, 18);
            this.txtSum.TabIndex = 111;
            // 
            // txtRest
            // 
            this.txtRest.Location = new System.Drawing.Point(813, 12);
            this.txtRest.Name = "txtRest";
            this.txtRest.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.txtRest.Properties.Appearance.Font = new System.Drawing.Font("宋体", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRest.Properties.Appearance.Options.UseBackColor = true;
            this.txtRest.Properties.Appearance.Options.UseFont = true;
            this.txtRest.Properties.ReadOnly = true;
            this.txtRest.DoubleClick += new System.EventHandler(this.EditBox_DoubleClick);
            this.txtRest.Size = new System.Drawing.Size(127, 18);
            this.txtRest.TabIndex = 112;
            // 
            // chkLoopRegister
            // 
            this.chkLoopRegister.Location = new System.Drawing.Point(768, 12);
            this.chkLoopRegister.Name = "chkLoopRegister";
            this.chkLoopRegister.Properties.Caption = "循环登记";
            this.chkLoopRegister.Size = new System.Drawing.Size(62, 19);
            this.chkLoopRegister.TabIndex = 113;
            // 
            // linkRegister
            // 
            this.linkRegister.AutoSize = true;
            this.linkRegister.BackColor = System.Drawing.SystemColors.Control;
            this.linkRegister.Location = new System.Drawing.Point(907, 20);
            this.linkRegister.Name = "linkRegister";
            this.linkRegister.Size = new System.Drawing.Size(30, 12);
            this.linkRegister.TabIndex = 114;
            this.linkRegister.TabStop = true;
            this.linkRegister.Text = "登记";
            this.linkRegister.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkRegister_LinkClicked);
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 42);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.layoutControl1);
            this.splitContainerControl1.Panel1.Controls.Add(this.groupControl1);
            this.splitContainerControl1.Panel1.Controls.Add(this.simpleButton1);
            this.splitContainerControl1.Panel1.Text = "stepcommon";
            this.splitContainerControl1.Panel2.Controls.Add(this.btnMessage);
            this.splitContainerControl1.Panel2.Controls.Add(this.btnFetchStatus);
            this.splitContainerControl1.Panel2.Text = "statushelper";
            this.splitContainerControl1.Size = new System.Drawing.Size(1184, 657);
            this.splitContainerControl1.SplitterPosition = 983;
            this.splitContainerControl1.TabIndex = 115;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.gridControl1);
            this.layoutControl1.Controls.Add(this.progressBar);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 66);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutRoot;
            this.layoutControl1.Size = new System.Drawing.Size(979, 589);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // gridControl1
            // 
            this.gridControl1.Location = new System.Drawing.Point(12, 12);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(955, 565);
            this.gridControl1.TabIndex = 4;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(0, 604);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(979, 18);
            this.progressBar.StyleController = this.layoutControl1;
            this.progressBar.TabIndex = 5;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.linkRegister);
            this.groupControl1.Controls.Add(this.chkLoopRegister);
            this.groupControl1.Controls.Add(this.txtRest);
            this.groupControl1.Controls.Add(this.txtSum);
            this.groupControl1.Controls.Add(this.txtStart);
            this.groupControl1.Controls.Add(this.txtMessage);
            this.groupControl1.Controls.Add(this.txtPage);
            this.groupControl1.Controls.Add(this.txtProgress);
            this.groupControl1.Controls.Add(this.btnStartRegister);
            this.groupControl1.Controls.Add(this.btnRegisterOnSale);
            this.groupControl1.Controls.Add(this.btnLoadLinks);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(979, 66);
            this.groupControl1.TabIndex = 3;
            this.groupControl1.Text = "groupControl1";
            // 
            // layoutRoot
            // 
            this.layoutRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutRoot.GroupBordersVisible = false;
            this.layoutRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItemGrid,
            this.layoutItemProgress,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.emptySpaceItem3,
            this.emptySpaceItem4,
            this.emptySpaceItem5,
            this.emptySpaceItem6,
            this.layoutItemSeller,
            this.layoutControlItem7,
            this.layoutItemPage,
            this.layoutItemStatus,
            this.layoutItemSplit,
            this.layoutControlItem8,
            this.simpleSeparator1});
            this.layoutRoot.Location = new System.Drawing.Point(0, 0);
            this.layoutRoot.Name = "Root";
            this.layoutRoot.Padding = new DevExpress.XtraLayout.Padding(12, 12, 12, 12);
            this.layoutRoot.Size = new System.Drawing.Size(979, 622);
            this.layoutRoot.TextVisible = false;
            // 
            // layoutItemGrid
            // 
            this.layoutItemGrid.Control = this.gridControl1;
            this.layoutItemGrid.Location = new System.Drawing.Point(0, 0);
            this.layoutItemGrid.MaxSize = new System.Drawing.Size(2000, 2000);
            this.layoutItemGrid.MinSize = new System.Drawing.Size(50, 50);
            this.layoutItemGrid.Name = "layoutItemGrid";
            this.layoutItemGrid.Size = new System.Drawing.Size(961, 571);
            this.layoutItemGrid.Text = "layoutItemGrid";
            this.layoutItemGrid.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemGrid.TextVisible = false;
            // 
            // layoutItemProgress
            // 
            this.layoutItemProgress.Control = this.progressBar;
            this.layoutItemProgress.Location = new System.Drawing.Point(0, 571);
            this.layoutItemProgress.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutItemProgress.MinSize = new System.Drawing.Size(5, 24);
            this.layoutItemProgress.Name = "layoutItemProgress";
            this.layoutItemProgress.Size = new System.Drawing.Size(961, 24);
            this.layoutItemProgress.Text = "layoutItemProgress";
            this.layoutItemProgress.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemProgress.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 595);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(961, 27);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Location = new System.Drawing.Point(411, 571);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(68, 24);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(68, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(68, 24);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Location = new System.Drawing.Point(481, 571);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(68, 24);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(68, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(68, 24);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Location = new System.Drawing.Point(549, 571);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(144, 24);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(144, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(144, 24);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Location = new System.Drawing.Point(693, 571);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(118, 24);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(118, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(118, 24);
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(395, 571);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(16, 24);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(693, 571);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(268, 24);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(231, 571);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(118, 24);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(119, 571);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(112, 24);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(47, 571);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(72, 24);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 571);
            this.emptySpaceItem6.MaxSize = new System.Drawing.Size(47, 24);
            this.emptySpaceItem6.MinSize = new System.Drawing.Size(47, 24);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(47, 24);
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutItemSeller
            // 
            this.layoutItemSeller.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutItemSeller.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutItemSeller.Control = this.btnSellerFilter;
            this.layoutItemSeller.Location = new System.Drawing.Point(721, 571);
            this.layoutItemSeller.MaxSize = new System.Drawing.Size(115, 24);
            this.layoutItemSeller.MinSize = new System.Drawing.Size(115, 24);
            this.layoutItemSeller.Name = "layoutItemSeller";
            this.layoutItemSeller.Size = new System.Drawing.Size(115, 24);
            this.layoutItemSeller.Text = "卖家";
            this.layoutItemSeller.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutItemSeller.TextSize = new System.Drawing.Size(39, 14);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Location = new System.Drawing.Point(836, 571);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(125, 24);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(125, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(125, 24);
            this.layoutControlItem7.Text = "layoutControlItem7";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutItemPage
            // 
            this.layoutItemPage.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutItemPage.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutItemPage.Control = this.txtProgress;
            this.layoutItemPage.Location = new System.Drawing.Point(100, 571);
            this.layoutItemPage.MaxSize = new System.Drawing.Size(60, 24);
            this.layoutItemPage.MinSize = new System.Drawing.Size(60, 24);
            this.layoutItemPage.Name = "layoutItemPage";
            this.layoutItemPage.Size = new System.Drawing.Size(60, 24);
            this.layoutItemPage.Text = "分页";
            this.layoutItemPage.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutItemPage.TextSize = new System.Drawing.Size(24, 14);
            // 
            // layoutItemFetchStatus
            // 
            this.layoutItemFetchStatus.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutItemFetchStatus.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutItemFetchStatus.Control = this.btnFetchStatus;
            this.layoutItemFetchStatus.Location = new System.Drawing.Point(0, 0);
            this.layoutItemFetchStatus.MaxSize = new System.Drawing.Size(70, 22);
            this.layoutItemFetchStatus.MinSize = new System.Drawing.Size(70, 22);
            this.layoutItemFetchStatus.Name = "layoutItemFetchStatus";
            this.layoutItemFetchStatus.Size = new System.Drawing.Size(70, 22);
            this.layoutItemFetchStatus.Text = "抓取状态";
            this.layoutItemFetchStatus.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutItemFetchStatus.TextSize = new System.Drawing.Size(56, 14);
            // 
            // layoutItemMessage
            // 
            this.layoutItemMessage.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutItemMessage.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutItemMessage.Control = this.btnMessage;
            this.layoutItemMessage.Location = new System.Drawing.Point(70, 0);
            this.layoutItemMessage.MaxSize = new System.Drawing.Size(46, 22);
            this.layoutItemMessage.MinSize = new System.Drawing.Size(46, 22);
            this.layoutItemMessage.Name = "layoutItemMessage";
            this.layoutItemMessage.Size = new System.Drawing.Size(46, 22);
            this.layoutItemMessage.Text = "消息:";
            this.layoutItemMessage.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutItemMessage.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutItemStatus
            // 
            this.layoutItemStatus.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutItemStatus.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutItemStatus.Location = new System.Drawing.Point(0, 0);
            this.layoutItemStatus.MaxSize = new System.Drawing.Size(299, 42);
            this.layoutItemStatus.MinSize = new System.Drawing.Size(299, 42);
            this.layoutItemStatus.Name = "layoutItemStatus";
            this.layoutItemStatus.Size = new System.Drawing.Size(299, 42);
            this.layoutItemStatus.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemStatus.Text = "执行状态";
            this.layoutItemStatus.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutItemStatus.TextSize = new System.Drawing.Size(56, 14);
            // 
            // layoutItemSplit
            // 
            this.layoutItemSplit.Location = new System.Drawing.Point(0, 0);
            this.layoutItemSplit.Name = "layoutItemSplit";
            this.layoutItemSplit.Size = new System.Drawing.Size(1184, 657);
            this.layoutItemSplit.Text = "layoutItemSplit";
            this.layoutItemSplit.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemSplit.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Location = new System.Drawing.Point(186, 571);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(45, 24);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(45, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(45, 24);
            this.layoutControlItem8.Text = "layoutControlItem8";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(95, 571);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(5, 24);
            // 
            // alertControl1
            // 
            this.alertControl1.AppearanceCaption.Options.UseTextOptions = true;
            this.alertControl1.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.alertControl1.AppearanceCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.alertControl1.AppearanceCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.alertControl1.AppearanceHotCaption.Options.UseTextOptions = true;
            this.alertControl1.AppearanceHotCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.alertControl1.AppearanceHotCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.alertControl1.AppearanceHotCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.alertControl1.AppearanceText.Options.UseTextOptions = true;
            this.alertControl1.AppearanceText.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.alertControl1.AppearanceText.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.alertControl1.AppearanceText.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // btnFetchStatus
            // 
            this.btnFetchStatus.Location = new System.Drawing.Point(8, 0);
            this.btnFetchStatus.Name = "btnFetchStatus";
            this.btnFetchStatus.Size = new System.Drawing.Size(62, 24);
            this.btnFetchStatus.TabIndex = 1;
            this.btnFetchStatus.Text = "查看详情";
            this.btnFetchStatus.Click += new System.EventHandler(this.btnFetchStatus_Click);
            // 
            // btnMessage
            // 
            this.btnMessage.Location = new System.Drawing.Point(78, 0);
            this.btnMessage.Name = "btnMessage";
            this.btnMessage.Size = new System.Drawing.Size(118, 24);
            this.btnMessage.TabIndex = 2;
            this.btnMessage.Text = "查看详情";
            this.btnMessage.Click += new System.EventHandler(this.btnMessage_Click);
            // 
            // simpleSeparator2
            // 
            this.simpleSeparator2.AllowHotTrack = false;
            this.simpleSeparator2.Location = new System.Drawing.Point(789, 571);
            this.simpleSeparator2.Name = "simpleSeparator2";
            this.simpleSeparator2.Size = new System.Drawing.Size(47, 24);
            // 
            // barManager2
            // 
            this.barManager2.DockControls.Add(this.barDockControl2Top);
            this.barManager2.DockControls.Add(this.barDockControl2Left);
            this.barManager2.DockControls.Add(this.barDockControl2Right);
            this.barManager2.DockControls.Add(this.barDockControl2Bottom);
            this.barManager2.Form = this;
            this.barManager2.MaxItemId = 0;
            // 
            // barDockControl2Left
            // 
            this.barDockControl2Left.CausesValidation = false;
            this.barDockControl2Left.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl2Left.Location = new System.Drawing.Point(0, 0);
            this.barDockControl2Left.Manager = this.barManager2;
            this.barDockControl2Left.Size = new System.Drawing.Size(0, 699);
            this.barDockControl2Left.Visible = false;
            // 
            // barDockControl2Right
            // 
            this.barDockControl2Right.CausesValidation = false;
            this.barDockControl2Right.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl2Right.Location = new System.Drawing.Point(1184, 0);
            this.barDockControl2Right.Manager = this.barManager2;
            this.barDockControl2Right.Size = new System.Drawing.Size(0, 699);
            this.barDockControl2Right.Visible = false;
            // 
            // barDockControl2Bottom
            // 
            this.barDockControl2Bottom.CausesValidation = false;
            this.barDockControl2Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2Bottom.Location = new System.Drawing.Point(0, 699);
            this.barDockControl2Bottom.Manager = this.barManager2;
            this.barDockControl2Bottom.Size = new System.Drawing.Size(1184, 0);
            this.barDockControl2Bottom.Visible = false;
            // 
            // barDockControl2Top
            // 
            this.barDockControl2Top.CausesValidation = false;
            this.barDockControl2Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl2Top.Location = new System.Drawing.Point(0, 0);
            this.barDockControl2Top.Manager = this.barManager2;
            this.barDockControl2Top.Size = new System.Drawing.Size(1184, 0);
            this.barDockControl2Top.Visible = false;
            // 
            // btnSellerFilter
            // 
            this.btnSellerFilter.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnSellerFilter.DropDownControl = this.popupMenuSeller;
            this.btnSellerFilter.Location = new System.Drawing.Point(721, 571);
            this.btnSellerFilter.Name = "btnSellerFilter";
            this.btnSellerFilter.Size = new System.Drawing.Size(50, 24);
            this.btnSellerFilter.TabIndex = 2;
            this.btnSellerFilter.Text = "全部";
            this.btnSellerFilter.ToolTip = "过滤登记卖家";
            // 
            // popupMenuSeller
            // 
            this.popupMenuSeller.Manager = this.barManager1;
            this.popupMenuSeller.Name = "popupMenuSeller";
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 699);
            this.barDockControlLeft.Visible = false;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1184, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 699);
            this.barDockControlRight.Visible = false;
            // 
            // SubFormTaobaoLink
            // 
            this.Appearance.Options.UseFont = true;
            this.ClientSize = new System.Drawing.Size(1184, 699);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.barDockControl2Left);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControl2Right);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControl2Bottom);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SubFormTaobaoLink";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登记拍卖链接";
            this.Load += new System.EventHandler(this.SubFormTaobaoLink_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ReleaseResources);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProgress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMessage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRest.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLoopRegister.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemSeller)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemFetchStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemSplit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alertControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSeller)).EndInit();
            this.ResumeLayout(false);

        }

        /////////////////////////
        //拍卖链接登记任务配置设置
        /////////////////////////
        public void SetupCef(string config = "")
        {
            // Stays true unless building the configuration or the spider throws.
            bool created = true;
            // 引擎: created once, filling the page's free split panel under its two buttons;
            // chromiumBrowser is its browser, whose back button and Backspace go back.
            if (null == engineControl)
            {
                engineControl = new bstcef.EngineControl();
                engineControl.Dock = DockStyle.Fill;
                // The 26-pixel top padding keeps the docked engine below btnFetchStatus and
                // btnMessage, which sit at y 0 with a height of 24.
                splitContainerControl1.Panel2.Padding = new Padding(0, 26, 0, 0);
                splitContainerControl1.Panel2.Controls.Add(engineControl);
                // The browser must be created before engineControl.Browser is read on the next
                // line.
                engineControl.createBrowser();
                chromiumBrowser = engineControl.Browser;
                // XButton1 is the mouse's side "back" button, so both it and the Backspace key in
                // the next handler lead to the same history step.
                chromiumBrowser.MouseDown += (s, e) => { if (e.Button == MouseButtons.XButton1) BrowserGoBack(s, e); };
                chromiumBrowser.KeyDown += (s, e) => { if (e.KeyCode == Keys.Back) BrowserGoBack(s, e); };
            }
            try
            {
                // Each call builds a new spider bound to the same engineControl. Handlers that
                // RunRegister attached to a previous spider stay on that previous object.
                MockRefItem confItem = new MockRefItem();
                //登记拍卖链接
                TaobaoLinkConf linkConf = confItem.GetItem(config);
                linkSpider = new TaobaoLinkSpider(
                    engineControl, linkConf);

                linkBll =
                    TaobaoLinkBLL.Instance;
                //配置
                linkSpider.Conf = linkConf;
                // This lets the spider report its messages through AddInfo into txtMessage and
                // infoMessages.
                linkSpider.AddInfoFunc = AddInfo;
            }
            catch(Exception ex)
            {
                // The exception text is shown and the method returns. linkSpider keeps whatever
                // value it had before the failing step.
                created = false;
                AddInfo(ex.Message,Color.Red);
            }
            try
            {
                if (!created)
                {
                    return;
                }
            }
            catch(Exception ex)
            {
                AddInfo(ex.Message,Color.Red);
            }
        }
        /// <summary>
        /// Prepares the request handler that captures the browser's responses for a run. It returns
        /// at once when no engine exists. Otherwise it creates the handler on first use, copies the
        /// importer settings from the grid configuration, and sets the single-collect flag and the
        /// ivkstop flag. It then attaches the handler to the engine, creating the browser first if
        /// it has not been initialized yet.
        /// </summary>
        public void SetRespCapturer(
            ECollectModeType collectMode, bool ivkstop = false)
        {
            if(null == engineControl)
            {
                return;
            }
            if(null == requestHandler)
            {
                requestHandler =
                    new bstcef.KeywordCapRequestHandler();
            }
            requestHandler._ImporterEvent =
                TaobaoLink_Default_GridConf.Instance._ImporterEvent;
            // True only for UserSingleCollect. For example, with chkLoopRegister unchecked,
            // GetCollectMode returns UserSingleCollect, so this flag is true.
            requestHandler.m_ExporterEvent =
                (collectMode == ECollectModeType.UserSingleCollect);
            requestHandler._ConstructorEvent =
                ivkstop;
            if(!engineControl.IsBrowserInitialized)
            {
                engineControl.createBrowser();
                engineControl.RequestHandler = requestHandler;
            }
            else
            {
                engineControl.ShowInITaskbar =
                    true;
                engineControl.RequestHandler = requestHandler;
            }
        }

        //拍卖链接登记任务执行
        private void RunRegister()
        {
            // Stops the local server before anything else, including in the cases that return
            // early below.
            tomcatManager.stopTomcat();

            // Mode 0 means no registration time has been configured. The user is told where to set
            // one, and nothing runs.
            if (0 == linkSpider.
                Conf.listen.nRegisterMode)
            {
                XtraMessageBox.Show(string.Format(
                    "请在【淘宝拍卖链接和阿里拍卖链接定时登记配置->定时登记时间设置】" +
                    "中设置好登记时间"));
                return;
            }

            //如果正在执行则返回
            if (linkSpider.IsRunning)
            {
                // A second start while the spider is busy is ignored without any message.
                return;
            }

            linkSpider._RemoveEvent =
                TaobaoLink_Default_GridConf.Instance._SaveEvent;

            // captureSet records whether capture setup succeeded. Modes 1 and 3 skip the run
            // silently when it failed, while modes 2 and 4 add a red message. The exception text
            // itself has already been reported.
            var captureSet = true;
            try
            {
                SetRespCapturer(
                   GetCollectMode());
            }
            catch (Exception ex)
            {
                captureSet = false;
                AddInfo(ex.Message, Color.Red);
            }
            //重置结果保存文件
            linkSpider.ResultFile().
               Truncate();
            // Each handler is removed before it is added, so repeated runs on the same spider
            // attach it only once. Removing a handler that was never attached has no effect in C#.
            linkSpider.
                ProgressChanged -= UpdateProgress;
            linkSpider.
                LinkFetched -= OnLinkFetched;
            linkSpider.
                LinksFetched -= OnLinksFetched;

            linkSpider.
                ProgressChanged += UpdateProgress;
            linkSpider.
                LinkFetched += OnLinkFetched;
            linkSpider.
                LinksFetched += OnLinksFetched;

            // Modes 1 and 3 record at once. Modes 2 and 4 pass the listen settings to a new
            // TimedRegister. Any other value does nothing, and mode 0 has already returned above.
            switch(linkSpider.
                Conf.listen.nRegisterMode)
            {
                //登记拍卖链接和阿里拍卖链接登记
                case 1:
                case 3:
                    if (captureSet)
                    {
                        linkSpider.
                          RecordAllAndPub();
                    }
                    break;
                //定时登记拍卖链接和阿里拍卖链接
                case 2:
                case 4:
                    if(captureSet)
                    {
                        TimedRegister timedRegister = new TimedRegister();
                        timedRegister.timer_process(linkSpider.
                            Conf.listen);
                    }
                    else
                    {
                        AddInfo(
                            "定时登记拍卖链接设置失败",
                            Color.Red);
                    }
                    break;
                default:
                    break;
            }
        }
        //停止所有的任务工作
        public void StopAll()
        {
            tomcatManager.stopTomcat();

            RegisterService registerService = new RegisterService();
            registerService.StopService(ExecuteSpiderEnum.Spider);
            registerService.StopService(ExecuteSpiderEnum.Timer);

            ExecuteLinkSpider.Instance().Stop();

            ExecuteLinkSpiderTimer.instance().Stop();
        }

        /// <summary>
        /// Does nothing when the browser has no earlier page; otherwise it moves back one step in
        /// the browser's history.
        /// </summary>
        private void BrowserGoBack(object sender, EventArgs e)
        {
            if(!chromiumBrowser.CanGoBack)
            {
                return;
            }
            chromiumBrowser.GetBrowser().GoBack();
        }
        /// <summary>
        /// The handlers are removed first, so progress or link events that the spider raises while
        /// stopping no longer update the grid or the progress bar.
        /// </summary>
        private void StopRegister(object sender, EventArgs e)
        {
            linkSpider.
                ProgressChanged -= UpdateProgress;
            linkSpider.
                LinkFetched -= OnLinkFetched;
            linkSpider.
                LinksFetched -= OnLinksFetched;

            StopAll();
        }
        /// <summary>
        /// Called through ExporterRefItem's timer_over_stop delegate, which InitializeComponent
        /// assigns.
        /// </summary>
        internal void ResetTimer(object sender, ItemClickEventArgs e)
        {
            CandidateRefItem timerItem = CandidateRefItem.Instance;
            timerItem.setTimer_partypid(0);
            // 重置定时 re-arms from the settings as they are now, not as an earlier run read them.
            timerItem.Listen = null;
            timerItem.setSystemDefinedTimer();
            timerItem.EmulateModel();
        }
        internal void ShowQueueForm(object sender, ItemClickEventArgs e)
        {
            RegisterQueueForm form = new RegisterQueueForm();
            form.Show();
            // LoadRequests runs after Show, so the form is already visible while it loads.
            form.
                LoadRequests();
        }
        /// <summary>
        /// Opens the activation form without blocking and passes it three values taken from the
        /// shared configuration's _ImporterEvent.
        /// </summary>
        internal void ShowActivationForm(object sender, ItemClickEventArgs e)
        {
            _CompilerEvent engine = new _CompilerEvent();
            engine.Show();
            engine.ActivationMsg(
                TaobaoLink_Default_Conf.Instance._ImporterEvent._BootstrapEvent,
                TaobaoLink_Default_Conf.Instance._ImporterEvent._ManagerEvent,
                TaobaoLink_Default_Conf.Instance._ImporterEvent._CreateEvent);
        }
        /// <summary>
        /// Disables the start button before checking, so a second click cannot start another
        /// request during the check. CanRequest decides from the spider's running state, the
        /// identifier and the spider's process id. A refusal re-enables the button and explains how
        /// to end the current run first.
        /// </summary>
        private async void StartRegister(object sender, EventArgs e)
        {
            MockRefItem confItem = new MockRefItem();
            btnStartRegister.Enabled = false;
            _DestroyModel something = new _DestroyModel();
            object identifier = IdentifierDefine.TaobaoLink_Taobao;
            var store = RegisterRequests.Instance.CanRequest(linkSpider.IsRunning, identifier, linkSpider.ProcessId);
            var enabled = store.isEnable;
            if(!enabled)
            {
                btnStartRegister.Enabled = true;
                XtraMessageBox.Show(string.Format(
                    "目前已经在登记,需要点击暂停登记停止此次登记，" +
                    "再点击结束本次登记后重新登记"));
                return;
            }
            //启动登记拍卖链接后，需要记录下本地编辑框的值，因为此时再去读工作表中的数据是不合时宜的
            TaobaoLink_Default_Conf.Instance._SettleEvent();

            // idEvent is the identifier's integer value written as a string. The counts and wait
            // time start empty, the status starts as active, and the start time is the current
            // time.
            var executeInfo = new T_EXECUTE_INFO
            {
                configEvent = ADefine.TaobaoLink,
                idEvent = ((int)identifier).ToString(),
                statusEvent = ExecuteInfoBLL.STATUS_ACTIVE,
                fetchedCountEvent = "",
                startTime = DateTimeHelper.GetDateTime(),
                waitTime = "",
            };
            // A new configuration object is filled by _ApplyEvent and serialized to JSON, which
            // becomes the request's criteria.
            var conf = new TaobaoLink_Default_Conf();
            conf._ApplyEvent();
            executeInfo.criteriaEvent = conf.
                ToJsonString();
            store = RegisterRequests.Instance.
                AddRequest(executeInfo);
            var added = store.isEnable;
            // On success the start button and the loop checkbox stay disabled. On failure only the
            // start button is enabled again; in both cases the loop checkbox stays disabled and
            // the seller filter is enabled.
            if (added)
            {
                XtraMessageBox.Show("接收登记请求成功");
                RegisterRequestState.Instance.GetMessage((int)identifier);
                btnStartRegister.Enabled = false;
                chkLoopRegister.Enabled = false;
                btnSellerFilter.Enabled = true;
            }
            else
            {
                XtraMessageBox.Show("接收登记请求失败");
                btnStartRegister.Enabled = true;
                chkLoopRegister.Enabled = false;
                btnSellerFilter.Enabled = true;
            }
        }
        /// <summary>
        /// Builds the upload list, calling _SettleEvent before _PostEvent, then hands it to the
        /// export service. The service reports messages through AddInfo and results through
        /// UpdateProgress. The alert appears after OrderExport returns, whatever the result, and
        /// its text says only that a request was attempted.
        /// </summary>
        private void UploadRegister(object sender, EventArgs e)
        {
            KD_ORDER_COLLECT_LIST ord = new KD_ORDER_COLLECT_LIST();
            ord._SettleEvent();
            ord._PostEvent();

            var service = new KD_ORDER_COLLECT_LIST_Service();
            service.
                AddInfoFunc = AddInfo;
            service.
                AddResultFunc = UpdateProgress;
            service.OrderExport(ord, ord._PatchEvent);
            alertControl1.Show(this, this.Text, string.Format(
            "尝试提交发送登记上传请求:登记内容{0}",
            ord._IssueEvent.ToJsonString()));
        }
        /// <summary>
        /// Runs two passes through HtmlParser: an image-link pass ending in m_LogEvent, and a title
        /// pass ending in SearchEvent. Each pass first waits on ListReduce. fetchAnswer brackets
        /// only the first pass: BeginFetch is called before it and StopEvent after it.
        /// </summary>
        private async void FetchImageLinks(object sender, EventArgs e)
        {
            FetchAnswer fetchAnswer = FetchAnswer.instance();
            fetchAnswer.BeginFetch();
            
            _CloneModel pathStore = new _CloneModel();
            var fetchPaths = pathStore.
                _RemoveEvent();

            // This table replaces the paths that _RemoveEvent returned. Keys 2, 4 and 5 give empty
            // paths, and any _ImporterEvent outside 1 to 5 makes the lookups below throw
            // KeyNotFoundException.
            var paths = new Dictionary<int, string>();
            paths.Add(1, "/image2/url");
            paths.Add(2, "");
            paths.Add(3, "/image2/url;/longdesc");
            paths.Add(4, "");
            paths.Add(5, "");
            fetchPaths = paths;

            var imageProcess = new FetchRequest();
            imageProcess.
                ActivationMsg(
                "v2/taobaolink/fetch",
                "获取图片链接错误:fetchType==null");

            ANALYSIS_TASK analysis_task =
                new ANALYSIS_TASK();
            // Clearing the field with &= 0 and then using |= 4 leaves it at exactly 4, whatever it
            // held before. A saved task, when one exists, replaces the whole object just below.
            analysis_task.
                xml_source_configEvent &= 0;
            analysis_task.
                xml_source_configEvent |=
                4;

            SavedAnalysisTask taskConf = new SavedAnalysisTask();
            ANALYSIS_TASK savedTask =
                taskConf.
                LoadTask();
            if(null != savedTask)
            {
                analysis_task = savedTask;
            }
            HtmlParser parser = new HtmlParser();
            int delay =
                2700;
            // delay is 2700 at this point, so the condition is always true and the await always
            // runs.
            if(delay !=
                1)
            {
                await parser.
                    ListReduce(delay);
            }
            // The path key comes from _ImporterEvent, whether it belongs to the saved task or to
            // the new one.
            var fetchType = analysis_task.
                _ImporterEvent;
            parser.
                m_LogEvent(
                fetchType,
                fetchPaths[fetchType],
                "global_preUpload");

            parser._SortEvent();
            fetchAnswer.StopEvent();

            FetchRequest titleProcess =
                new FetchRequest();
            titleProcess.
                ActivationMsg(
                "v2/taobaolink/fetchtitle/",
                "获取宝贝标题链接错误:no-params-direct-value");

            // The same clear-then-set step leaves the title field at exactly 1, unless the saved
            // task replaces the object again.
            analysis_task.
                xml_source_titleEvent &= 0;
            analysis_task.
                xml_source_titleEvent |=
                1;
            if (null != savedTask)
            {
                analysis_task = savedTask;
            }
            delay = 2700;
            if (delay !=
                1)
            {
                await parser.
                    ListReduce(delay);
            }
            fetchType = analysis_task.
                _ImporterEvent;
            parser.
                SearchEvent(
                fetchType,
                fetchPaths[fetchType],
                "global_preUpload");

            parser._SortEvent();
        }

        /// <summary>
        /// Starts BackgroundWork on a pool task. While it runs, the loop below appends " ." to
        /// txtMessage up to 100 times, each time through Invoke onto the UI thread, which is free
        /// because this method awaits. The task always yields 0, so txtMessage finally shows "0".
        /// Reading Result after the await does not block.
        /// </summary>
        private async Task<int> RunBackgroundCount()
        {
            //耗时的计算放到后台线程执行，界面不会被阻塞
            var countTask =
                Task.Factory.StartNew<int>(
                () => { BackgroundWork(); return 0; });

            //执行期间显示进度点
            for (int i = 0; i < 100; i++)
            {
                await Task.Run(() =>
                {
                    txtMessage.Invoke((Action)(() =>
                        {
                            txtMessage.Text += " .";
                        }
                        ));
                }
                );
            }

            await countTask;

            //后台计算完成后显示结果
            txtMessage.Text = Convert.ToString(countTask.Result);

            return countTask.Result;
        }
        /// <summary>
        /// A checked loop box gives CommonCollect; an unchecked one gives UserSingleCollect.
        /// </summary>
        private ECollectModeType GetCollectMode()
        {
            return
                chkLoopRegister.Checked ?
                ECollectModeType.CommonCollect:
                ECollectModeType.UserSingleCollect;
        }
        /// <summary>
        /// An empty loop that counts from int.MaxValue down to int.MinValue + 1, which is
        /// 4,294,967,295 iterations, and only uses up time.
        /// </summary>
        private void BackgroundWork()
        {
            for(int i=int.MaxValue;i > int.MinValue;i--) { }
        }
        private bool BuildTable()
        {
            // A fresh list each time; BuildTableRows fills it with the links to show.
            this.gridControl1.DataSource = new BindingList<TaobaoLinkModel>();
            return BuildTableRows();
        }
        /// <summary>
        /// The links not yet registered (none of registeredLinks), by URL.
        /// </summary>
        private JObject FindUnregisteredLinks()
        {
            JObject properties = new JObject();
            foreach (TaobaoLinkModel link in linkModels)
            {
                if (!registeredLinks.Contains(link.URL ?? ""))
                {
                    properties[link.URL ?? ""] = JObject.FromObject(link);
                }
            }
            return properties;
        }
        /// <summary>
        /// Returns false only when the grid's data source is not a
        /// BindingList&lt;TaobaoLinkModel&gt;. Called from BuildTable, which has just set such a
        /// list, it returns true.
        /// </summary>
        private bool BuildTableRows()
        {
            BindingList<TaobaoLinkModel> rows =
                this.gridControl1.DataSource as BindingList<TaobaoLinkModel>;
            if (null == rows)
            {
                return false;
            }
            foreach (TaobaoLinkModel link in SellerLinks(linkModels))
            {
                rows.Add(link);
            }
            return true;
        }
        /// <summary>
        /// Returns when there are no links. Otherwise it sends the Html5Path page to the engine and
        /// then the filesPath page, so the second response follows the first.
        /// </summary>
        private void linkRegister_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            TaobaoLinkModel taobaolink_context_item;
            TaobaoLinkModel taobaolink_context_tmp;

            if(linkModels.Count<=0)
            {
                return;
            }

            taobaolink_context_tmp = linkModels[0];
            taobaolink_context_item = taobaolink_context_tmp.Clone();
            ShowResultPage(false);
            ShowResultPage(true);
        }
        /// <summary>
        /// Chooses the demo page from filesPath, creating its Order folder when missing, or from
        /// Html5Path. It loads the page as an HTML resource and pushes it into the engine, then
        /// shows the run's status name in txtMessage.
        /// </summary>
        private void ShowResultPage(bool useFilesPath)
        {
            TaobaoLinkModel taobaolink_context_tmp;
            int row_len =
                linkModels.Count;

            if (row_len <= 0)
            {
                return;
            }

            string status_name;

            taobaolink_context_tmp = linkModels[0];

            Errors error =
                Errors.errors_none;

            string strUrl;
            //临时登记的
            if(useFilesPath)
            {
                if(!Directory.Exists(tomcatconf.getInstance().filesPath
                    + "/Order"))
                {
                    Directory.CreateDirectory(tomcatconf.getInstance().filesPath
                        + "/Order");
                }
                // error is always errors_none, and string.Format writes an enum by its
                // name, so the file is always "<filesPath>/Order/demoerrors_none.html".
                strUrl =
                    string.Format(@"{0}/Order/demo{1}.html",
                    tomcatconf.getInstance().filesPath,
                    error);
            }
            else
            {
                strUrl =
                    string.Format(@"{0}/Order/demo{1}.html",
                    tomcatconf.getInstance().
                    Html5Path,
                    error);
            }
            string mimeType = "text/html";
            var response =
                SimpleRespHandler.getResourceResponse(mimeType, strUrl);
            CefSharp.IRequest request = null;

            // When the resource cannot be loaded, the engine still receives a response: an empty
            // body, marked with the expired-resource flag, as UTF-8 HTML, with a null request.
            if(null == response)
            {
                CefSharp.IResponse cef_resp =
                    ChromiumWebBrowserExtension.CreateResponse(
                        NCefSharpDefaultValue.Instance().NCefSharp_ResExpired_Flag,
                        "text/html",
                        "UTF-8", new Dictionary<string, string>());
                byte[] data = new byte[0];
                response = new ResourceResp(request, cef_resp, data);
            }

            engineControl.
                SetResponseToCef(mimeType,
                response._Request,
                response._Response,
                response._ResponseData);
            status_name =
                XmlManager.XmlData.m_ExecuteStatusName;
            // Concatenating with "" turns a null status name into an empty text.
            this.txtMessage.Text =
                "" +
                status_name;
        }

        /// <summary>
        /// Wraps the single link in a new list, so after each single fetch the grid shows only that
        /// link.
        /// </summary>
        private void OnLinkFetched(TaobaoLinkModel link)
        {
            List<TaobaoLinkModel> links =
                new List<TaobaoLinkModel>();
            links.Add(link);
            OnLinksFetched(links);
        }
        private void OnLinksFetched(
            List<TaobaoLinkModel> links)
        {
            // Clear empties the old list object before the field is repointed, so any other holder
            // of that list sees it emptied. If links is the same list as linkModels, the Clear
            // also empties links and the form ends up with no links.
            linkModels.Clear();
            linkModels = links;
            // BuildTable binds a new list and fills it from linkModels, so the grid is rebuilt
            // from scratch on every fetch.
            BuildTable();
        }
        private void AddInfo(string info, Color color = default)
        {
            if(color.IsEmpty)
            {
                color = Color.Blue;
            }
            try
            {
                // The text reads "{info}-{count}条". For example, a third message "done" shows as
                // "done-3条". An exception here is caught and ignored.
                infoMessages.Add(info);

                this.txtMessage.Text =
                    string.Format(
                      "{0}-{1}条",
                      info,
                      infoMessages.Count);
            }
            catch (Exception)
            {
            }
        }
        private void UpdateProgress(int done, int total)
        {
            // For example, 37 done of 120 total shows as "37/120".
            this.txtProgress.Text =
                string.Format("{0}/{1}",
                done,
                total);
            // The percentage uses integer division, for example 37 of 120 gives 37*100/120 = 30. A
            // total of 0 or less shows 0 instead of dividing by zero. A done count above
            // 21,474,836 overflows the multiplication by 100.
            this.progressBar.
                Position = total > 0 ? done * 100 / total : 0;
        }
        /// <summary>
        /// Clicks the start button in code, so the call goes through StartRegister with all of its
        /// request checks.
        /// </summary>
        internal void PerformStart(
            object sender,
            EventArgs e)
        {
            this.btnStartRegister.PerformClick();
        }

        /// <summary>
        /// The configuration is saved and components are disposed only when m_ExportEvent returns
        /// true. base.Dispose runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _ArgModel argModel =
                _ArgModel.GetInstance();
            if(argModel.m_ExportEvent())
            {
                TaobaoLink_Default_Conf.StaticSave();
                if(disposing)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitGridColumns()
        {
            // An empty BindingList is bound before the columns are added. The column FieldName
            // values must match TaobaoLinkModel property names, or the cells stay blank: 状态,
            // 拍卖仓位, 交易数 and 拍卖类型 match none and keep their names.
            BindingList<TaobaoLinkModel> bl = new BindingList<TaobaoLinkModel>();
            this.gridControl1.DataSource = bl;

            gridView1.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn() {
                FieldName = "status_nameEvent", Caption = "状态", Visible = true,
                VisibleIndex = 1, OptionsColumn = { AllowEdit = false},OptionsFilter = { AllowFilter = true } });
            gridView1.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn() {
                FieldName = "sWangWang", Caption = "卖家ID", Visible = true,
                VisibleIndex = 2, OptionsColumn = { AllowEdit = false},OptionsFilter = { AllowFilter = true } });
            gridView1.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn() {
                FieldName = "sShopName", Caption = "卖家地址", Visible = true,
                VisibleIndex = 3, OptionsColumn = { AllowEdit = false},OptionsFilter = { AllowFilter = true } });
            gridView1.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn() {
                FieldName = "sProductId", Caption = "拍卖ID", Visible = true,
                VisibleIndex = 4, OptionsColumn = { AllowEdit = false},OptionsFilter = { AllowFilter = true } });
            gridView1.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn() {
                FieldName = "sTitle", Caption = "拍卖标题", Visible = true,
                VisibleIndex = 5, OptionsColumn = { AllowEdit = false},OptionsFilter = { AllowFilter = true } });
            gridView1.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn() {
                FieldName = "sPrice", Caption = "拍卖价格", Visible = true,
                VisibleIndex = 6, OptionsColumn = { AllowEdit = false},OptionsFilter = { AllowFilter = true } });
            gridView1.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn() {
                FieldName = "sCommentCount", Caption = "拍卖评论", Visible = true,
                VisibleIndex = 7, OptionsColumn = { AllowEdit = false},OptionsFilter = { AllowFilter = true } });
            gridView1.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn() {
                FieldName = "auction_storeEvent", Caption = "拍卖仓位", Visible = true,
                VisibleIndex = 8, OptionsColumn = { AllowEdit = false},OptionsFilter = { AllowFilter = true } });
            gridView1.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn() {
                FieldName = "sPayCount", Caption = "拍卖销量", Visible = true,
                VisibleIndex = 9, OptionsColumn = { AllowEdit = false},OptionsFilter = { AllowFilter = true } });
            gridView1.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn() {
                FieldName = "auction_transactionEvent", Caption = "交易数", Visible = true,
                VisibleIndex = 10, OptionsColumn = { AllowEdit = false},OptionsFilter = { AllowFilter = true } });
            gridView1.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn() {
                FieldName = "sHeadImg", Caption = "拍卖图片地址", Visible = true,
                VisibleIndex = 11, OptionsColumn = { AllowEdit = false},OptionsFilter = { AllowFilter = true } });
            gridView1.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn() {
                FieldName = "auction_typeEvent", Caption = "拍卖类型", Visible = true,
                VisibleIndex = 12, OptionsColumn = { AllowEdit = false},OptionsFilter = { AllowFilter = true } });
        }
        private void InitControls()
        {
            // Columns keep the widths they are given (003's wide table), so the saved ones show.
            GridViewTableScale.ScaleByWide(gridView1);
            // The grid is refreshed and scaled before the columns are added, so the scaling sees
            // the grid without these columns.
            gridView1.RefreshData();
            InitGridColumns();

            //表格配置: captions, visibility and widths from gridconf.db, joined to the grid as
            //003's BindEvent_ColumnConfChanged expects; a width the user changes is saved.
            gridConf = TaobaoLink_Default_GridConf.Instance;
            // BeginUpdate and EndUpdate group the saved captions, visibility and widths into a
            // single repaint. A saved entry whose field name matches no column is skipped.
            gridView1.BeginUpdate();
            foreach (JObject conf in gridConf.ResumeConf())
            {
                var column = gridView1.Columns.ColumnByFieldName(conf.Value<string>("BUSINESS_FIELD_NAME"));
                if (null == column)
                {
                    continue;
                }
                column.Caption = conf.Value<string>("FIELD_CAPTION");
                // Only the exact value "Y" hides a column. "N" or a missing value keeps it
                // visible, because null != "Y" is true.
                column.Visible = "Y" != conf.Value<string>("HIDE_FIELD_DEFAULT_Y_N");
                column.Width = conf.Value<int>("DISPLAY_WIDTH");
            }
            gridView1.EndUpdate();
            gridView1.BindEvent_ColumnConfChanged(gridConf);
            // Each width change is saved at once under the column's FieldName.
            gridView1.ColumnWidthChanged += (s, e) =>
                gridConf.UpdateColumnWidth(e.Column.FieldName, e.Column.Width);
            InitExportMenu();
        }

        /// <summary>
        /// The edit boxes' values under the ContainerData field each one is applied by
        /// (ApplyField), or null before the form exists.
        /// </summary>
        internal static JObject GetEditValues()
        {
            SubFormTaobaoLink form = currentForm;
            if (null == form)
            {
                return null;
            }
            JObject values = new JObject();
            values["m_FirstIndexString"] = form.txtProgress.Text;
            values["m_NewPageIndexString"] = form.txtPage.Text;
            values["m_PageCountString"] = form.txtMessage.Text;
            values["m_StartHeadIpString"] = form.txtStart.Text;
            values["m_SubSumString"] = form.txtSum.Text;
            values["m_RestRangString"] = form.txtRest.Text;
            return values;
        }

        //启动登记: the keyword dialog, whose 开始任务 loads the task and runs it
        private void barBtnStartRegister_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The dialog is modal. Its callback logs the configuration as compact JSON, rebuilds
            // the spider from the chosen file with SetupCef, and only then calls RunRegister,
            // which reads the new spider's Conf.
            FrmImportKeywordInput dlg = new FrmImportKeywordInput();
            dlg.CrossPageData = new FrmImportKeywordInput.SCrossPageData();
            dlg.CrossPageData.actParamJsn = (conf, file) =>
            {
                AddInfo(string.Format("开始任务:{0}", conf.ToString(Formatting.None)));
                SetupCef(file);
                RunRegister();
                // 开始登记 (disabled once its request was received) opens its menu again: 暂停登记 and
                // 上传登记 are there, and a second request is refused while this one is active.
                btnStartRegister.Enabled = true;
            };
            dlg.ShowDialog(this);
        }

        //运行测试
        private async void barBtnRunTest_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Awaiting keeps the UI thread free, so the progress dots can be drawn while the count
            // runs.
            await RunBackgroundCount();
        }

        //双击只读编辑框: the Edit method of that box
        private void EditBox_DoubleClick(object sender, EventArgs e)
        {
            // txtProgress has no DoubleClick handler, so only these five boxes reach this method.
            if (sender == this.txtPage)
            {
                EditPage();
            }
            else if (sender == this.txtStart)
            {
                EditProgress();
            }
            else if (sender == this.txtMessage)
            {
                EditMessage();
            }
            else if (sender == this.txtSum)
            {
                EditSum();
            }
            else if (sender == this.txtRest)
            {
                EditRest();
            }
        }

        //消息: the messages AddInfo collected
        private void btnMessage_Click(object sender, EventArgs e)
        {
            // Shows each collected message on its own line, under the 消息: caption.
            XtraMessageBox.Show(this,
                string.Join(Environment.NewLine, infoMessages),
                this.layoutItemMessage.Text);
        }

        //抓取状态: the run's state and progress
        private void btnFetchStatus_Click(object sender, EventArgs e)
        {
            // Arguments {0} to {2} are the status, the progress text and the link count; {3} is a
            // line break. For example, with 5 links the last line reads "链接: 5条".
            XtraMessageBox.Show(this,
                string.Format("执行状态: {0}{3}进度: {1}{3}链接: {2}条",
                XmlManager.XmlData.m_ExecuteStatusName, this.txtProgress.Text, linkModels.Count, Environment.NewLine),
                this.layoutItemFetchStatus.Text);
        }
        private void LoadDefaults()
        {
            this.containerDataType =
                typeof(ContainerData);
            // Clears the "18500" that InitializeComponent placed in this box.
            this.txtProgress.EditValue = "";
            // Reads static fields with GetValue(null). GetField returns null for a name it cannot
            // find, and the GetValue call would then throw, so these field names must exist on
            // ContainerData.
            this.txtPage.EditValue =
                this.containerDataType.GetField(
                "m_DefaultPageString").GetValue(null);
            this.txtMessage.EditValue =
                this.containerDataType.GetField(
                "m_DefaultPageUnitString").GetValue(null);

            this.txtStart.EditValue =
                this.containerDataType.GetField(
                "m_CurIpIndexString").GetValue(null);
            this.txtSum.EditValue =
                TB_GroupConf.Instance()._defaultPageEvent;
            this.txtRest.EditValue =
                BayConf.Instance()._defaultPageEvent;

            // The values TaobaoLink_Default_Conf saved go over the defaults.
            JObject saved = TaobaoLink_Default_Conf.Instance._FieldEvent;
            // Every saved key goes through ApplyField, which skips keys that name no ContainerData
            // field or have no value.
            foreach (JProperty field in saved.Properties())
            {
                ApplyField(saved, field.Name);
            }
        }
        /// <summary>
        /// A saved value fills the box without opening a dialog. Otherwise the dialog starts from
        /// the current text; OK stores what the user entered, and Cancel sets "18500".
        /// </summary>
        private void EditPage()
        {
            SavedEditValues savedValues = new SavedEditValues();
            var result =
                savedValues.
                NewPageIndexString();

            if (null != result)
            {
                this.txtPage.EditValue = result;
                return;
            }

            string value =
                this.txtPage.EditValue.ToString();
            // The validator accepts any text Convert.ToInt32 can parse. The dialog refuses other
            // text, whose FormatException it catches, and stays open.
            ToolForm dialog = new ToolForm(
                ref value, ExecuteSpiderEnum.Timer, val =>
                {
                    int i = Convert.ToInt32(val);
                    return true;
                }
                );
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                value = dialog.Value;
                this.txtPage.EditValue = value;
                return;
            }
            this.txtPage.EditValue = "18500";
        }
        /// <summary>
        /// A saved value goes into txtStart without opening a dialog. Cancelling the dialog goes on
        /// to EditSum.
        /// </summary>
        private void EditProgress()
        {
            SavedEditValues savedValues = new SavedEditValues();
            var result =
                savedValues.
                StartHeadIpString();

            if (null != result)
            {
                this.txtStart.EditValue = result;
                return;
            }

            string value =
                this.txtPage.EditValue.ToString();
            ToolForm dialog = new ToolForm(
                ref value, ExecuteSpiderEnum.Spider, val =>
                {
                    int i = Convert.ToInt32(val);
                    return true;
                }
                );
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                value = dialog.Value;
                this.txtPage.EditValue = value;
                return;
            }
            this.EditSum();
        }
        /// <summary>
        /// Loads a single saved key into the form. Of all the keys, m_NewPageIndexString alone is
        /// used as stored; the others pass through DesDecryptBase64Ex. The decrypted
        /// m_RestRangString goes to a service_model and not to a box.
        /// </summary>
        private void ApplyField(JObject info, string key)
        {
            object skip;

            // A key that names no ContainerData field, or has no value, is skipped.
            skip =
                null == containerDataType.GetField(
                key
                ) || null ==
                info[key];
            // skip holds a boxed bool, so Equals(true) is the same test as skip == true.
            if (skip.Equals(true))
            {
                return;
            }

            // A field found by a name always has that same name, so each test below compares key
            // with the literal. For example, "m_PageCountString" puts its decrypted value into
            // txtMessage.
            if (containerDataType.GetField(
                "m_FirstIndexString"
                ).Name.Equals(key)
                )
            {
                string value =
                    Convert.ToString(
                        info[key]);
                this.txtProgress.EditValue
                    = PapernameUtil.
                    DesDecryptBase64Ex(value);
            }

            if (containerDataType.GetField(
                "m_NewPageIndexString"
                ).Name.Equals(key)
                )
            {
                string value =
                    Convert.ToString(
                        info[key]);
                this.txtPage.EditValue
                    = value;
            }

            if (containerDataType.GetField(
                "m_PageCountString"
                ).Name.Equals(key)
                )
            {
                string value =
                    Convert.ToString(
                        info[key]);
                this.txtMessage.EditValue
                    = PapernameUtil.
                    DesDecryptBase64Ex(value);
            }

            if (containerDataType.GetField(
                "m_StartHeadIpString"
                ).Name.Equals(key)
                )
            {
                string value =
                    Convert.ToString(
                        info[key]);
                this.txtStart.EditValue
                    = PapernameUtil.
                    DesDecryptBase64Ex(value);
            }

            if (containerDataType.GetField(
                "m_SubSumString"
                ).Name.Equals(key)
                )
            {
                string value =
                    Convert.ToString(
                        info[key]);
                this.txtSum.EditValue
                    = PapernameUtil.
                    DesDecryptBase64Ex(value);
            }

            if (containerDataType.GetField(
                "m_RestRangString"
                ).Name.Equals(key)
                )
            {
                string value = Convert.ToString(
                       info[key]);
                value =
                    PapernameUtil.
                    DesDecryptBase64Ex(value);
                service_model rangModel = new service_model();
                rangModel._ExceptionEvent(
                    null, null, value);
            }
        }

        /// <summary>
        /// A saved value goes into txtMessage without opening a dialog. Cancelling sets a fixed
        /// text in txtMessage.
        /// </summary>
        private void EditMessage()
        {
            SavedEditValues savedValues = new SavedEditValues();
            var result =
                savedValues.
                PageCountString();

            if (null != result)
            {
                this.txtMessage.EditValue = result;
                return;
            }

            string value =
                this.txtPage.EditValue.ToString();
            ToolForm dialog = new ToolForm(
                ref value, ExecuteSpiderEnum.PageCount, val =>
                {
                    int i = Convert.ToInt32(val);
                    return true;
                }
                );
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                value = dialog.Value;
                this.txtPage.EditValue = value;
                return;
            }
            this.txtMessage.EditValue = "目前共计132种拍卖类型(全部有数据)";
        }
        /// <summary>
        /// A saved value goes into txtSum without opening a dialog.
        /// </summary>
        private void EditSum()
        {
            SavedEditValues savedValues = new SavedEditValues();
            var result =
                savedValues.
                SubSumString();

            if (null != result)
            {
                this.txtSum.EditValue = result;
                return;
            }

            string value =
                this.txtPage.EditValue.ToString();
            ToolForm dialog = new ToolForm(
                ref value, ExecuteSpiderEnum.Number, val =>
                {
                    int i = Convert.ToInt32(val);
                    return true;
                }
                );
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                value = dialog.Value;
                this.txtPage.EditValue = value;
                return;
            }
            this.txtStart.EditValue = "52200";
        }
        /// <summary>
        /// A saved value goes into txtRest without opening a dialog. Cancelling goes on to EditSum.
        /// </summary>
        private void EditRest()
        {
            SavedEditValues savedValues = new SavedEditValues();
            var result =
                savedValues.
                RestRangString();

            if(null != result)
            {
                this.txtRest.EditValue = result;
                return;
            }

            string value =
                this.txtPage.EditValue.ToString();
            ToolForm dialog = new ToolForm(
                ref value, ExecuteSpiderEnum.TotalTime, val =>
                {
                    int i = Convert.ToInt32(val);
                    return true;
                }
                );
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                value = dialog.Value;
                this.txtPage.EditValue = value;
                return;
            }
            this.EditSum();
        }

        /// <summary>
        /// Opens the form without blocking, and does not wait for it to close.
        /// </summary>
        internal void ShowAuthForm()
        {
            AuthedForm form = new AuthedForm();
            form.Show();
        }
    }
}
