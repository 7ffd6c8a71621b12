using System;
using System.Text.RegularExpressions;

namespace ixnotia.Util
{
    public class RegexEx
    {
        /// <summary>
        /// With Singleline, '.' also matches newlines, so a pattern can span lines. IgnoreCase
        /// makes letter matching case-insensitive.
        /// </summary>
        public const RegexOptions ReFlag = RegexOptions.IgnoreCase | RegexOptions.Singleline;

        /// <summary>
        /// flag is a string, separate from the RegexOptions constant ReFlag.
        /// </summary>
        public static string Group(string src, string pattern, string defaultValue = "", string flag = "")
        {
       
            return null;
        }

        public static Tuple<bool, string> TryGroup(string src, string pattern, string namedGroup,
            string defaultValue = "")
        {
          
            return null;
        }

        public static string[] GroupList(string src, string pattern, string namedGroup)
        {
     
            return null;
        }

        public static string GroupByMulti(string src, string[] namedGroup, string pattern, string defaultValue="")
        {
  
            return null;
        }

        public static string Replace(string src, string pattern, string r)
        {
      
            return null;
        }

        public static string ReplaceByLine(string lines, string pattern, string r)
        {
         
            return null;
        }

        public static string ReplaceGivenGroup(string src, string pattern, string namedGroup, string subValue)
        {
            
            return null;
        }

        public static string ConvertPattern(string src)
        {
           
            return null;
        }

        public static bool IsMatched(string pattern, string r)
        {
            
            return true;
        }

        public static bool StartsWith(string text, string pattern)
        {
           
            return true;
        }

        public static int MatchedCount(string src, string pattern)
        {
           
                return 0;
        }
    }
}
