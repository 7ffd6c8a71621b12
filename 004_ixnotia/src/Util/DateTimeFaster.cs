/*
 * Returns 17-digit local timestamps, for now or for 30 days earlier, in the same pattern as
 * DateTimeEx.GetFileTime.
 */
using System;

namespace ixnotia.Util
{
    public class DateTimeFaster
    {
        public static string GetBefore30String()
        {
            return DateTime.Now.AddDays(-30).ToString("yyyyMMddHHmmssfff");
        }

        public static string GetNowString()
        {
            return DateTime.Now.ToString("yyyyMMddHHmmssfff");
        }
    }
}
