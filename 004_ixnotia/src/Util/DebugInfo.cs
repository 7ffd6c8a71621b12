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
        /// True only in a DEBUG build of this library; the conditional Print and Write calls are
        /// compiled in wherever DEBUG or TRACE is defined.
        /// </summary>
        public static bool IsDebugMode()
        {
#if DEBUG
            return true;
#else
            return false;
#endif
        }
        #region print and debug response
        /// <summary>
        /// With neither DEBUG nor TRACE defined, the compiler removes every call to a method marked
        /// this way, arguments included, so side effects in those arguments are skipped too.
        /// </summary>
        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void PrintType(object res)
        {
            ReleaseInfo.PrintType(res);
        }

        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void Print(string strLog)
        {
            ReleaseInfo.Print(strLog);
        }

        /// <summary>
        /// The default titles are only labels for the printed block and carry no meaning for the
        /// collection.
        /// </summary>
        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void Print(string[] arr, string strTip = "Array对象")
        {
            ReleaseInfo.Print(arr, strTip);
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void Print(List<string> lst, string strTip = "ArrayList对象")
        {
            ReleaseInfo.Print(lst, strTip);
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void Print(List<int> lst, string strTip = "ArrayList对象")
        {
            ReleaseInfo.Print(lst, strTip);
        }

        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void Print(NameValueCollection nvCol, string strTip = "NameValueCollection对象")
        {
            ReleaseInfo.Print(nvCol, strTip);
        }

        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void Print(Hashtable hashTbl, string strTip = "Hashtable对象")
        {
            ReleaseInfo.Print(hashTbl, strTip);
        }

        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void Print(HashSet<string> hashSet, string strTip = "Hashtable对象")
        {
            ReleaseInfo.Print(hashSet, strTip);
        }

        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void Print(Dictionary<string, object> dct, string strTip = "Dictionary对象")
        {
            ReleaseInfo.Print(dct, strTip);
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void Print(Dictionary<string, string> dct, string title = "Dictionary对象")
        {
            ReleaseInfo.Print(dct, title);
        }

        /// <summary>
        /// Unlike most overloads, this one and the two exception printers below have no Conditional
        /// attribute, so their calls stay in every build.
        /// </summary>
        public static void Print(BigParam bigParam, string title = "BigParam对象")
        {
            ReleaseInfo.Print(bigParam, title);
        }

        public static void Print(Exception e)
        {
            ReleaseInfo.Print(e);
        }

        public static void TracePrint(Exception key)
        {
            ReleaseInfo.TracePrint(key);
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void WriteDebugFile(string value, string pred)
        {
            ReleaseInfo.WriteDebugFile(value, pred);
        }

        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void PrintWarning(string setup)
        {
            ReleaseInfo.PrintWarning(setup);
        }

        /// <summary>
        /// The string colour names ("white") are separate from the ConsoleColor overloads; only
        /// GetColor would map between them.
        /// </summary>
        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void Write(int instance_min, string map = "white")
        {
            ReleaseInfo.Write(instance_min, map);
        }

        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void WriteWithColor(object info, ConsoleColor pol = ConsoleColor.White)
        {
            ReleaseInfo.WriteWithColor(info, pol);
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void Write(uint previousinfo, string pred = "white")
        {
            ReleaseInfo.Write(previousinfo, pred);
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void Write(string text, string ivk = "white")
        {
            ReleaseInfo.Write(text, ivk);
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void Write(string spec, ConsoleColor counter)
        {
            ReleaseInfo.Write(spec, counter);
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void WriteEx(string info, params object[] args)
        {
            ReleaseInfo.WriteEx(info, args);
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void WriteGreen(string instance)
        {
            ReleaseInfo.WriteGreen(instance);
        }

        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void WriteBlue(string ident)
        {
            ReleaseInfo.WriteBlue(ident);
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void WriteYellow(string setup)
        {
            ReleaseInfo.WriteYellow(setup);
        }

        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void WriteBrown(string reference)
        {
            ReleaseInfo.WriteBrown(reference);
        }

        /// <summary>
        /// Not conditional, so calls to WriteRed survive release builds while WriteRedEx calls do
        /// not.
        /// </summary>
        public static void WriteRed(string instance)
        {
            ReleaseInfo.WriteRed(instance);
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void WriteRedEx(string key, params object[] args)
        {
            ReleaseInfo.WriteRedEx(key, args);
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void WriteWithTid(string first, ConsoleColor cust = ConsoleColor.White)
        {
            ReleaseInfo.WriteWithTid(first, cust);
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void WriteWithRedTid(string def)
        {
            ReleaseInfo.WriteWithRedTid(def);
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void WriteWithYellowTid(string key)
        {
            ReleaseInfo.WriteWithYellowTid(key);
        }

        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void WriteWithGreenTid(string text)
        {
            ReleaseInfo.WriteWithGreenTid(text);
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        private static void WriteLineInColor(object last, ConsoleColor col)
        {
            ReleaseInfo.WriteWithColor(last, col);
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void WriteColor(params string[] arr)
        {
            ReleaseInfo.WriteColor(arr);
        }

        /// <summary>
        /// The defaults give a separator text and three colour names that match ColorEx string
        /// constants.
        /// </summary>
        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void WriteColor(string param, string col = "---+",
            string dir = "BLUE", string cont2 = "GREEN", string col4 = "YELLOW")
        {
            ReleaseInfo.WriteColor(param, col, dir, cont2, col4);
        }

        /// <summary>
        /// Maps a colour name, ignoring case, to a ConsoleColor as ReleaseInfo does ("BROWN" is
        /// DarkYellow); unknown names and null give White.
        /// </summary>
        protected static ConsoleColor GetColor(string param)
        {
            if (string.Equals(param, ColorEx.BrownStr, StringComparison.OrdinalIgnoreCase))
            {
                return ConsoleColor.DarkYellow;
            }
            return Enum.TryParse(param, true, out ConsoleColor color) ? color : ConsoleColor.White;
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
