using ixnotia.Core;
using ixnotia.Managers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Windows.Forms;

namespace ixnotia.Util
{
    public class DebugInfo
    {
        internal static DebugInfo SearchOrder;

        /// <summary>
        /// Initialisation order is fixed: the registry calls run before QueryOrder and PatchOrder.
        /// </summary>
        static DebugInfo()
        {
            ValManager.CloneRegistry();
            ValManager.CalcRegistry();
            QueryOrder();
            PatchOrder();
        }

        /// <summary>
        /// Always true, even in builds where the conditional Print and Write calls are removed.
        /// </summary>
        public static bool IsDebugMode()
        {
            return true;
        }
        #region print and debug response
        /// <summary>
        /// With neither DEBUG nor TRACE defined, the compiler removes every call to a method marked
        /// this way, arguments included, so side effects in those arguments are skipped too.
        /// </summary>
        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void PrintType(object res)
        {
        }

        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void Print(string strLog)
        {
        }

        /// <summary>
        /// The default titles are only labels for the printed block and carry no meaning for the
        /// collection.
        /// </summary>
        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void Print(string[] arr, string strTip = "Array对象")
        {
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void Print(List<string> lst, string strTip = "ArrayList对象")
        {
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void Print(List<int> lst, string strTip = "ArrayList对象")
        {
        }

        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void Print(NameValueCollection nvCol, string strTip = "NameValueCollection对象")
        {
        }

        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void Print(Hashtable hashTbl, string strTip = "Hashtable对象")
        {
        }

        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void Print(HashSet<string> hashSet, string strTip = "Hashtable对象")
        {
        }

        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void Print(Dictionary<string, object> dct, string strTip = "Dictionary对象")
        {
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void Print(Dictionary<string, string> dct, string title = "Dictionary对象")
        {
        }

        /// <summary>
        /// Unlike most overloads, this one and the two exception printers below have no Conditional
        /// attribute, so their calls stay in every build.
        /// </summary>
        public static void Print(BigParam bigParam, string title = "BigParam对象")
        {
        }

        public static void Print(Exception e)
        {
        }

        public static void TracePrint(Exception key)
        {
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void WriteDebugFile(string value, string pred)
        {
        }

        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void PrintWaring(string setup)
        {
        }

        /// <summary>
        /// The string colour names ("white") are separate from the ConsoleColor overloads; only
        /// GetColor would map between them.
        /// </summary>
        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void Write(int instance_min, string map = "white")
        {
        }

        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void WriteWithColor(object info, ConsoleColor pol = ConsoleColor.White)
        {
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void Write(uint previousinfo, string pred = "white")
        {
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void Write(string text, string ivk = "white")
        {
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void Write(string spec, ConsoleColor counter)
        {
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void WriteEx(string info, params object[] args)
        {
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void WriteGreen(string instance)
        {
        }

        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void WriteBlue(string ident)
        {
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void WriteYellow(string setup)
        {
        }

        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void WriteBrown(string reference)
        {
        }

        /// <summary>
        /// Not conditional, so calls to WriteRed survive release builds while WriteRedEx calls do
        /// not.
        /// </summary>
        public static void WriteRed(string instance)
        {
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void WriteRedEx(string key, params object[] args)
        {
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void WriteWithTid(string first, ConsoleColor cust = ConsoleColor.White)
        {
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void WriteWithRedTid(string def)
        {
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void WriteWithYellowTid(string key)
        {
        }

        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void WriteWithGreenTid(string text)
        {
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        private static void PostAdapter(object last, ConsoleColor col)
        {
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void WriteColor(params string[] arr)
        {
        }

        /// <summary>
        /// The defaults give a separator text and three colour names that match ColorEx string
        /// constants.
        /// </summary>
        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void WriteColor(string param, string col = "---+",
            string dir = "BLUE", string cont2 = "GREEN", string col4 = "YELLOW")
        {
        }

        /// <summary>
        /// Returns default(ConsoleColor), which is ConsoleColor.Black, for every name.
        /// </summary>
        protected static ConsoleColor GetColor(string param)
        {
            return default(ConsoleColor);
        }
        #endregion
        internal static object PrepareOrder(int column_info)
        {
            return null;
        }

        internal static bool FlushOrder()
        {
            return true;
        }

        internal static DebugInfo ListOrder()
        {
            return null;
        }

        internal static void QueryOrder()
        {
        }

        internal static void PatchOrder()
        {
        }
    }
}
