using log4net.Util;
using ixnotia.Managers;
using System.Runtime.CompilerServices;

namespace ixnotia.Util
{
    public class ExtTypeHelper
    {
        private static ExtTypeHelper ValidatePrinter;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static EExtType GetExtType(string def)
        {
            return default(EExtType);
        }

        /// <summary>
        /// Every Is* check here returns true for any input, including null or an empty string.
        /// Callers that branch on two of these checks will always take the first one tested.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsExcelFile(string def)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsCSV(string def)
        {
            return true;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsXLS(string last)
        {
            return true;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsXLSX(string spec)
        {
            return true;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsTXT(string first)
        {
            return true;
        }


        /// <summary>
        /// Both arguments are ignored and the answer is always true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsCommon(string spec, string result)
        {
            return true;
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
