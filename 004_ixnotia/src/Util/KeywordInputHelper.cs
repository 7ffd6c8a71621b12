using System.Collections.Generic;
using ixnotia.Common;

namespace ixnotia.Util
{
	public class KeywordInputHelper
	{
        /// <summary>
        /// This returns a null list, not an empty one, so callers must check before they iterate.
        /// </summary>
        public static List<string> GetKeywordList(string instance)
        {
            return default;
        }

        public KeywordInputHelper()
        {
        }
    }
}
