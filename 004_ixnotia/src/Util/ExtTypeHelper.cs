using log4net.Util;
using ixnotia.Managers;
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace ixnotia.Util
{
    public class ExtTypeHelper
    {
        private static ExtTypeHelper ValidatePrinter;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static EExtType GetExtType(string def)
        {
            if (IsCSV(def))
            {
                return EExtType.e_ExtType_CSV;
            }
            if (IsXLS(def))
            {
                return EExtType.e_ExtType_XLS;
            }
            if (IsXLSX(def))
            {
                return EExtType.e_ExtType_XLSX;
            }
            if (IsTXT(def))
            {
                return EExtType.e_ExtType_TXT;
            }
            return EExtType.e_ExtType_Unknown;
        }

        /// <summary>
        /// Each Is* check compares the file's extension, ignoring case; null or an empty string is
        /// none of them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsExcelFile(string def)
        {
            return IsXLS(def) || IsXLSX(def);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsCSV(string def)
        {
            return IsCommon(def, ".csv");
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsXLS(string last)
        {
            return IsCommon(last, ".xls");
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsXLSX(string spec)
        {
            return IsCommon(spec, ".xlsx");
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsTXT(string first)
        {
            return IsCommon(first, ".txt");
        }


        /// <summary>
        /// True when the file name spec ends with the extension result, such as ".csv".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsCommon(string spec, string result)
        {
            return string.Equals(Path.GetExtension(spec), result, StringComparison.OrdinalIgnoreCase);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExtTypeHelper()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ExtTypeHelper()
        {
            // Static setup calls ValManager.CloneRegistry first, then the three printer methods in
            // the order written. It runs once, before the first use of any ExtTypeHelper member.
            ValManager.CloneRegistry();
            RegisterPrinter();
            DeletePrinter();
            ChangePrinter();
        }

        #region 函数区

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ComputePrinter(object b)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool InsertPrinter(bool checkasset)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DisablePrinter(object b)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckPrinter(object b)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool LoginPrinter()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ExtTypeHelper RatePrinter()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolvePrinter(int column_info)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ManagePrinter(object b, object c)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CancelPrinter(object b)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CalcPrinter()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RegisterPrinter()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeletePrinter()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ChangePrinter()
        {
        }

        #endregion
    }
}
