using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Runtime.CompilerServices;
using ixnotia.Managers;

namespace ixnotia.Util
{
    /// <summary>
    /// Console and debug output helpers. Every output method shown has an empty body, so calling
    /// any of them writes nothing and has no effect.
    /// </summary>
    public class ReleaseInfo
    {
        /// <summary>
        /// Always returns null, so callers must handle a null result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ReleaseInfo FlushTests()
        {
            return null;

        }


        /// <summary>
        /// This field is never assigned here, so it holds null unless set from elsewhere.
        /// </summary>
        internal static ReleaseInfo CreateTests;
        #region 准备数据环境.


        /// <summary>
        /// Always returns true. Any code that branches on this takes the debug path in every build.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsDebugMode()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReleaseInfo()
        {
        }

        /// <summary>
        /// The runtime runs this once, before the first use of the type. ValManager.CloneRegistry
        /// is called before the three local initialisers, and that order is kept as written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ReleaseInfo()
        {
            ValManager.CloneRegistry();
            RestartTests();
            OrderTests();
            CountTests();

        }

        /// <summary>
        /// Ignores its argument and always returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ListTests(int init)
        {
            return null;

        }

        /// <summary>
        /// Always returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SearchTests()
        {
            return true;

        }

        /// <summary>
        /// Ignores its argument and always returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object PrepareTests(object def)
        {
            return null;

        }

        /// <summary>
        /// Ignores its argument and always returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object QueryTests(object def)
        {
            return null;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PatchTests(object value)
        {

        }

        /// <summary>
        /// Ignores its argument and always returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CollectTests(object def)
        {
            return null;

        }

        /// <summary>
        /// Ignores its argument and always returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SortTests(object column_info)
        {
            return null;

        }

        /// <summary>
        /// Ignores its argument and always returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectTests(object def)
        {
            return null;

        }
        #endregion


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void GetTests(object id)
        {

        }

        /// <summary>
        /// Always returns default(ConsoleColor), which is Black, whatever the input.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ConsoleColor DestroyTests(object value)
        {
            return default(ConsoleColor);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NewTests(object value, ConsoleColor cust)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object WriteTests(object value)
        {
            return null;

        }

        /// <summary>
        /// Has an empty body, so a null argument causes no exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PrintType(object ident)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Print(string strLog)
        {
        }

        /// <summary>
        /// The optional title defaults to a fixed label. The array is never read, so a null or
        /// empty array behaves the same as a filled one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Print(string[] arr, string strTip = "Array对象")
        {
        }

        /// <summary>
        /// The list is never read, so null or empty input has no effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Print(List<string> lst, string strTip = "ArrayList对象")
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Print(List<int> lst, string strTip = "ArrayList对象")
        {
        }

        /// <summary>
        /// The collection is never read, so null input is accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Print(NameValueCollection nvCol, string strTip = "NameValueCollection对象")
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Print(Hashtable hashTbl, string strTip = "Hashtable对象")
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Print(HashSet<string> hashSet, string strTip = "Hashtable对象")
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Print(Dictionary<string, object> dct, string strTip = "Dictionary对象")
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Print(Dictionary<string, string> dct, string title = "Dictionary对象")
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Print(BigParam bigParam, string title = "BigParam对象")
        {
        }

        /// <summary>
        /// The exception is never read, so passing null raises nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Print(Exception e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TracePrint(Exception ident)
        {
        }

        /// <summary>
        /// Neither argument is read, so no file is created or written here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteDebugFile(string instance, string map)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PrintWaring(string init)
        {
        }

        /// <summary>
        /// The colour is passed as a name string with "white" as the default. Neither the colour
        /// nor the value is used here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Write(int position_value, string attr = "white")
        {
        }

        /// <summary>
        /// Unlike the string overloads, this takes the colour as a ConsoleColor, defaulting to
        /// White.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteWithColor(object param, ConsoleColor result = ConsoleColor.White)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Write(uint ID_i, string vis = "white")
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Write(string text, string ord = "white")
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Write(string def, ConsoleColor token)
        {
        }

        /// <summary>
        /// The format arguments are never applied, so a mismatch between the format and the args
        /// raises nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteEx(string first, params object[] args)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteGreen(string def)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteBlue(string init)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteYellow(string item)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteBrown(string value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteRed(string init)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteRedEx(string spec, params object[] args)
        {
        }

        /// <summary>
        /// Takes a colour that defaults to White. The body is empty, so nothing is written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteWithTid(string text, ConsoleColor pred = ConsoleColor.White)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteWithRedTid(string text)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteWithYellowTid(string asset)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteWithGreenTid(string config)
        {
        }

        /// <summary>
        /// Private and has an empty body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ManageImporter(object item, ConsoleColor cust)
        {
        }

        /// <summary>
        /// <param name="arr">存储每种文本色字符串数组</param>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteColor(params string[] arr)
        {
        }

        /// <summary>
        /// The four optional strings default to a separator marker and three colour names. None of
        /// them is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteColor(string init, string caller = "---+", string comp = "BLUE", string caller2 = "GREEN", string first3 = "YELLOW")
        {
        }

        /// <summary>
        /// Always returns default(ConsoleColor) (Black), whatever name is passed, including unknown
        /// names and null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static ConsoleColor GetColor(string setup)
        {
            return default(ConsoleColor);
        }
        #region Util方法
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CalculateTests()
        {

        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CountTests()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RestartTests()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OrderTests()
        {

        }
        #endregion

    }

}
