/*
 * A class whose single shared instance comes from SingleBase through MyConnector.GetRef(). Its
 * static constructor runs ValManager.CloneRegistry and then three local initialisers, once, before
 * the type is first used.
 */
using System;
using System.Runtime.CompilerServices;
using ixnotia.Common;
using ixnotia.Managers;
using static System.ConsoleColor;

namespace ixnotia.Util
{
    /// <summary>
    /// Passing itself as T gives MyConnector its own copy of SingleBase's static lock and instance,
    /// so GetRef on this type returns one MyConnector that every caller shares.
    /// </summary>
    public sealed class MyConnector : SingleBase<MyConnector>
    {
        /// <summary>
        /// This constructor is public, so code can also build instances with new; each of those is
        /// separate from the one GetRef keeps.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MyConnector()
        {
        }

        #region 方法
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DoSomething()
        {
        }
        #endregion

        internal static MyConnector PopTests;
        [MethodImpl(MethodImplOptions.NoInlining)]
        static MyConnector()
        {
            // The runtime runs this once, before the first use of MyConnector.
            // ValManager.CloneRegistry comes before the three local calls, and that order is kept
            // as written.
            ValManager.CloneRegistry();
            AssetTests();
            PrintTests();
            ConcatTests();

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeTests()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ForgotTests(int init)
        {
            return null;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTests(object value)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StopTests()
        {
            return true;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static MyConnector ReadTests()
        {
            return null;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AssetTests()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PrintTests()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ConcatTests()
        {

        }
    }
}
