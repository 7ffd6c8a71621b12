/*
 * Computes plain, unkeyed digests of text, one static method per SHA size. Each method encodes the
 * text as UTF-8, hashes it with a freshly created algorithm object that is disposed afterwards,
 * and hands the bytes to HexStringHelper.
 */
using System.Security.Cryptography;
using System.Text;
using ixnotia.Common;


namespace ixnotia.Util
{
	public class ShaEncrypt
	{
        /// <summary>
        /// Each method here gives the digest of the UTF-8 text as upper-case hex.
        /// </summary>
        public static string GetSha1(string text)
        {
            using (SHA1 sha = SHA1.Create())
            {
                // A null text makes GetBytes throw ArgumentNullException before any hashing takes
                // place.
                return HexStringHelper.ToHexString(sha.ComputeHash(Encoding.UTF8.GetBytes(text)));
            }
        }


        public static string GetSha256(string text)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return HexStringHelper.ToHexString(sha.ComputeHash(Encoding.UTF8.GetBytes(text)));
            }
        }


        public static string GetSha384(string text)
        {
            using (SHA384 sha = SHA384.Create())
            {
                return HexStringHelper.ToHexString(sha.ComputeHash(Encoding.UTF8.GetBytes(text)));
            }
        }


        public static string GetSha512(string text)
        {
            using (SHA512 sha = SHA512.Create())
            {
                // Raw digest sizes are 20, 32, 48 and 64 bytes for the four methods, in the order
                // they appear.
                return HexStringHelper.ToHexString(sha.ComputeHash(Encoding.UTF8.GetBytes(text)));
            }
        }

        /// <summary>
        /// The constructor exists, but no method needs an instance.
        /// </summary>
        public ShaEncrypt()
        {
        }
    }
}
