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
        public static void PrintType(object obj)
        {
            ReleaseInfo.PrintType(obj);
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

        public static void TracePrint(Exception e)
        {
            ReleaseInfo.TracePrint(e);
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void WriteDebugFile(string fname, string content)
        {
            ReleaseInfo.WriteDebugFile(fname, content);
        }

        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void PrintWarning(string text)
        {
            ReleaseInfo.PrintWarning(text);
        }

        /// <summary>
        /// The string colour names ("white") are separate from the ConsoleColor overloads; only
        /// GetColor would map between them.
        /// </summary>
        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void Write(int value, string color = "white")
        {
            ReleaseInfo.Write(value, color);
        }

        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void WriteWithColor(object obj, ConsoleColor color = ConsoleColor.White)
        {
            ReleaseInfo.WriteWithColor(obj, color);
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void Write(uint value, string color = "white")
        {
            ReleaseInfo.Write(value, color);
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void Write(string text, string color = "white")
        {
            ReleaseInfo.Write(text, color);
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void Write(string text, ConsoleColor color)
        {
            ReleaseInfo.Write(text, color);
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void WriteEx(string format, params object[] args)
        {
            ReleaseInfo.WriteEx(format, args);
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void WriteGreen(string text)
        {
            ReleaseInfo.WriteGreen(text);
        }

        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void WriteBlue(string text)
        {
            ReleaseInfo.WriteBlue(text);
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void WriteYellow(string text)
        {
            ReleaseInfo.WriteYellow(text);
        }

        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void WriteBrown(string text)
        {
            ReleaseInfo.WriteBrown(text);
        }

        /// <summary>
        /// Not conditional, so calls to WriteRed survive release builds while WriteRedEx calls do
        /// not.
        /// </summary>
        public static void WriteRed(string text)
        {
            ReleaseInfo.WriteRed(text);
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void WriteRedEx(string format, params object[] args)
        {
            ReleaseInfo.WriteRedEx(format, args);
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void WriteWithTid(string text, ConsoleColor color = ConsoleColor.White)
        {
            ReleaseInfo.WriteWithTid(text, color);
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void WriteWithRedTid(string text)
        {
            ReleaseInfo.WriteWithRedTid(text);
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void WriteWithYellowTid(string text)
        {
            ReleaseInfo.WriteWithYellowTid(text);
        }

        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void WriteWithGreenTid(string text)
        {
            ReleaseInfo.WriteWithGreenTid(text);
        }

        [Conditional("TRACE"), Conditional("DEBUG")]
        private static void WriteLineInColor(object obj, ConsoleColor color)
        {
            ReleaseInfo.WriteWithColor(obj, color);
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
        public static void WriteColor(string text, string separator = "---+",
            string color1 = "BLUE", string color2 = "GREEN", string color3 = "YELLOW")
        {
            ReleaseInfo.WriteColor(text, separator, color1, color2, color3);
        }

        /// <summary>
        /// Maps a colour name, ignoring case, to a ConsoleColor as ReleaseInfo does ("BROWN" is
        /// DarkYellow); unknown names and null give White.
        /// </summary>
        protected static ConsoleColor GetColor(string name)
        {
            if (string.Equals(name, ColorEx.BrownStr, StringComparison.OrdinalIgnoreCase))
            {
                return ConsoleColor.DarkYellow;
            }
            return Enum.TryParse(name, true, out ConsoleColor color) ? color : ConsoleColor.White;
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
