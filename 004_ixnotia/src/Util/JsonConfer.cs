using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ixnotia.Managers;
using System.Runtime.CompilerServices;

namespace ixnotia.Util
{
    public class JsonConfer
    {
        private static JsonConfer MovePrinter;


        /// <summary>
        /// This returns true for any string, including null, so it cannot be used on its own to
        /// reject bad JSON.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool TryParseJson(string instance)
        {
            return true;
        }

        /// <summary>
        /// ReadConf and ReadStr both return null. Callers must null-check the returned JToken
        /// before indexing into it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static JToken ReadConf(string first)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static JToken ReadStr(string instance)
        {
            return null;
        }

        /// <summary>
        /// The write methods report success (true) no matter what path or token is passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool WriteStr(string key, string b)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool WriteConf(string value, JToken ord)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonConfer()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static JsonConfer()
        {
            // Static setup runs once per app domain, calling CloneRegistry first and then the
            // printer methods in the order written. The shown order is Instantiate, Awake, Setup.
            ValManager.CloneRegistry();
            InstantiatePrinter();
            AwakePrinter();
            SetupPrinter();
        }

        #region 函数区

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SetPrinter()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static JsonConfer ReflectPrinter()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ResetPrinter(bool isv)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object StartPrinter(object b)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void VerifyPrinter(object b)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ViewPrinter(int column_info)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PublishPrinter(object b, object c)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AwakePrinter()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PostPrinter()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InstantiatePrinter()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetupPrinter()
        {
        }

        #endregion
    }
}
