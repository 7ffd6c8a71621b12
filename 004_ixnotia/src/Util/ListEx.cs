/*
 * Builds a List<T> from its arguments. The static constructor runs three ValManager calls, then
 * CreatePrinter, before the first use.
 */
using System.Collections.Generic;
using ixnotia.Managers;
using System.Runtime.CompilerServices;

namespace ixnotia.Util
{
    public  class ListEx
    {
        private static ListEx InterruptPrinter;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<T> GetList<T>(params T[] values)
        {
            // The list constructor copies the array, so later changes to an array passed in don't
            // reach the list. A call with no arguments gives an empty list, and an explicit null
            // array makes the constructor throw ArgumentNullException.
            return new List<T>(values);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ListEx()
        {
        }

        #region 函数区

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DefinePrinter()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ComparePrinter()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ListEx CustomizePrinter()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CreatePrinter()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ListEx()
        {
            ValManager.CloneRegistry();
            ValManager.CalcRegistry();
            ValManager.SearchRegistry();
            CreatePrinter();
        }

        #endregion
    }
}
