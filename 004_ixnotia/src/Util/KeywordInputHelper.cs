using System.Collections.Generic;
using ixnotia.Common;

namespace ixnotia.Util
{
	public class KeywordInputHelper
	{
        /// <summary>
        /// One keyword a line, trimmed; blank lines are skipped and null gives an empty list.
        /// </summary>
        public static List<string> GetKeywordList(string text)
        {
            var list = new List<string>();
            foreach (var line in (text ?? "").Split('\r', '\n'))
            {
                if (line.Trim().Length > 0)
                {
                    list.Add(line.Trim());
                }
            }
            return list;
        }

        public KeywordInputHelper()
        {
        }
    }
}
