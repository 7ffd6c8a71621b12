/*
 * Static helpers that format the local clock in fixed patterns, parse date strings with
 * Convert.ToDateTime under the current culture, and build day or week sequences, differences and
 * Unix-second conversions. The parsing methods throw on unparseable text, while IsDateTime is the
 * non-throwing check. The methods share no state; each reads only the clock or its own arguments.
 */
using System;
using System.Collections.Generic;

namespace ixnotia.Util
{

    public class DateTimeEx
    {
        /// <summary>
        /// True when the text parses as a date or time in the current culture.
        /// </summary>
        public static bool IsDateTime(string text)
        {
            return DateTime.TryParse(text, out _);
        }

        public static string GetTodayDate() => DateTime.Today.ToString("yyyy-MM-dd");

        public static string GetCurDate() => DateTime.Now.ToString("yyyy-MM-dd");

        public static string GetCurDateV2() => DateTime.Now.ToString("yyyyMMdd");


        public static string GetCurTime() => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

        public static string GetDataBaseTime() => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");

        public static string GetCurTimeV2() => DateTime.Now.ToString("yyyyMMddHHmmss");

        public static string GetOnlyTime() => DateTime.Now.ToString("HH:mm:ss");

        /// <summary>
        /// Seventeen digits including milliseconds with no separators, so these strings sort in
        /// time order as plain text.
        /// </summary>
        public static string GetFileTime() => DateTime.Now.ToString("yyyyMMddHHmmssfff");

        /// <summary>
        /// Parses date with the current culture and shifts it by a signed day count, for example
        /// "2019-11-05" and -5 give "2019-10-31".
        /// </summary>
        public static string GetDeletaDate(string date, int days) => Convert.ToDateTime(date).AddDays(days).ToString("yyyy-MM-dd");

        public static string GetNowDeletaDate(int days) => DateTime.Now.AddDays(days).ToString("yyyy-MM-dd");



        /// <summary>
        /// Includes both ends. The first entry is startDate exactly as passed, not reformatted. If endDate
        /// is before startDate, only startDate is returned.
        /// </summary>
        public static List<string> GetDateSequence(string startDate, string endDate)
        {
            List<string> dateSequence = new List<string>();
            dateSequence.Add(startDate);

            // Date drops the time part, so a start of "2019-11-05 23:00" still counts 2019-11-05
            // as its day.
            DateTime start = Convert.ToDateTime(startDate).Date;
            DateTime end = Convert.ToDateTime(endDate).Date;
            // The start is already in the list, so counting begins the next day; from 2019-11-05
            // to 2019-11-07 the loop adds 11-06 and 11-07.
            DateTime currentTime = start.AddDays(1);
            while (currentTime <= end)
            {
                dateSequence.Add(currentTime.ToString("yyyy-MM-dd"));
                currentTime = currentTime.AddDays(1);
            }
            return dateSequence;
        }


        public static List<string> GetWeekDateSequence(string startDate, string endDate, System.DayOfWeek firstDay = System.DayOfWeek.Sunday)
        {
            List<string> dateSequence = new List<string>();

            DateTime beginTime = Convert.ToDateTime(startDate).Date;
            DateTime endTime = Convert.ToDateTime(endDate).Date;

            // Days back to the previous firstDay. For example, a Wednesday start with Sunday gives
            // (3-0+7)%7 = 3.
            int day = ((int)beginTime.DayOfWeek - (int)firstDay + 7) % 7;

            // The first entry may fall before startDate. Entries are "MM/dd" with no year, so ranges
            // that cross a year cannot be told apart.
            DateTime currentTime = beginTime.AddDays(-day);
            // For example, a startDate of 2019-11-06, a Wednesday, with the default Sunday gives a
            // first entry of "11/03".
            dateSequence.Add(String.Format("{0:D2}/{1:D2}", currentTime.Month, currentTime.Day));
            DateTime nextTime = currentTime.AddDays(7);
            // Later week starts are added only while they fall on or before endDate, so an end in
            // the same week adds nothing more.
            while (nextTime <= endTime)
            {
                currentTime = nextTime;

                dateSequence.Add(String.Format("{0:D2}/{1:D2}", currentTime.Month, currentTime.Day));
                nextTime = nextTime.AddDays(7);
            }
            return dateSequence;
        }

