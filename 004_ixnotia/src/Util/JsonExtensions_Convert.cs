using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Newtonsoft.Json.Linq;

namespace ixnotia.Util
{
    public static class JsonExtensions_Convert
    {
        /// <summary>
        /// 20211229 | v1.0
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static JArray ToJArray(this List<string> param)
        {
            var result = new JArray();
            // A null string is added as a JSON null token.
            param.ForEach(item => result.Add(item));
            return result;
        }

        /// <summary>
        /// 20211229 | v1.0
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static JArray ToJArray(this List<int> item)
        {
            var result = new JArray();
            item.ForEach(value => result.Add(value));
            return result;
        }

        /// <summary>
        /// 20211229 | v1.0
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static JArray ToJArray(this List<long> param)
        {
            var result = new JArray();
            param.ForEach(item => result.Add(item));
            return result;
        }

        /// <summary>
        /// 20211229 | v1.0
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public static JArray ToJArray(this List<JObject> info)
        {
            var result = new JArray();
            info.ForEach(item => result.Add(item));
            return result;
        }

        /// <summary>
        /// 20211229 | v1.0
        /// </summary>
        /// <param name="asset"></param>
        /// <returns></returns>
        public static List<T> ToListEx<T>(this JArray asset)
        {
            var result = new List<T>();
            var count = asset.Count;

            for (var i = 0; i < count; i++)
            {
                // Each element is converted separately; a token that cannot convert to T throws
                // and no partial list is returned.
                result.Add(asset[i].ToObject<T>());
            }

            return result;
        }

        /// <summary>
        /// 20211229 | v1.0
        /// </summary>
        /// <param name="asset"></param>
        /// <returns></returns>
        public static List<string> ToStringList(this JArray asset)
        {
            // ToString on a string token gives its raw value, but objects and arrays come back as
            // indented JSON text.
            return asset.Select(o => o.ToString()).ToList();
        }

        /// <summary>
        /// 20211229 | v1.0
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        public static List<int> ToInt32List(this JArray v)
        {
            // The explicit int cast throws for null, non-numeric or out-of-range tokens.
            return v.Select(o => (int)o).ToList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InstantiateDatabase()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetupDatabase()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InterruptDatabase()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AwakeDatabase()
        {
            return true;
        }
    }
}
