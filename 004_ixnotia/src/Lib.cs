using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ixnotia
{
    public static class Lib
    {
        /// <summary>
        /// The comma separated components of a text.
        /// </summary>
        public static List<string> Comps(string text)
        {
            return (text ?? "").Split(',').ToList();
        }
    }

    public static class StringExtensions_PickUp
    {
        /// <summary>
        /// The part of the text after start and before end; an empty or absent marker keeps that side whole.
        /// </summary>
        public static string PickUpWith(this string text, string start, string end)
        {
            if (!string.IsNullOrEmpty(start))
            {
                int pos = text.IndexOf(start, StringComparison.Ordinal);
                if (pos >= 0)
                {
                    text = text.Substring(pos + start.Length);
                }
            }
            if (!string.IsNullOrEmpty(end))
            {
                int pos = text.IndexOf(end, StringComparison.Ordinal);
                if (pos >= 0)
                {
                    text = text.Substring(0, pos);
                }
            }
            return text;
        }

        public static byte[] TO_CONVERT_BYTES(this string text)
        {
            return Encoding.UTF8.GetBytes(text ?? "");
        }

        public static string TO_COMBINE(this byte[] bytes)
        {
            return bytes == null ? "" : Encoding.UTF8.GetString(bytes);
        }
    }
}
