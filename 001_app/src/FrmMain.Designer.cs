namespace app
{
    partial class FrmMain
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法: the ribbon, the page tabs, the bottom bar and the message timer.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_ModelContainer = new System.ComponentModel.Container();
            this._TokenizerContainer = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.expressionContainer = new DevExpress.XtraBars.BarButtonItem();
            this._ThreadContainer = new DevExpress.XtraBars.BarButtonItem();
            this.m_PolicyContainer = new DevExpress.XtraBars.BarButtonItem();
            this.m_SpecificationContainer = new DevExpress.XtraBars.BarButtonItem();
            this.m_BroadcasterContainer = new DevExpress.XtraBars.BarButtonItem();
            this._ValueContainer = new DevExpress.XtraBars.BarButtonItem();
            this.m_DecoratorContainer = new DevExpress.XtraBars.BarButtonItem();
            this.contextContainer = new DevExpress.XtraBars.BarButtonItem();
            this.m_WrapperContainer = new DevExpress.XtraBars.BarButtonItem();
            this._MapContainer = new DevExpress.XtraBars.BarButtonItem();
            this.statusContainer = new DevExpress.XtraBars.BarButtonItem();
            this.visitorContainer = new DevExpress.XtraBars.BarButtonItem();
            this.m_CustomerContainer = new DevExpress.XtraBars.BarButtonItem();
            this.m_DatabaseContainer = new DevExpress.XtraBars.BarButtonItem();
            this.m_MethodContainer = new DevExpress.XtraBars.BarButtonItem();
            this.callbackContainer = new DevExpress.XtraBars.BarToggleSwitchItem();
            this.tagContainer = new DevExpress.XtraBars.SkinRibbonGalleryBarItem();
            this.m_ConnectionContainer = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this._InterceptorContainer = new DevExpress.XtraBars.BarEditItem();
            this.invocationContainer = new DevExpress.XtraEditors.Repository.RepositoryItemSearchControl();
            this.proxyContainer = new DevExpress.XtraBars.BarEditItem();
            this.fieldContainer = new DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit();
            this._PrototypeContainer = new DevExpress.XtraBars.BarEditItem();
            this._BridgeContainer = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.itemContainer = new DevExpress.XtraBars.BarEditItem();
            this._PoolContainer = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.singletonContainer = new DevExpress.XtraBars.BarEditItem();
            this._InfoContainer = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            this.serviceContainer = new DevExpress.XtraBars.BarEditItem();
            this._TestContainer = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.candidateContainer = new DevExpress.XtraBars.BarStaticItem();
            this.globalContainer = new DevExpress.XtraBars.BarStaticItem();
            this.m_IndexerContainer = new DevExpress.XtraBars.BarStaticItem();
            this.registryContainer = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.m_RefContainer = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._RulesContainer = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.m_StateContainer = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._DefinitionContainer = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.regContainer = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.m_TestsContainer = new DevExpress.XtraBars.PopupMenu(this.m_ModelContainer);
            this._TemplateContainer = new DevExpress.XtraEditors.DropDownButton();
            this.adapterContainer = new DevExpress.XtraTab.XtraTabControl();
            this.paramContainer = new DevExpress.XtraTab.XtraTabPage();
            this.m_ConfigurationContainer = new DevExpress.XtraTab.XtraTabPage();
            this.m_LogContainer = new DevExpress.XtraRichEdit.RichEditControl();
            this.m_AdvisorContainer = new dalmetia.BottomWidget();
            this._ParserContainer = new System.Windows.Forms.Timer(this.m_ModelContainer);
            ((System.ComponentModel.ISupportInitialize)(this._TokenizerContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.invocationContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._BridgeContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._PoolContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._InfoContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._TestContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_TestsContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adapterContainer)).BeginInit();
            this.adapterContainer.SuspendLayout();
            this.m_ConfigurationContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // _TokenizerContainer
            // 
            this._TokenizerContainer.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.expressionContainer,
            this._ThreadContainer,
            this.m_PolicyContainer,
            this.m_SpecificationContainer,
            this.m_BroadcasterContainer,
            this._ValueContainer,
            this.m_DecoratorContainer,
            this.contextContainer,
            this.m_WrapperContainer,
            this._MapContainer,
            this.statusContainer,
            this.visitorContainer,
            this.m_CustomerContainer,
            this.m_DatabaseContainer,
            this.m_MethodContainer,
            this.callbackContainer,
            this.tagContainer,
            this.m_ConnectionContainer,
            this._InterceptorContainer,
            this.proxyContainer,
            this._PrototypeContainer,
            this.itemContainer,
            this.singletonContainer,
            this.serviceContainer,
            this.candidateContainer,
            this.globalContainer,
            this.m_IndexerContainer});
            this._TokenizerContainer.Location = new System.Drawing.Point(0, 0);
            this._TokenizerContainer.MaxItemId = 28;
            this._TokenizerContainer.Name = "_TokenizerContainer";
            this._TokenizerContainer.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.registryContainer});
            this._TokenizerContainer.Size = new System.Drawing.Size(1200, 150);
            // 
            // expressionContainer
            // 
            this.expressionContainer.Caption = "添加店铺";
            this.expressionContainer.Id = 1;
            this.expressionContainer.Name = "expressionContainer";
            this.expressionContainer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._MnuAdd_ItemClickEvent);
            // 
            // _ThreadContainer
            // 
            this._ThreadContainer.Caption = "插入店铺";
            this._ThreadContainer.Id = 2;
            this._ThreadContainer.Name = "_ThreadContainer";
            this._ThreadContainer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._MnuInsert_ItemClickEvent);
            // 
            // m_PolicyContainer
            // 
            this.m_PolicyContainer.Caption = "删除店铺";
            this.m_PolicyContainer.Id = 3;
            this.m_PolicyContainer.Name = "m_PolicyContainer";
            this.m_PolicyContainer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._MnuDelete_ItemClickEvent);
            // 
            // m_SpecificationContainer
            // 
            this.m_SpecificationContainer.Caption = "启用店铺";
            this.m_SpecificationContainer.Id = 4;
            this.m_SpecificationContainer.Name = "m_SpecificationContainer";
            this.m_SpecificationContainer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._MnuEnable_ItemClickEvent);
            // 
            // m_BroadcasterContainer
            // 
            this.m_BroadcasterContainer.Caption = "禁用店铺";
            this.m_BroadcasterContainer.Id = 5;
            this.m_BroadcasterContainer.Name = "m_BroadcasterContainer";
            this.m_BroadcasterContainer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._MnuDisable_ItemClickEvent);
            // 
            // _ValueContainer
            // 
            this._ValueContainer.Caption = "测试店铺";
            this._ValueContainer.Id = 6;
            this._ValueContainer.Name = "_ValueContainer";
            this._ValueContainer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._MnuTest_ItemClickEvent);
            // 
            // m_DecoratorContainer
            // 
            this.m_DecoratorContainer.Caption = "重置定时";
            this.m_DecoratorContainer.Id = 7;
            this.m_DecoratorContainer.Name = "m_DecoratorContainer";
            // 
            // contextContainer
            // 
            this.contextContainer.Caption = "登记队列";
            this.contextContainer.Id = 8;
            this.contextContainer.Name = "contextContainer";
            // 
            // m_WrapperContainer
            // 
            this.m_WrapperContainer.Caption = "激活";
            this.m_WrapperContainer.Id = 9;
            this.m_WrapperContainer.Name = "m_WrapperContainer";
            // 
            // _MapContainer
            // 
            this._MapContainer.Caption = "加载数据";
            this._MapContainer.Id = 10;
            this._MapContainer.Name = "_MapContainer";
            this._MapContainer.ItemClick += (s, e) => this._LoadData();
            // 
            // statusContainer
            // 
            this.statusContainer.Caption = "导出数据";
            this.statusContainer.Id = 11;
            this.statusContainer.Name = "statusContainer";
            this.statusContainer.ItemClick += (s, e) => this._ExportData();
            // 
            // visitorContainer
            // 
            this.visitorContainer.Caption = "选择淘宝联盟邀请码";
            this.visitorContainer.Id = 12;
            this.visitorContainer.Name = "visitorContainer";
            this.visitorContainer.ItemClick += (s, e) => this._SelectTaobaoMmPid();
            // 
            // m_CustomerContainer
            // 
            this.m_CustomerContainer.Caption = "切换到授权页";
            this.m_CustomerContainer.Id = 13;
            this.m_CustomerContainer.Name = "m_CustomerContainer";
            this.m_CustomerContainer.ItemClick += (s, e) => this.SwitchToLicensePage();
            // 
            // m_DatabaseContainer
            // 
            this.m_DatabaseContainer.Caption = "联系QQ";
            this.m_DatabaseContainer.Id = 14;
            this.m_DatabaseContainer.Name = "m_DatabaseContainer";
            this.m_DatabaseContainer.ItemClick += (s, e) => this.OpenQQ();
            // 
            // m_MethodContainer
            // 
            this.m_MethodContainer.Caption = "產生統計數據";
            this.m_MethodContainer.Id = 15;
            this.m_MethodContainer.Name = "m_MethodContainer";
            this.m_MethodContainer.ItemClick += (s, e) => this.TestExportData();
            // 
            // callbackContainer
            // 
            this.callbackContainer.Caption = "自动登记";
            this.callbackContainer.Id = 16;
            this.callbackContainer.Name = "callbackContainer";
            // 
            // tagContainer
            // 
            this.tagContainer.Caption = "皮肤";
            this.tagContainer.Id = 17;
            this.tagContainer.Name = "tagContainer";
            // 
            // m_ConnectionContainer
            // 
            this.m_ConnectionContainer.Caption = "样式";
            this.m_ConnectionContainer.Id = 18;
            this.m_ConnectionContainer.Name = "m_ConnectionContainer";
            // 
            // _InterceptorContainer
            // 
            this._InterceptorContainer.Caption = "搜索";
            this._InterceptorContainer.Edit = this.invocationContainer;
            this._InterceptorContainer.EditWidth = 100;
            this._InterceptorContainer.Id = 19;
            this._InterceptorContainer.Name = "_InterceptorContainer";
            // 
            // invocationContainer
            // 
            this.invocationContainer.AutoHeight = false;
            this.invocationContainer.Name = "invocationContainer";
            // 
            // proxyContainer
            // 
            this.proxyContainer.Caption = "颜色";
            this.proxyContainer.Edit = this.fieldContainer;
            this.proxyContainer.EditWidth = 100;
            this.proxyContainer.Id = 20;
            this.proxyContainer.Name = "proxyContainer";
            // 
            // fieldContainer
            // 
            this.fieldContainer.AutoHeight = false;
            this.fieldContainer.Name = "fieldContainer";
            // 
            // _PrototypeContainer
            // 
            this._PrototypeContainer.Caption = "选项";
            this._PrototypeContainer.Edit = this._BridgeContainer;
            this._PrototypeContainer.EditWidth = 100;
            this._PrototypeContainer.Id = 21;
            this._PrototypeContainer.Name = "_PrototypeContainer";
            // 
            // _BridgeContainer
            // 
            this._BridgeContainer.AutoHeight = false;
            this._BridgeContainer.Name = "_BridgeContainer";
            // 
            // itemContainer
            // 
            this.itemContainer.Caption = "弹出";
            this.itemContainer.Edit = this._PoolContainer;
            this.itemContainer.EditWidth = 100;
            this.itemContainer.Id = 22;
            this.itemContainer.Name = "itemContainer";
            // 
            // _PoolContainer
            // 
            this._PoolContainer.AutoHeight = false;
            this._PoolContainer.Name = "_PoolContainer";
            // 
            // singletonContainer
            // 
            this.singletonContainer.Caption = "模式";
            this.singletonContainer.Edit = this._InfoContainer;
            this.singletonContainer.EditWidth = 100;
            this.singletonContainer.Id = 23;
            this.singletonContainer.Name = "singletonContainer";
            // 
            // _InfoContainer
            // 
            this._InfoContainer.AutoHeight = false;
            this._InfoContainer.Name = "_InfoContainer";
            // 
            // serviceContainer
            // 
            this.serviceContainer.Caption = "类型";
            this.serviceContainer.Edit = this._TestContainer;
            this.serviceContainer.EditWidth = 100;
            this.serviceContainer.Id = 24;
            this.serviceContainer.Name = "serviceContainer";
            // 
            // _TestContainer
            // 
            this._TestContainer.AutoHeight = false;
            this._TestContainer.Name = "_TestContainer";
            // 
            // candidateContainer
            // 
            this.candidateContainer.Caption = "就绪";
            this.candidateContainer.Id = 25;
            this.candidateContainer.Name = "candidateContainer";
            // 
            // globalContainer
            // 
            this.globalContainer.Caption = "";
            this.globalContainer.Id = 26;
            this.globalContainer.Name = "globalContainer";
            // 
            // m_IndexerContainer
            // 
            this.m_IndexerContainer.Caption = "";
            this.m_IndexerContainer.Id = 27;
            this.m_IndexerContainer.Name = "m_IndexerContainer";
            // 
            // registryContainer
            // 
            this.registryContainer.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.m_RefContainer,
            this._RulesContainer,
            this.m_StateContainer,
            this._DefinitionContainer,
            this.regContainer});
            this.registryContainer.Name = "registryContainer";
            this.registryContainer.Text = "主页";
            // 
            // m_RefContainer
            // 
            this.m_RefContainer.ItemLinks.Add(this.expressionContainer);
            this.m_RefContainer.ItemLinks.Add(this._ThreadContainer);
            this.m_RefContainer.ItemLinks.Add(this.m_PolicyContainer);
            this.m_RefContainer.Name = "m_RefContainer";
            this.m_RefContainer.Text = "店铺管理";
            // 
            // _RulesContainer
            // 
            this._RulesContainer.ItemLinks.Add(this.m_SpecificationContainer);
            this._RulesContainer.ItemLinks.Add(this.m_BroadcasterContainer);
            this._RulesContainer.ItemLinks.Add(this._ValueContainer);
            this._RulesContainer.Name = "_RulesContainer";
            this._RulesContainer.Text = "店铺状态";
            // 
            // m_StateContainer
            // 
            this.m_StateContainer.ItemLinks.Add(this.m_DecoratorContainer);
            this.m_StateContainer.ItemLinks.Add(this.contextContainer);
            this.m_StateContainer.ItemLinks.Add(this.m_WrapperContainer);
            this.m_StateContainer.Name = "m_StateContainer";
            this.m_StateContainer.Text = "登记";
            // 
            // _DefinitionContainer
            // 
            this._DefinitionContainer.ItemLinks.Add(this._MapContainer);
            this._DefinitionContainer.ItemLinks.Add(this.statusContainer);
            this._DefinitionContainer.ItemLinks.Add(this.visitorContainer);
            this._DefinitionContainer.ItemLinks.Add(this.candidateContainer);
            this._DefinitionContainer.ItemLinks.Add(this.globalContainer);
            this._DefinitionContainer.ItemLinks.Add(this.m_IndexerContainer);
            this._DefinitionContainer.Name = "_DefinitionContainer";
            this._DefinitionContainer.Text = "数据";
            // 
            // regContainer
            // 
            this.regContainer.ItemLinks.Add(this.m_CustomerContainer);
            this.regContainer.ItemLinks.Add(this.m_DatabaseContainer);
            this.regContainer.ItemLinks.Add(this.callbackContainer);
            this.regContainer.ItemLinks.Add(this.tagContainer);
            this.regContainer.ItemLinks.Add(this.m_ConnectionContainer);
            this.regContainer.ItemLinks.Add(this._InterceptorContainer);
            this.regContainer.ItemLinks.Add(this.proxyContainer);
            this.regContainer.ItemLinks.Add(this._PrototypeContainer);
            this.regContainer.ItemLinks.Add(this.itemContainer);
            this.regContainer.ItemLinks.Add(this.singletonContainer);
            this.regContainer.ItemLinks.Add(this.serviceContainer);
            this.regContainer.Name = "regContainer";
            this.regContainer.Text = "设置";
            // 
            // m_TestsContainer
            // 
            this.m_TestsContainer.ItemLinks.Add(this.m_MethodContainer);
            this.m_TestsContainer.Name = "m_TestsContainer";
            this.m_TestsContainer.Ribbon = this._TokenizerContainer;
            // 
            // _TemplateContainer
            // 
            this._TemplateContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this._TemplateContainer.DropDownControl = this.m_TestsContainer;
            this._TemplateContainer.Name = "_TemplateContainer";
            this._TemplateContainer.Size = new System.Drawing.Size(1200, 24);
            this._TemplateContainer.TabIndex = 0;
            this._TemplateContainer.Text = "测试";
            // 
            // adapterContainer
            // 
            this.adapterContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adapterContainer.Location = new System.Drawing.Point(0, 150);
            this.adapterContainer.Name = "adapterContainer";
            this.adapterContainer.SelectedTabPage = this.paramContainer;
            this.adapterContainer.Size = new System.Drawing.Size(1200, 618);
            this.adapterContainer.TabIndex = 1;
            this.adapterContainer.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.paramContainer,
            this.m_ConfigurationContainer});
            // 
            // paramContainer
            // 
            this.paramContainer.Name = "paramContainer";
            this.paramContainer.Size = new System.Drawing.Size(1198, 590);
            this.paramContainer.Text = XPageNameSpace.Name_业务爬虫页;
            // 
            // m_ConfigurationContainer
            // 
            this.m_ConfigurationContainer.Controls.Add(this.m_LogContainer);
            this.m_ConfigurationContainer.Controls.Add(this._TemplateContainer);
            this.m_ConfigurationContainer.Name = "m_ConfigurationContainer";
            this.m_ConfigurationContainer.Size = new System.Drawing.Size(1198, 590);
            this.m_ConfigurationContainer.Text = XPageNameSpace.Name_运行日志;
            // 
            // m_LogContainer
            // 
            this.m_LogContainer.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.m_LogContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LogContainer.Name = "m_LogContainer";
            this.m_LogContainer.ReadOnly = true;
            this.m_LogContainer.Size = new System.Drawing.Size(1198, 566);
            this.m_LogContainer.TabIndex = 1;
            // 
            // m_AdvisorContainer
            // 
            this.m_AdvisorContainer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_AdvisorContainer.Location = new System.Drawing.Point(0, 768);
            this.m_AdvisorContainer.Name = "m_AdvisorContainer";
            this.m_AdvisorContainer.Size = new System.Drawing.Size(1200, 32);
            this.m_AdvisorContainer.TabIndex = 2;
            // 
            // _ParserContainer
            // 
            this._ParserContainer.Enabled = true;
            this._ParserContainer.Interval = 1000;
            this._ParserContainer.Tick += new System.EventHandler(this.Form_MessagePump);
            // 
            // FrmMain
            // 
            this.ClientSize = new System.Drawing.Size(1200, 800);
            this.Controls.Add(this.adapterContainer);
            this.Controls.Add(this.m_AdvisorContainer);
            this.Controls.Add(this._TokenizerContainer);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "拍卖链接登记";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosingEvent);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosedEvent);
            ((System.ComponentModel.ISupportInitialize)(this._TokenizerContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.invocationContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._BridgeContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._PoolContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._InfoContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._TestContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_TestsContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adapterContainer)).EndInit();
            this.adapterContainer.ResumeLayout(false);
            this.m_ConfigurationContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
