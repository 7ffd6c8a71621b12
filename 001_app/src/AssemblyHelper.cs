using DataCollect.Conf;
using DataCollect.Models;
using DevExpress.Utils;
using System;
using System.Drawing;
using System.Reflection;
using System.Text.RegularExpressions;

namespace app
{
    public class TaobaoProductHelper
    {
        /// <summary>
        /// A link's id parameter; group 1 is its value.
        /// </summary>
        private const string IdParameter = @"[?&]id=([^&#]+)";

        /// <summary>
        /// The product id of a detail link: its id parameter, else the digits that end its path
        /// (.../123456.html).
        /// </summary>
        public static string GetProductId(string url)
        {
            // Null or empty input gives an empty string, not null, so callers can compare or join
            // the result without checking for null.
            if (string.IsNullOrEmpty(url))
                return "";

            Match match = Regex.Match(url, IdParameter, RegexOptions.IgnoreCase);
            if (match.Success)
                return match.Groups[1].Value;
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
                return "";
            match = Regex.Match(uri.AbsolutePath, @"(\d+)\D*$");
            return match.Success ? match.Groups[1].Value : "";
        }

        /// <summary>
        /// The detail link without its tracking parameters: scheme, host and path, and the id
        /// parameter when it has one. Text that is no absolute link comes back as it is.
        /// </summary>
        public static string SimpledUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
                return "";

            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
                return url;
            string simple = uri.GetLeftPart(UriPartial.Path);
            Match match = Regex.Match(uri.Query, IdParameter, RegexOptions.IgnoreCase);
            return match.Success ? simple + "?id=" + match.Groups[1].Value : simple;
        }

        /// <summary>
        /// True for a shop's own address (a host named shop + digits), which is a shop and not
        /// a product.
        /// </summary>
        public static bool IsTaobaoShopUrl(string url)
        {
            Uri uri;
            return Uri.TryCreate(url, UriKind.Absolute, out uri)
                && Regex.IsMatch(uri.Host, @"^shop\d*\.", RegexOptions.IgnoreCase);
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
