using System;

namespace ixnotia.Util
{
    public class DateTimeFaster
    {
        public static string GetBefore30String()
        {
            // Uses the same 17-digit format as GetNowString, so the two strings compare correctly
            // as plain text.
            string dateString = DateTime.Now.AddDays(-30).ToString("yyyyMMddHHmmssfff");
            return dateString;
        }

        public static string GetNowString()
        {
            string dateString = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            return dateString;
        }
    }
}
