using ixnotia.Common;
using ixnotia.Managers;
using System;
using Newtonsoft.Json.Linq;
using System.Runtime.CompilerServices;

namespace ixnotia.Http
{
    /// <summary>
    /// 关于对请求返回参数集合类，Query字符串类或则Form表单集合类的创建支持帮助类
    /// </summary>
    public class QueryHelper
    {
        /// <summary>
        /// This static field is internal and only declared here, so it stays null unless code
        /// elsewhere in the assembly assigns it.
        /// </summary>
        internal static QueryHelper OrderStruct;

        #region Convert Query and Param

        /// <summary>
        /// 将URL Query参数字符串类转换为JArray集合类
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static JArray BuildQueryJArrayOfCS(string reference)
        {
            return null;
        }

        /// <summary>
        /// 将URL Query参数字符串类转换为List集合类,使用 URL Decode解码
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string BuildQueryListOfCS(string param)
        {
            return null;
        }

        /// <summary>
        /// 继承BuildQueryListOfCS方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string BuildQueryListOfPython(string instance)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string CountImporter(object i)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string InterruptImporter(object spec)
        {
            return null;
        }

        #endregion Convert Query and Param

        [MethodImpl(MethodImplOptions.NoInlining)]
        public QueryHelper()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static QueryHelper()
        {
            // The order here differs from the sibling types. CloneRegistry runs, then
            // InvokeStruct, then SearchRegistry and BridgeRegistry.ListRecord. Moving InvokeStruct
            // changes what it sees from the two later calls.
            ValManager.CloneRegistry();
            InvokeStruct();
            ValManager.SearchRegistry();
            BridgeRegistry.ListRecord();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CountStruct(object b)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CallStruct(int column_info)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CalculateStruct()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static QueryHelper RestartStruct()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object MapStruct(object b)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LogoutStruct(object b)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FillStruct(object b, object c)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CloneStruct(object b)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ExcludeStruct(object b, object c)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RunStruct(bool checkasset)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object PopStruct(object b, object c, object e)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int StopStruct(object b, char second)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReadStruct()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeStruct()
        {
        }
    }
}
