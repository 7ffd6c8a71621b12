/*
 * Loads a set of XPath selectors from a JSON settings file into one shared CSSParser instance and
 * can write them to the system log. GetRef creates that instance on its first call, using a null
 * test both before and inside a lock. Init fills m_Schema, and until it succeeds CrossPageData is
 * null and Print does nothing. SCrossPageData holds six selector strings and a callback, and
 * Json.NET fills it through its public setters.
 */
using System;
using System.IO;
using System.Windows.Forms;

using HtmlAgilityPack;
using Newtonsoft.Json;

namespace app { 
    public class CSSParser{
        //定义静态变量
        private static CSSParser repository;
        /// <summary>
        /// Lock object that GetRef locks on while creating the shared instance; the static
        /// constructor assigns it.
        /// </summary>
        private static object _Parameter; 
        /// <summary>
        /// Selectors that Init loads; null until Init succeeds, and the CrossPageData setter can
        /// also replace them.
        /// </summary>
        private SCrossPageData m_Schema;
        internal static CSSParser VisitConfig;
 
        /// <summary>
        /// 选择器设置文件, shipped beside conf_TaobaoLink.json: one selector per field of
        /// SCrossPageData, as XPath (HtmlAgilityPack). sTitleCSS finds each item's title link in
        /// the page; the others are read from that link.
        /// </summary>
        public const string CONF_FILE = "conf_TaobaoLink_css.json";

        //定义构造器
        protected CSSParser(){ 
        }
 
        /// <summary>
        /// The outer null test skips the lock once the instance exists. The inner test runs under
        /// the lock, so a thread that waited there reuses the instance the first thread made
        /// instead of creating a second one.
        /// </summary>
        public static CSSParser GetRef(){ 
            if (repository == null){
                lock (_Parameter){
                    if (repository == null){
                        repository = new CSSParser();
                    }
                }
            }
            return repository;
        }
 
        //跨页码对象
        public SCrossPageData CrossPageData{
            get{
                return m_Schema; 
            }
            set{ 
                m_Schema = value;
            }
        }

        //初始化: reads the selectors from the settings file at path; false when it cannot be read.
        public bool Init(string path){
            try{
                // ReadAllText throws on a missing or unreadable file, and DeserializeObject throws
                // on malformed JSON, so both cases reach the catch. A file holding just null
                // deserializes to null, which stores null here, and the check then returns false.
                m_Schema = JsonConvert.DeserializeObject<SCrossPageData>(File.ReadAllText(path));
                return m_Schema != null;
            }
            catch (Exception ex){
                // When an exception is thrown, m_Schema keeps whatever it held before this call.
                AppLog.ErrorLog.Error("选择器设置读取失败: " + path, ex);
                return false;
            }
        }

        public void Print(){
            // Before a successful Init there is nothing to log.
            if (m_Schema == null){
                return;
            }
            // Only the six selector strings are logged; RefreshPageAction is left out.
            AppLog.SystemLog.InfoFormat("选择器: sTitleCSS={0} sHeadImgCSS={1} sPriceIntCSS={2} sPriceFloatCSS={3} sPayCountCSS={4} sShopNameCSS={5}",
                m_Schema.sTitleCSS, m_Schema.sHeadImgCSS, m_Schema.sPriceIntCSS, m_Schema.sPriceFloatCSS, m_Schema.sPayCountCSS, m_Schema.sShopNameCSS);
        }

        /// <summary>
        /// Json.NET matches JSON property names to these property names without regard to case. Any
        /// field missing from the file stays null.
        /// </summary>
        public class SCrossPageData{
            //声明变量
            private string _ComparatorContainer;
            private string _StrategyContainer;
            private string m_UtilsContainer;
            private string m_MockContainer;
            private string m_ImporterContainer;
            private string pageContainer;
            private Action _InstanceContainer;
            internal static SCrossPageData SearchRegistry;

            public string sTitleCSS {
                get{
                    return _ComparatorContainer;
                }
                set{
                    _ComparatorContainer = value;
                }
            }
            public string sHeadImgCSS{
                get{
                    return _StrategyContainer;
                }
                set{
                    _StrategyContainer = value;
                }
            }
            public string sPriceIntCSS {
                get {
                    return m_UtilsContainer;
                }
                set {
                    m_UtilsContainer = value;
                }
            }
            public string sPriceFloatCSS {
                get{
                    return m_MockContainer;
                }
                set{
                    m_MockContainer = value;
                }
            }
            public string sPayCountCSS {
                get{
                    return m_ImporterContainer;
                }
                set{
                    m_ImporterContainer = value;
                }
            }
            public string sShopNameCSS {
                get{
                    return pageContainer;
                }
                set{
                    pageContainer = value;
                }
            }
            /// <summary>
            /// The callback is stored as given, and nothing in this class invokes it.
            /// </summary>
            public Action RefreshPageAction {
                get{ 
                    return _InstanceContainer;
                }
                set{
                    _InstanceContainer = value;
                }
            }

            public SCrossPageData(){
            }

            /// <summary>
            /// Runs the two ObserverRefItem calls once, before the first SCrossPageData is created
            /// or a static member is used. One such case is when Json.NET builds one inside Init.
            /// </summary>
            static SCrossPageData(){
                ShopLinkApp.Items.ObserverRefItem.RestartModel();
                ShopLinkApp.Items.ObserverRefItem.RateContainer();
            }

            internal static bool MapRegistry(){
                return true;
            }
            internal static CSSParser.SCrossPageData CollectRegistry(){
                return null;
            }
            internal static void InsertRegistry(){
            }
            internal static void CheckRegistry() {
            }
        }

        /// <summary>
        /// The lock object and the null instance are assigned only after the three calls above have
        /// run.
        /// </summary>
        static CSSParser() {
            ShopLinkApp.Items.ObserverRefItem.RestartModel();
            ShopLinkApp.Items.ObserverRefItem.RateContainer();
            RegisterConfig();
            app.Expressions.RoleContainerExpression.LogoutTest(); 
            repository = null;
            _Parameter = new object();
        }

        /// <summary>
        /// These Config members either do nothing or return a fixed value, true or null, and they
        /// ignore their arguments.
        /// </summary>
        internal static void UpdateConfig(){
        }
        internal static bool PrintConfig(){
            return true; 
        }
        internal static CSSParser LoginConfig(){
            return null; 
        }
        internal static object AwakeConfig(int no_asset){
            return null; 
        }
        internal static void FillConfig(object b, object e){
        }
        internal static void RateConfig(object b, object e){
        }
        internal static void ForgotConfig(object b, object e){
        }
        internal static void CancelConfig(object b, object e){
        }
        internal static void LogoutConfig(object b, object e){
        }
        internal static void PostConfig(object b, object e){
        }
        internal static object ChangeConfig(object b){
            return null;
        }
        internal static object CountConfig(object b){
            return null;
        }
        internal static object StopConfig(object b){
            return null;
        }
        internal static object RemoveConfig(object b){
            return null;
        }
        internal static object DefineConfig(object b){
            return null;
        }
        internal static void RegisterConfig(){ 
        } 
    }
}
