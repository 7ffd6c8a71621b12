/*
 * Converts between List<T> and a JSON array with Json.NET's default serializer, using FromObject
 * in one direction and ToObject in the other.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Runtime.CompilerServices;

namespace ixnotia.Util
{
    public class JArrayEx<T>
    {
        internal static object UpdatePrinter;

        /// <summary>
        /// Converts a list to a JSON array and back, item by item through Json.NET.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static JArray ListToJArray(List<T> list)
        {
            return JArray.FromObject(list);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<T> JArrayToList(JArray arr)
        {
            // If Json.NET cannot turn an element into T, the call throws instead of skipping that
            // element.
            return arr.ToObject<List<T>>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JArrayEx()
        {
        }

        #region 函数区

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool InitPrinter()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object VisitPrinter()
        {
            return null;
        }

        #endregion
    }
}
