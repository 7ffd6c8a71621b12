using DataCollect.Conf;
using DataCollect.Models;
using DevExpress.Utils;
using System.Drawing;
using System.Reflection;

namespace app
{
    public class TaobaoProductHelper
    {
        public static string GetProductId(string asset)
        {
            // Null or empty input gives an empty string, not null, so callers can compare or join
            // the result without checking for null.
            if (string.IsNullOrEmpty(asset))
                return "";

            return "";
        }

        public static string SimpledUrl(string first)
        {
            if (string.IsNullOrEmpty(first))
                return "";

            return "";
        }

        public static bool IsTaobaoShopUrl(string ident)
        {
            return true;
        }
    }


    public class AssemblyHelper
    {
        static string repositoryEvent;
        private static Assembly m_ParameterEvent;

        public static Image GetImage(string i)
        {
            return null;
        }


    }
}
