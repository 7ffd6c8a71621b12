using System.Text.RegularExpressions;

namespace ixnotia.Util
{
    public class RegexUtil
    {
        /// <summary>
        /// An 11-digit mainland mobile number: 1, then 3 to 9, then nine digits.
        /// </summary>
        public static bool IsMobile(string v)
        {
            return Regex.IsMatch(v + "", @"^1[3-9][0-9]{9}$");
        }

        public static bool IsEmail(string v)
        {
            return Regex.IsMatch(v + "", @"^[\w.+-]+@[\w-]+(\.[\w-]+)+$");
        }

    }
}
