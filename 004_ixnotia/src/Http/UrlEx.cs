using ixnotia.Common;
using ixnotia.Managers;
using System.Collections.Specialized;
using System.Text;
using Newtonsoft.Json.Linq;
using System.Web;
using System.Windows.Forms;
using System.Management.Instrumentation;
using System.Runtime.CompilerServices;

namespace ixnotia.Http
{
    /// <summary>
    /// URL辅助方法类
    /// </summary>
    public class UrlEx
    {
        /// <summary>
        /// This static field is private and never assigned in this class, so it stays null.
        /// </summary>
        private static UrlEx DeleteFactory;

        /// <summary>
        /// 编码URL字典模式的Params参数集合
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string EncodeUrlParams(string reference, NameValueCollection col, Encoding c = null, string pred2 = "")
        {
            return null;
        }

        /// <summary>
        /// 编码URL-JObject类型的Params参数集合,生成编码后的FormData类型参数集合
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string EncodeUrlParams(string value, JObject result, Encoding util = null, string task2 = "")
        {
            return null;
        }

        /// <summary>
        /// 编码URL-JArray参数按照name-value格式生成FormData参数集合url-encoded
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string EncodeUrlParams(string first, JArray cont, Encoding temp = null, string cust2 = "")
        {
            return null;
        }

        /// <summary>
        /// 编码单个Url类型的FormData内容
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string EncodeOneParam(string info, Encoding col = null, string state = "")
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string DestroyImporter(object key, object second, object filter)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ListImporter(object v, object cfg, object third)
        {
            return null;
        }

        /// <summary>
        /// 考虑URL编码，生成JObject类型的参数信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static JObject RunImporter(object item, object counter)
        {
            return null;
        }

        /// <summary>
        /// 根据URL-Encoded字符串返回对应的参数——没有Redirect重定向
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static NameValueCollection DecodeUrlParams(string value, Encoding result = null)
        {
            return null;
        }

        /// <summary>
        /// 从URL-encoded解码后在生成JObject参数信息返回
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static JObject DecodeUrlParams2(string instance, Encoding b = null)
        {
            return null;
        }

        /// <summary>
        /// 解码表单数据中对应Name的Value
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string DecodeOneParam(string last, Encoding b = null)
        {
            return null;
        }

        /// <summary>
        /// 获取Url除去基准字符串后的具体绝对路径
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetAbsolutePath(string first)
        {
            return null;
        }

        /// <summary>
        /// 获取Url请求的具体资源文件名称
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetUrlFileName(string init)
        {
            return null;
        }

        /// <summary>
        /// 验证当前url的格式是否合法,是否需要携带Scheme参数,true表示携带
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string AutoScheme(string info, bool isreg = false)
        {
            return null;
        }

        /// <summary>
        /// 获取URL的基础基准地址
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetBaseUrl(string spec)
        {
            return null;
        }

        /// <summary>
        /// 格式化Url格式
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Formated(string param, string col = "https:")
        {
            return null;
        }

        /// <summary>
        /// 获取URL的HostName
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetHostName(string info)
        {
            return null;
        }

        /// <summary>
        /// 获取Url的二级域名
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetDomain(string info)
        {
            return null;
        }

        /// <summary>
        /// 判断当前URL是否存在
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool UrlExist(string first)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UrlEx()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static UrlEx()
        {
            // CloneRegistry runs first when UrlEx is first touched. PublishFactory, VerifyFactory
            // and AwakeFactory follow in that order, which is not their declaration order.
            ValManager.CloneRegistry();
            PublishFactory();
            VerifyFactory();
            AwakeFactory();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConnectFactory(object b, object c)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindFactory(int column_info)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool UpdateFactory(object b)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InitFactory(object b, object c, object e)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ChangeFactory()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static UrlEx RemoveFactory()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object VisitFactory(object b)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object MoveFactory(object b, object c, object e)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFactory(object b)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReflectFactory(object b, object c)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ResetFactory(object b, object c)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartFactory(bool isv)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void VerifyFactory()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ViewFactory()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PublishFactory()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AwakeFactory()
        {
        }
    }
}
