/*
 * Classifies a file by the extension in its name into an EExtType value. GetExtType runs the CSV,
 * XLS, XLSX and TXT checks in that order and returns Unknown when none matches. Each check goes
 * through IsCommon, which compares only the last extension, so "report.csv.txt" counts as TXT. The
 * static constructor calls ValManager.CloneRegistry and three local methods before any member is
 * first used.
 */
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
        public static EExtType GetExtType(string fileName)
        {
            // The check order does not change the result, because each check needs the whole
            // extension to be equal to one literal, and one file name has only one extension.
            if (IsCSV(fileName))
            {
                return EExtType.e_ExtType_CSV;
            }
            // "Book.xlsx" gives the extension ".xlsx", which is not equal to ".xls", so this
            // branch is skipped and the XLSX check below is the one that matches.
            if (IsXLS(fileName))
            {
                return EExtType.e_ExtType_XLS;
            }
            if (IsXLSX(fileName))
            {
                return EExtType.e_ExtType_XLSX;
            }
            if (IsTXT(fileName))
            {
                return EExtType.e_ExtType_TXT;
            }
            // Names with no extension, such as "data", or with any other extension, such as
            // "a.json", reach this line.
            return EExtType.e_ExtType_Unknown;
        }

        /// <summary>
        /// Each Is* check compares the file's extension, ignoring case; null or an empty string is
        /// none of them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsExcelFile(string fileName)
        {
            // Only the two spreadsheet extensions count here; a ".csv" file is not treated as an
            // Excel file.
            return IsXLS(fileName) || IsXLSX(fileName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsCSV(string fileName)
        {
            return IsCommon(fileName, ".csv");
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsXLS(string fileName)
        {
            return IsCommon(fileName, ".xls");
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsXLSX(string fileName)
        {
            return IsCommon(fileName, ".xlsx");
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsTXT(string fileName)
        {
            return IsCommon(fileName, ".txt");
        }


        /// <summary>
        /// True when the file name fileName ends with the extension ext, such as ".csv".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsCommon(string fileName, string ext)
        {
            // Path.GetExtension keeps the leading dot and takes the text after the last dot, so
            // "DATA.CSV" gives ".CSV", which equals ".csv" here; an ext passed without its dot,
            // such as "csv", never matches.
            return string.Equals(Path.GetExtension(fileName), ext, StringComparison.OrdinalIgnoreCase);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExtTypeHelper()
        {
        }

        /// <summary>
        /// A static constructor runs once, before the first static member or instance is used, and
        /// its calls run in the order shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ExtTypeHelper()
        {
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