        /// <summary>
        /// Negative, zero or positive as date1 is earlier, equal or later; the full date and time
        /// are compared, not just the day.
        /// </summary>
        public static int Compare(string date1, string date2) => DateTime.Compare(Convert.ToDateTime(date1), Convert.ToDateTime(date2));

        public static int GetDaysCha(string endDate, string startDate)
        {

            DateTime ltime = Convert.ToDateTime(endDate);
            DateTime stime = Convert.ToDateTime(startDate);

            TimeSpan ts = ltime.Subtract(stime);

            // Days counts whole days truncated toward zero, so a 23-hour span gives 0 and an
            // earlier endDate gives a negative count.
            return ts.Days;
        }

        /// <summary>
        /// Treats seconds as Unix seconds counted from the UTC epoch and returns the time in the
        /// local zone.
        /// </summary>
        public static DateTime ToDateTime(int seconds) => new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(seconds).ToLocalTime();


        /// <summary>
        /// Inverse of ToDateTime; ToUniversalTime treats an Unspecified-kind time as local, and the
        /// int cast drops fractional seconds.
        /// </summary>
        public static int ToSeconds(DateTime time) => (int)(time.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;


        public static string GetTS_TimeStamp()
        {
            TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // Convert.ToInt64 rounds to the nearest second, unlike the truncating cast in
            // ToSeconds.
            return Convert.ToInt64(ts.TotalSeconds).ToString();
        }

        public static string GetWeekDay(DateTime date)
        {
            // Numbers Monday as day 1 and Sunday as day 7, whereas DayOfWeek has Sunday as 0.
            switch (date.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    return "第7天";
                case DayOfWeek.Monday:
                    return "第1天";
                case DayOfWeek.Tuesday:
                    return "第2天";
                case DayOfWeek.Wednesday:
                    return "第3天";
                case DayOfWeek.Thursday:
                    return "第4天";
                case DayOfWeek.Friday:
                    return "第5天";
                case DayOfWeek.Saturday:
                    return "第6天";
            }
            return "";
        }

        public static string GetChaInfo(DateTime endTime, DateTime startTime)
        {
            TimeSpan ts = endTime.Subtract(startTime);
            // Hours include the whole days, so a span of 1 day 2 hours gives 26.
            var hours = ts.Days * 24 + ts.Hours;
            string ll = hours.ToString(), mm = ts.Minutes.ToString(), ss = ts.Seconds.ToString();
            // Only spans over 24 hours switch to the days-to-milliseconds text; 24 hours 30
            // minutes still gives "24:30:00".
            if (hours > 24)
            {
                return ts.Days + "天" + ts.Hours + "小时" + ts.Minutes + "分钟" + ts.Seconds + "秒" + ts.Milliseconds + "毫秒";
            }
            // Pads each part to two digits; for example 1 hour 5 minutes 9 seconds gives
            // "01:05:09".
            if (hours < 10)
            {
                ll = "0" + hours;
            }
            if (ts.Minutes < 10)
            {
                mm = "0" + ts.Minutes;
            }
            if (ts.Seconds < 10)
            {
                ss = "0" + ts.Seconds;
            }
            return ll + ":" + mm + ":" + ss;
        }

        /// <summary>
        /// Gives year and month as six digits; for example "2019-11-05" gives "201911".
        /// </summary>
        public static string GetMoonDate(string date) => Convert.ToDateTime(date).ToString("yyyy-MM").Replace("-", "");
    }
}
