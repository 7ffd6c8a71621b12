using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ixnotia.Managers;
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace ixnotia.Util
{
    public class JsonConfer
    {
        private static JsonConfer MovePrinter;


        /// <summary>
        /// Whether the text is JSON; null, empty text and bad JSON give false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool TryParseJson(string text)
        {
            return ReadStr(text) != null;
        }

        /// <summary>
        /// ReadConf reads the JSON config file at the path, ReadStr parses JSON text. Both return
        /// null when there is no file or the text is not JSON, so callers must null-check the
        /// returned JToken before indexing into it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static JToken ReadConf(string path)
        {
            if (!File.Exists(path)) return null;
            return ReadStr(File.ReadAllText(path, Encoding.UTF8));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static JToken ReadStr(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            try
            {
                return JToken.Parse(text);
            }
            catch (JsonReaderException)
            {
                return null;
            }
        }

        /// <summary>
        /// The write methods save JSON to the config file at the path; they return false, and
        /// write nothing, when the text is not JSON or the file cannot be written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool WriteStr(string path, string text)
        {
            JToken token = ReadStr(text);
            return token != null && WriteConf(path, token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool WriteConf(string path, JToken token)
        {
            if (token == null) return false;
            try
            {
                File.WriteAllText(path, token.ToString(Formatting.Indented), Encoding.UTF8);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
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
