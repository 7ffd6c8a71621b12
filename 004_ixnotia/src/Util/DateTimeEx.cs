using System;
using System.Collections.Generic;

namespace ixnotia.Util
{

    public class DateTimeEx
    {
        /// <summary>
        /// True when the text parses as a date or time in the current culture.
        /// </summary>
        public static bool IsDateTime(string task)
        {
            return DateTime.TryParse(task, out _);
        }

        public static string GetTodayDate() => DateTime.Today.ToString("yyyy-MM-dd");

        public static string GetCurDate() => DateTime.Now.ToString("yyyy-MM-dd");

        public static string GetCurDateV2() => DateTime.Now.ToString("yyyyMMdd");


        public static string GetCurTime() => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

        public static string GetDataBaseTime() => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");

        public static string GetCurTimeV2() => DateTime.Now.ToString("yyyyMMddHHmmss");

        public static string GetOnlyTime() => DateTime.Now.ToString("HH:mm:ss");

        public static string GetFileTime() => DateTime.Now.ToString("yyyyMMddHHmmssfff");

        /// <summary>
        /// Parses first with the current culture and shifts it by a signed day count, for example
        /// "2019-11-05" and -5 give "2019-10-31".
        /// </summary>
        public static string GetDeletaDate(string first, int secondLow) => Convert.ToDateTime(first).AddDays(secondLow).ToString("yyyy-MM-dd");

        public static string GetNowDeletaDate(int end_var1) => DateTime.Now.AddDays(end_var1).ToString("yyyy-MM-dd");



        /// <summary>
        /// Includes both ends. The first entry is def exactly as passed, not reformatted. If pred
        /// is before def, only def is returned.
        /// </summary>
        public static List<string> GetDateSequence(string def, string pred)
        {
            List<string> dateSequence = new List<string>();
            dateSequence.Add(def);

            DateTime start = Convert.ToDateTime(def).Date;
            DateTime end = Convert.ToDateTime(pred).Date;
            DateTime currentTime = start.AddDays(1);
            while (currentTime <= end)
            {
                dateSequence.Add(currentTime.ToString("yyyy-MM-dd"));
                currentTime = currentTime.AddDays(1);
            }
            return dateSequence;
        }


        public static List<string> GetWeekDateSequence(string setup, string attr, System.DayOfWeek dic = System.DayOfWeek.Sunday)
        {
            List<string> dateSequence = new List<string>();

            DateTime beginTime = Convert.ToDateTime(setup).Date;
            DateTime endTime = Convert.ToDateTime(attr).Date;

            // Days back to the previous dic. For example, a Wednesday start with Sunday gives
            // (3-0+7)%7 = 3.
            int day = ((int)beginTime.DayOfWeek - (int)dic + 7) % 7;

            // The first entry may fall before setup. Entries are "MM/dd" with no year, so ranges
            // that cross a year cannot be told apart.
            DateTime currentTime = beginTime.AddDays(-day);
            dateSequence.Add(String.Format("{0:D2}/{1:D2}", currentTime.Month, currentTime.Day));
            DateTime nextTime = currentTime.AddDays(7);
            while (nextTime <= endTime)
            {
                currentTime = nextTime;

                dateSequence.Add(String.Format("{0:D2}/{1:D2}", currentTime.Month, currentTime.Day));
                nextTime = nextTime.AddDays(7);
            }
            return dateSequence;
        }

        public static int Compare(string item, string caller) => DateTime.Compare(Convert.ToDateTime(item), Convert.ToDateTime(caller));

        public static int GetDaysCha(string info, string pred)
        {

            DateTime ltime = Convert.ToDateTime(info);
            DateTime stime = Convert.ToDateTime(pred);

            TimeSpan ts = ltime.Subtract(stime);

            // Counts whole days only and truncates toward zero. A gap of 1 day 23 hours gives 1.
            return ts.Days;
        }

        /// <summary>
        /// Treats the input as Unix seconds in UTC and returns local time.
        /// </summary>
        public static DateTime ToDateTime(int length_reference) => new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(length_reference).ToLocalTime();


        /// <summary>
        /// The int cast overflows for dates after January 2038.
        /// </summary>
        public static int ToSeconds(DateTime config) => (int)(config.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;


        public static string GetTS_TimeStamp()
        {
            TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return Convert.ToInt64(ts.TotalSeconds).ToString();
        }

        public static string GetWeekDay(DateTime config)
        {
            switch (config.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    // Weeks start on Monday, so Sunday is day 7.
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

        public static string GetChaInfo(DateTime i, DateTime cfg)
        {
            TimeSpan ts = i.Subtract(cfg);
            var hours = ts.Days * 24 + ts.Hours;
            string ll = hours.ToString(), mm = ts.Minutes.ToString(), ss = ts.Seconds.ToString();
            // Gaps over 24 hours are spelled out in units. Shorter ones use zero-padded HH:mm:ss.
            // Negative spans give minus signs inside each field.
            if (hours > 24)
            {
                return ts.Days + "天" + ts.Hours + "小时" + ts.Minutes + "分钟" + ts.Seconds + "秒" + ts.Milliseconds + "毫秒";
            }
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
        /// Returns year and month as yyyyMM, for example "2019-11-05" gives "201911".
        /// </summary>
        public static string GetMoonDate(string instance) => Convert.ToDateTime(instance).ToString("yyyy-MM").Replace("-", "");
    }
}
