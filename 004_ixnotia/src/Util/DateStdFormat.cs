/*
 * Rewrites a leading date such as 2019/1/5 to the hyphenated, zero-padded form 2019-01-05; input
 * that is empty or does not match is returned unchanged.
 */
using System.Text.RegularExpressions;

namespace ixnotia.Util
{
    /*
	 当知道日期字符串是很多日期函数不需要的格式时，需要先将日期字符串转换成合乎格式的
	 */
    public abstract class DateStdFormat
    {
        public static string GetStdFormatDate(string value)
        {
            // 把 格式为 2019-11-5 的日期填充为 2019-11-05 的 标准化格式
            if (string.IsNullOrEmpty(value))
                return value;

            // Anchored only at the start, so any text after the date, such as a time, is dropped
            // from the result.
            Match match = Regex.Match(value, @"^(\d{2,4})[-/](\d{1,2})[-/](\d{1,2})");
            if (!match.Success)
                return value;

            string head = match.Groups[1].Value;
            string mid = match.Groups[2].Value.PadLeft(2, '0');
            string tail = match.Groups[3].Value.PadLeft(2, '0');
            return head + "-" + mid + "-" + tail;
        }
    }
}
