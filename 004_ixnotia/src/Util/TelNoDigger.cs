/*
 * Finds 11-digit mobile numbers (1 followed by 3 to 9) and fixed-line numbers with an area code
 * starting with 0 in free text, using the two regular expressions; it also builds random 11-digit
 * numbers. GetBookTel and GetBookMobile each run one pattern, and GetAllBookMobile collects every
 * mobile match. GetBookPhone either tries the two in turn or joins them into one alternation. The
 * four finder methods append "" to their input, so null text is searched as empty and gives "" or
 * an empty list instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

using static System.ConsoleColor;

namespace ixnotia.Util
{
    public  class TelNoDigger
    {
        private static TelNoDigger EnableConnection;

        /// <summary>
        /// A mobile number that is not part of a longer run of digits.
        /// </summary>
        private const string MobilePattern = @"(?<![0-9])1[3-9][0-9]{9}(?![0-9])";

        /// <summary>
        /// A fixed-line number: the area code (010 and 02x have three digits, the others four), an
        /// optional '-' or space, then a local number of 7 or 8 digits.
        /// </summary>
        private const string TelPattern = @"(?<![0-9])(?<area>0(?:10|2[0-9]|[3-9][0-9]{2}))[- ]?(?<num>[2-9][0-9]{6,7})(?![0-9])";

        /// <summary>
        /// One Random is shared by every GenRandMobile call, so successive calls continue a single
        /// sequence instead of making a new generator each time.
        /// </summary>
        private static readonly Random RandNo = new Random();

        #region 获取电话号
        /// <summary>
        ///     获取规范化的电话号码.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetBookTel(string text)
        {
            // The first fixed-line number as "area-number"; none gives "".
            Match m = Regex.Match(text + "", TelPattern);
            // Example: "tel 021 62345678" gives "021-62345678", and "0755-82345678" takes the
            // four-digit area branch. The local part must begin with 2 to 9, so "010-12345678"
            // finds nothing.
            return m.Success ? m.Groups["area"].Value + "-" + m.Groups["num"].Value : "";

        }

        /// <summary>
        ///     获取1位手机号.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetBookMobile(string text)
        {
            // A failed Match has the Value "", which becomes the result. A 12-digit run such as
            // 139123456789 yields nothing, because each 11-digit window in it has a digit beside
            // it.
            return Regex.Match(text + "", MobilePattern).Value;

        }

        /// <summary>
        ///     获取字符串里全部手机号.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetAllBookMobile(string text)
        {
            // Matches do not overlap and come back in text order; when none are found the list is
            // empty, not null.
            return Regex.Matches(text + "", MobilePattern).Cast<Match>().Select(m => m.Value).ToList();

        }
        /// <summary>
        ///     获取字符串里任一电话号.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetBookPhone(string text, bool mobileFirst = true)
        {
            // mobileFirst looks for a mobile number first and for a fixed line after it; false
            // takes whichever comes first in the text. None gives "".
            if (mobileFirst)
            {
                string mobile = GetBookMobile(text);
                // For "021-62345678 or 13912345678" this branch returns 13912345678, even though
                // the fixed line comes first in the text.
                return mobile != "" ? mobile : GetBookTel(text);
            }
            // The engine takes the leftmost match of either branch. A mobile starts with 1 and an
            // area code with 0, so the two can never start at the same position; with false, the
            // example above gives 021-62345678.
            Match m = Regex.Match(text + "", MobilePattern + "|" + TelPattern);
            // The area group succeeds only when the fixed-line branch matched, so that result is
            // rebuilt as area-number in the same form GetBookTel gives. Otherwise the matched
            // mobile text is returned as is.
            return m.Groups["area"].Success ? m.Groups["area"].Value + "-" + m.Groups["num"].Value : m.Value;

        }
        #endregion


        /// <summary>
        ///     检测是否是有效手机号.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsMatchMobile(string text)
        {
            // The answer comes from RegexUtil.IsMobile, not from MobilePattern, so it follows that
            // helper's rules.
            return RegexUtil.IsMobile(text);

        }

        #region 生成电话号

        /// <summary>
        ///     生成一个随机电话号.
        /// </summary>
        /// <param name="prefix">The leading digits, e.g. "139"; empty starts with 1 and a random 3 to 9.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GenRandMobile(string prefix)
        {
            // A null prefix is handled like an empty one. A given prefix is used as it is, without
            // checking that it holds only digits.
            string no = string.IsNullOrEmpty(prefix) ? "1" + RandNo.Next(3, 10) : prefix;
            // Random digits 0 to 9 are added until there are 11 characters, so prefix "139" gets 8
            // more. A prefix of 11 or more characters comes back unchanged, not shortened.
            while (no.Length < 11)
            {
                no += RandNo.Next(0, 10);
            }
            return no;

        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TelNoDigger()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool LoginConnection(bool checkasset)
        {
            return true;

        }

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
