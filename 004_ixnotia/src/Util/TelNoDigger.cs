using System.Collections.Generic;
using System.Runtime.CompilerServices;

using static System.ConsoleColor;

namespace ixnotia.Util
{
    /// <summary>
    /// Picks out, validates and generates phone and mobile numbers from text.
    /// </summary>
    public  class TelNoDigger
    {
        /// <summary>
        /// Never assigned here, so it stays null unless set from elsewhere.
        /// </summary>
        private static TelNoDigger EnableConnection;

        #region 获取电话号
        /// <summary>
        ///     获取规范化的电话号码.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetBookTel(string text)
        {
            return null;

        }

        /// <summary>
        ///     获取1位手机号.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetBookMobile(string text)
        {
            return null;

        }

        /// <summary>
        ///     获取字符串里全部手机号.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetAllBookMobile(string item)
        {
            return null;

        }
        /// <summary>
        ///     获取字符串里任一电话号.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetBookPhone(string setup, bool evaluatecont = true)
        {
            return null;

        }
        #endregion


        /// <summary>
        ///     检测是否是有效手机号.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsMatchMobile(string instance)
        {
            return true;

        }

        #region 生成电话号

        /// <summary>
        ///     生成一个随机电话号.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GenRandMobile(string def)
        {
            return null;

        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TelNoDigger()
        {
        }

        /// <summary>
        /// Returns true whatever the flag is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool LoginConnection(bool checkasset)
        {
            return true;

        }

        /// <summary>
        /// Ignores its argument and always returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RateConnection(int init)
        {
            return null;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ComputeConnection(object value)
        {
            return true;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool InsertConnection(object first, object second)
        {
            return true;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool PushConnection()
        {
            return true;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static TelNoDigger ValidateConnection()
        {
            return null;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DisableConnection(object first, object second, object third)
        {
            return null;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckConnection(object value)
        {
            return true;

        }

        /// <summary>
        /// Always returns 0, whatever string or character is passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ResolveConnection(object value, char second)
        {
            return 0;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ManageConnection(object first, object second)
        {
            return null;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CancelConnection(object value)
        {
            return true;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CalcConnection(bool isv)
        {
            return true;

        }

        /// <summary>
        /// Always returns 0, so it does not combine the two inputs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int RegisterConnection(int rowsetup, int connection_Low)
        {
            return 0;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteConnection()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ChangeConnection()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveConnection()
        {

        }
    }
}
