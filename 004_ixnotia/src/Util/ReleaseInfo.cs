using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Runtime.CompilerServices;
using System.Threading;
using ixnotia.Managers;

namespace ixnotia.Util
{
    /// <summary>
    /// Console and debug output helpers, kept in every build; DebugInfo hands its calls on here.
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
        /// True only in a DEBUG build of this library.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsDebugMode()
        {
#if DEBUG
            return true;
#else
            return false;
#endif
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
        /// Prints the full name of the object's type, or "null".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PrintType(object obj)
        {
            Console.WriteLine(obj == null ? "null" : obj.GetType().FullName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Print(string strLog)
        {
            Console.WriteLine(strLog);
        }

        /// <summary>
        /// The collection printers write a title line, then one line per item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Print(string[] arr, string strTip = "Array对象")
        {
            Console.WriteLine($"{strTip}[{arr.Length}]:");
            for (int i = 0; i < arr.Length; i++)
            {
                Console.WriteLine($"  [{i}] {arr[i]}");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Print(List<string> lst, string strTip = "ArrayList对象")
        {
            Print(lst.ToArray(), strTip);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Print(List<int> lst, string strTip = "ArrayList对象")
        {
            Print(lst.ConvertAll(i => i.ToString()), strTip);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Print(NameValueCollection nvCol, string strTip = "NameValueCollection对象")
        {
            Console.WriteLine($"{strTip}[{nvCol.Count}]:");
            foreach (string key in nvCol.AllKeys)
            {
                Console.WriteLine($"  {key} = {nvCol[key]}");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Print(Hashtable hashTbl, string strTip = "Hashtable对象")
        {
            Console.WriteLine($"{strTip}[{hashTbl.Count}]:");
            foreach (DictionaryEntry entry in hashTbl)
            {
                Console.WriteLine($"  {entry.Key} = {entry.Value}");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Print(HashSet<string> hashSet, string strTip = "Hashtable对象")
        {
            Print(new List<string>(hashSet), strTip);
        }

        /// <summary>
        /// A BigParam value is printed as its own block, titled by its key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Print(Dictionary<string, object> dct, string strTip = "Dictionary对象")
        {
            Console.WriteLine($"{strTip}[{dct.Count}]:");
            foreach (var pair in dct)
            {
                if (pair.Value is BigParam nested)
                {
                    Print(nested, pair.Key);
                    continue;
                }
                Console.WriteLine($"  {pair.Key} = {pair.Value}");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Print(Dictionary<string, string> dct, string title = "Dictionary对象")
        {
            Console.WriteLine($"{title}[{dct.Count}]:");
            foreach (var pair in dct)
            {
                Console.WriteLine($"  {pair.Key} = {pair.Value}");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Print(BigParam bigParam, string title = "BigParam对象")
        {
            Print(bigParam.Items, title);
        }

        /// <summary>
        /// Writes the message in red; TracePrint adds the stack trace.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Print(Exception e)
        {
            WriteRed(e.Message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TracePrint(Exception e)
        {
            WriteRed(e.ToString());
        }

        /// <summary>
        /// Writes content into the file fname under the application folder, replacing it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteDebugFile(string fname, string content)
        {
            FileSystemEx.WriteFile(fname, content);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PrintWarning(string text)
        {
            WriteYellow(text);
        }

        /// <summary>
        /// The colour is passed as a name string with "white" as the default; GetColor reads it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Write(int value, string color = "white")
        {
            WriteLineInColor(value, GetColor(color));
        }

        /// <summary>
        /// Unlike the string overloads, this takes the colour as a ConsoleColor, defaulting to
        /// White.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteWithColor(object obj, ConsoleColor color = ConsoleColor.White)
        {
            WriteLineInColor(obj, color);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Write(uint value, string color = "white")
        {
            WriteLineInColor(value, GetColor(color));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Write(string text, string color = "white")
        {
            WriteLineInColor(text, GetColor(color));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Write(string text, ConsoleColor color)
        {
            WriteLineInColor(text, color);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteEx(string format, params object[] args)
        {
            WriteLineInColor(string.Format(format, args), ConsoleColor.White);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteGreen(string text)
        {
            WriteLineInColor(text, ConsoleColor.Green);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteBlue(string text)
        {
            WriteLineInColor(text, ConsoleColor.Blue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteYellow(string text)
        {
            WriteLineInColor(text, ConsoleColor.Yellow);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteBrown(string text)
        {
            WriteLineInColor(text, ConsoleColor.DarkYellow);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteRed(string text)
        {
            WriteLineInColor(text, ConsoleColor.Red);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteRedEx(string format, params object[] args)
        {
            WriteLineInColor(string.Format(format, args), ConsoleColor.Red);
        }

        /// <summary>
        /// Takes a colour that defaults to White and puts the managed thread id before the text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteWithTid(string text, ConsoleColor color = ConsoleColor.White)
        {
            WriteLineInColor($"[{Thread.CurrentThread.ManagedThreadId}] {text}", color);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteWithRedTid(string text)
        {
            WriteWithTid(text, ConsoleColor.Red);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteWithYellowTid(string text)
        {
            WriteWithTid(text, ConsoleColor.Yellow);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteWithGreenTid(string text)
        {
            WriteWithTid(text, ConsoleColor.Green);
        }

        /// <summary>
        /// Writes one line in the colour, then restores the console's colours.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteLineInColor(object obj, ConsoleColor color)
        {
            lock (Console.Out)
            {
                Console.ForegroundColor = color;
                Console.WriteLine(obj);
                Console.ResetColor();
            }
        }

        /// <summary>
        /// <param name="arr">存储每种文本色字符串数组</param>
        /// Text and colour name in turns, such as "ok", "GREEN", "3 items", "WHITE", written on one
        /// line.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteColor(params string[] arr)
        {
            lock (Console.Out)
            {
                for (int i = 0; i < arr.Length; i += 2)
                {
                    Console.ForegroundColor = GetColor(i + 1 < arr.Length ? arr[i + 1] : null);
                    Console.Write(arr[i]);
                }
                Console.ResetColor();
                Console.WriteLine();
            }
        }

        /// <summary>
        /// Splits text at separator and writes the parts in the colours color1, color2
        /// and color3 (any further part in color3), on one line.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteColor(string text, string separator = "---+", string color1 = "BLUE", string color2 = "GREEN", string color3 = "YELLOW")
        {
            var parts = text.Split(new[] { separator }, StringSplitOptions.None);
            var colors = new[] { color1, color2, color3 };
            var arr = new List<string>();
            for (int i = 0; i < parts.Length; i++)
            {
                arr.Add(parts[i]);
                arr.Add(colors[Math.Min(i, colors.Length - 1)]);
            }
            WriteColor(arr.ToArray());
        }

        /// <summary>
        /// Maps a colour name such as "white" or ColorEx's "BROWN" to a ConsoleColor, ignoring case;
        /// unknown names and null give White.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static ConsoleColor GetColor(string name)
        {
            if (string.Equals(name, ColorEx.BrownStr, StringComparison.OrdinalIgnoreCase))
            {
                return ConsoleColor.DarkYellow;
            }
            return Enum.TryParse(name, true, out ConsoleColor color) ? color : ConsoleColor.White;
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
