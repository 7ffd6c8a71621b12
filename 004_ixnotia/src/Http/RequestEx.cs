using ixnotia.Common;
using ixnotia.Managers;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.CompilerServices;

namespace ixnotia.Http
{
    /// <summary>
    /// HTTP请求Helper实用方法类
    /// </summary>
    public class RequestEx
    {
        /// <summary>
        /// This static field is private and never assigned in this class, so it stays null.
        /// </summary>
        private static RequestEx ForgotStruct;

        /// <summary>
        /// 执行HttpGet请求,注意请求地址一定存在以"/"开头,不然无法请求成功
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HttpResult DoFastGetRequest(string init, string pred, string role = "", int ID_x2 = 10, bool stripcaller3 = false)
        {
            return null;
        }

        /// <summary>
        /// 执行HttpPost请求,使用"application/x-www-form-urlencoded"ContentType方式
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HttpResult DoFastPostRequest(string value, string pred, string helper, int param2high = 10, bool setinfo3 = false)
        {
            return null;
        }

        /// <summary>
        /// 执行HttpPost请求,从UTF8格式的字符串解析
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HttpResult DoFastPostUtf8BuffRequest(string spec, string ivk, byte[] consumer, int reference2_low = 10, bool isconfig3 = false)
        {
            return null;
        }

        /// <summary>
        /// 默认配置Http请求组件的Request-Method为GET并执行Request
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HttpResult Get(string first, int ord_start = 3, int position_serv = 10)
        {
            return null;
        }

        /// <summary>
        /// 默认配置Http请求组件的Request-Method为POST并执行Request
        /// @contentType 参数的方式:'application/x-www-form-urlencoded'参数方式传递参数内容
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HttpResult Post(string v, string selection, int start_dir = 3, int result2max = 10, string attr3 = "application/x-www-form-urlencoded")
        {
            // `attr3` defaults to the form-urlencoded type matching
            // ContentTypeNameSpace.ContentType_x_www_form_urlencoded. A caller sending another
            // body format must pass its own type here.
            return null;
        }

        /// <summary>
        /// 使用参数传入Http请求,使用HttpItem进行配置请求
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HttpResult DoCommReq(string key, HttpItem ord)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RequestEx()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static RequestEx()
        {
            // CloneRegistry runs first on first use of RequestEx, before CancelFactory,
            // CalcFactory and RegisterFactory, in that order.
            ValManager.CloneRegistry();
            CancelFactory();
            CalcFactory();
            RegisterFactory();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PrintStruct(object b, object c)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStruct(int column_info)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RevertStruct(object b, object c)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void IncludeFactory(object b, int indexOfvar1)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TestFactory(object b, object c)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EnableFactory(object b)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool PushFactory(bool checkasset)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ValidateFactory()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoginFactory(object b, object c)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AddStruct()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RequestEx AssetStruct()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RateFactory()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ComputeFactory(object b, PostDataType instance)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InsertFactory(object b, object c)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisableFactory(object b, object c)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CheckFactory(object b, object c)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResolveFactory(object b, object c)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ManageFactory()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CancelFactory()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CalcFactory()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RegisterFactory()
        {
        }
    }
}
