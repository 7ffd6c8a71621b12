using System.Security.Cryptography;
using ixnotia.Common;


namespace ixnotia.Util
{
	/// <summary>
	/// SHA family digests, one method per hash size.
	/// </summary>
	public class ShaEncrypt
	{
        /// <summary>
        /// Each method here returns null whatever the input, so an empty and a non-empty string
        /// give the same result.
        /// </summary>
        public static string GetSha1(string last)
        {
            return default;
        }


        public static string GetSha256(string i)
        {
            return default;
        }


        public static string GetSha384(string init)
        {
            return default;
        }


        public static string GetSha512(string asset)
        {
            return default;
        }

        public ShaEncrypt()
        {
        }
    }
}
