using System.Runtime.CompilerServices;
using Newtonsoft.Json.Linq;

namespace ixnotia.Util
{
    public static class JsonExtensions_DeepCopy
    {
        /// <summary>
        /// 20211229 | v1.0
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static JObject DeepCopy(this JObject obj)
        {
            // Copies by serializing and parsing again, so nothing in the result is shared with
            // obj. Tokens such as dates or raw values may come back as a different token type.
            return JObject.Parse(obj.ToString());
        }

        /// <summary>
        /// 20211229 | v1.0
        /// </summary>
        /// <param name="arr"></param>
        /// <returns></returns>
        public static JArray DeepCopy(this JArray arr)
        {
            // Same round trip for arrays; the cost grows with the serialized size.
            return JArray.Parse(arr.ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CustomizeDatabase()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CreateDatabase()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SearchDatabase()
        {
        }
    }
}
