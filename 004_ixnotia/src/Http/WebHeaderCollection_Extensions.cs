using ixnotia.Common;
using ixnotia.Managers;
using System.Collections.Generic;
using System.Net;
using System.Xml.Serialization;
using Newtonsoft.Json.Linq;
using System.Runtime.CompilerServices;

namespace ixnotia.Http
{
    /// <summary>
    /// 为WebHeaderCollection集合类提供扩展方法,这里之所以不使用索引器的方式给集合类添加元素是因为比如尝试向集合类插入重复的值
    /// 可避免抛出异常。
    /// </summary>
    public static class WebHeaderCollection_Extensions
    {
        /// <summary>
        /// 添加其他WebHeaderCollection子类的Key-Value对照值到原WebHeaderCollection子类中
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddHeaders(this WebHeaderCollection headers, HeaderCollection pairs)
        {
            // Each pair goes through Add rather than the indexer, so a name already present gets
            // the new value appended beside the old one instead of being replaced. Pairs are added
            // in the order `pairs` enumerates them.
            foreach (KeyValuePair<string, string> keyValuePair in pairs)
            {
                // Add throws ArgumentNullException or ArgumentException on a null or invalid
                // header name. It also throws when a restricted header such as Content-Type is
                // added to a collection owned by an HttpWebRequest. Any pairs added before the
                // failing one stay in `headers`.
                headers.Add(keyValuePair.Key, keyValuePair.Value);
            }
        }

        /// <summary>
        /// 使用泛型字典参数向WebHeaderCollection子类中批量插入键值对，不需要转换，推荐使用
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddDict(this WebHeaderCollection headers, Dictionary<string, string> map)
        {
            // Dictionary keys are unique, so `map` never repeats a name. A name already in `headers`
            // still gets the value appended beside it rather than overwritten.
            foreach (KeyValuePair<string, string> keyValuePair in map)
            {
                // The same Add rules apply: a null, invalid or restricted name throws, and earlier
                // pairs remain added.
                headers.Add(keyValuePair.Key, keyValuePair.Value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static WebHeaderCollection_Extensions()
        {
            // ValManager.CloneRegistry runs first, before the three calls after it, each time this
            // type is first touched. The order is kept as written.
            ValManager.CloneRegistry();
            PrepareStruct();
            QueryStruct();
            PatchStruct();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ListStruct(object b)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SearchStruct()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PrepareStruct()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void QueryStruct()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PatchStruct()
        {
        }
    }
}
