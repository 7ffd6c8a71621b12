using System;

using System.Windows.Forms;

using HtmlAgilityPack;

namespace app { 
    public class CSSParser{
        //定义静态变量
        private static CSSParser repository;
        private static object _Parameter; 
        private SCrossPageData m_Schema;
        internal static CSSParser VisitConfig;
 
        //定义构造器
        protected CSSParser(){ 
        }
 
        public static CSSParser GetRef(){ 
            return null;
        }
 
        //跨页码对象
        public SCrossPageData CrossPageData{
            get{
                return null; 
            }
            set{ 
            }
        }

        //初始化
        public bool Init(string value){
            return true;
        }

        public void Print(){
        }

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
                    return null;
                }
                set{
                }
            }
            public string sHeadImgCSS{
                get{
                    return null;
                }
                set{
                }
            }
            public string sPriceIntCSS {
                get {
                    return null;
                }
                set {
                }
            }
            public string sPriceFloatCSS {
                get{
                    return null;
                }
                set{
                }
            }
            public string sPayCountCSS {
                get{
                    return null;
                }
                set{
                }
            }
            public string sShopNameCSS {
                get{
                    return null;
                }
                set{
                }
            }
            public Action RefreshPageAction {
                get{ 
                    return null;
                }
                set{
                }
            }

            public SCrossPageData(){
            }

            /// <summary>
            /// Runs independently of the CSSParser static constructor. Creating or touching
            /// SCrossPageData does not trigger the outer type's initialization, so the two calls
            /// here repeat the ones made there.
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
        /// Runs once, before the first static member access or instance creation. An exception here
        /// surfaces as TypeInitializationException and leaves CSSParser unusable for the rest of
        /// the process.
        /// </summary>
        static CSSParser() {
            ShopLinkApp.Items.ObserverRefItem.RestartModel();
            ShopLinkApp.Items.ObserverRefItem.RateContainer();
            RegisterConfig();
            app.Expressions.RoleContainerExpression.LogoutTest(); 
            // Assigned after RegisterConfig, so any instance stored in repository during
            // registration is reset to null here.
            repository = null;
            // Created last, so code run by the calls above still sees _Parameter as null.
            _Parameter = new object();
        }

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
