/*
 * Extension methods convert between typed lists and Json.NET JArray. The ToJArray overloads and
 * ToListEx both keep element order, and an empty input gives an empty result. Called on a null
 * receiver, each one throws.
 */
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
        /// <param name="list"></param>
        /// <returns></returns>
        public static JArray ToJArray(this List<string> list)
        {
            var result = new JArray();
            // Each string is added as a JValue string token, so a null entry becomes a JSON null.
            list.ForEach(item => result.Add(item));
            return result;
        }

        /// <summary>
        /// 20211229 | v1.0
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static JArray ToJArray(this List<int> list)
        {
            var result = new JArray();
            list.ForEach(value => result.Add(value));
            return result;
        }

        /// <summary>
        /// 20211229 | v1.0
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static JArray ToJArray(this List<long> list)
        {
            var result = new JArray();
            list.ForEach(item => result.Add(item));
            return result;
        }

        /// <summary>
        /// 20211229 | v1.0
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static JArray ToJArray(this List<JObject> list)
        {
            var result = new JArray();
            // Json.NET adds a JObject that already belongs to another container as a copy. A
            // JObject with no parent goes into the array itself, so later edits to it show in the
            // result.
            list.ForEach(item => result.Add(item));
            return result;
        }

        /// <summary>
        /// 20211229 | v1.0
        /// </summary>
        /// <param name="arr"></param>
        /// <returns></returns>
        public static List<T> ToListEx<T>(this JArray arr)
        {
            var result = new List<T>();
            var count = arr.Count;

            for (var i = 0; i < count; i++)
            {
                // ToObject converts each element separately. An element that can't become T
                // throws, and no partial list is returned.
                result.Add(arr[i].ToObject<T>());
            }

            return result;
        }

        /// <summary>
        /// 20211229 | v1.0
        /// </summary>
        /// <param name="arr"></param>
        /// <returns></returns>
        public static List<string> ToStringList(this JArray arr)
        {
            // A string element gives its raw text without quotes, while an object element gives
            // its JSON text. For example, ["a", 1] gives "a" and "1".
            return arr.Select(o => o.ToString()).ToList();
        }

        /// <summary>
        /// 20211229 | v1.0
        /// </summary>
        /// <param name="arr"></param>
        /// <returns></returns>
        public static List<int> ToInt32List(this JArray arr)
        {
            // The explicit cast throws for elements that can't convert to an int, such as objects
            // or arrays.
            return arr.Select(o => (int)o).ToList();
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

        /// <summary>
        /// Returns true whatever the state, like the empty-bodied methods above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AwakeDatabase()
        {
            return true;
        }
    }
}
