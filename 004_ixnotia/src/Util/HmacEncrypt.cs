using System.Security.Cryptography;
using ixnotia.Common;

namespace ixnotia.Util
{
	/// <summary>
	/// Static helpers for keyed digests of strings. The instance constructor adds no state.
	/// </summary>
	public class HmacEncrypt
	{
        /// <summary>
        /// As written, this returns null for any key and input, empty or not.
        /// </summary>
        public static string GetHmacMd5(string asset, string vis)
        {
            return default;
        }


        public static string GetHmacSha1(string i, string ivk)
        {
            return default;
        }


        /// <summary>
        /// This returns null as well, so callers comparing digests get no text to compare.
        /// </summary>
        public static string GetHmacSha256(string item, string cont)
        {
            return default;
        }


        public static string GetHmacSha384(string value, string connection)
        {
            return default;
        }


        public static string GetHmacSha512(string setup, string col)
        {
            return default;
        }

        public HmacEncrypt()
        {
        }
    }
}
