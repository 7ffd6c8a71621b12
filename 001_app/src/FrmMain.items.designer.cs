namespace app
{
    partial class FrmMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer m_ModelContainer;

        private DevExpress.XtraTab.XtraTabControl adapterContainer;
        private DevExpress.XtraTab.XtraTabPage paramContainer;
        private DevExpress.XtraTab.XtraTabPage m_ConfigurationContainer;
        private DevExpress.XtraRichEdit.RichEditControl m_LogContainer;
        private System.Windows.Forms.Timer _ParserContainer;
        private dalmetia.BottomWidget m_AdvisorContainer;
        private DevExpress.XtraBars.Ribbon.RibbonControl _TokenizerContainer;
        private DevExpress.XtraBars.BarButtonItem expressionContainer;
        private DevExpress.XtraBars.Ribbon.RibbonPage registryContainer;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup m_RefContainer;
        private DevExpress.XtraBars.BarButtonItem _ThreadContainer;
        private DevExpress.XtraBars.BarButtonItem m_PolicyContainer;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _RulesContainer;
        private DevExpress.XtraBars.BarButtonItem m_SpecificationContainer;
        private DevExpress.XtraBars.BarButtonItem m_BroadcasterContainer;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup m_StateContainer;
        private DevExpress.XtraBars.BarButtonItem _ValueContainer;
        private DevExpress.XtraBars.BarButtonItem m_DecoratorContainer;
        private DevExpress.XtraBars.BarToggleSwitchItem callbackContainer;
        private DevExpress.XtraBars.SkinRibbonGalleryBarItem tagContainer;
        private DevExpress.XtraBars.BarEditItem _InterceptorContainer;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchControl invocationContainer;
        private DevExpress.XtraBars.BarEditItem proxyContainer;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit fieldContainer;
        private DevExpress.XtraBars.BarEditItem _PrototypeContainer;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit _BridgeContainer;
        private DevExpress.XtraBars.BarEditItem itemContainer;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit _PoolContainer;
        private DevExpress.XtraBars.BarEditItem singletonContainer;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup _InfoContainer;
        private DevExpress.XtraBars.RibbonGalleryBarItem m_ConnectionContainer;
        private DevExpress.XtraBars.BarEditItem serviceContainer;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox _TestContainer;
        private DevExpress.XtraBars.BarButtonItem contextContainer;
        private DevExpress.XtraBars.BarButtonItem m_WrapperContainer;
        private DevExpress.XtraBars.BarButtonItem _MapContainer;
        private DevExpress.XtraBars.BarStaticItem candidateContainer;
        private DevExpress.XtraBars.BarButtonItem statusContainer;
        private DevExpress.XtraBars.BarButtonItem visitorContainer;
        private DevExpress.XtraBars.BarButtonItem m_CustomerContainer;
        private DevExpress.XtraBars.BarButtonItem m_DatabaseContainer;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _DefinitionContainer;
        private DevExpress.XtraBars.BarStaticItem globalContainer;
        private DevExpress.XtraBars.BarStaticItem m_IndexerContainer;
        private DevExpress.XtraBars.PopupMenu m_TestsContainer;
        private DevExpress.XtraEditors.DropDownButton _TemplateContainer;
        private DevExpress.XtraBars.BarButtonItem m_MethodContainer;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup regContainer;
    }
}
