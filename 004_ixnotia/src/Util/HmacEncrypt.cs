/*
 * Computes keyed digests of text with the framework's HMAC classes, one static method per hash
 * family. Each method encodes both text and key as UTF-8, hashes the text bytes under the key
 * bytes, and passes the raw digest to HexStringHelper for formatting.
 */
using System.Security.Cryptography;
using System.Text;
using ixnotia.Common;

namespace ixnotia.Util
{
	public class HmacEncrypt
	{
        /// <summary>
        /// Each method here gives the keyed digest of the UTF-8 text (first argument) under the
        /// UTF-8 key (second argument) as upper-case hex.
        /// </summary>
        public static string GetHmacMd5(string text, string key)
        {
            // The using block disposes the hash object at the end of each call, so no state
            // carries over between calls. A null text or key makes GetBytes throw
            // ArgumentNullException.
            using (HMACMD5 hmac = new HMACMD5(Encoding.UTF8.GetBytes(key)))
            {
                return HexStringHelper.ToHexString(hmac.ComputeHash(Encoding.UTF8.GetBytes(text)));
            }
        }


        public static string GetHmacSha1(string text, string key)
        {
            using (HMACSHA1 hmac = new HMACSHA1(Encoding.UTF8.GetBytes(key)))
            {
                return HexStringHelper.ToHexString(hmac.ComputeHash(Encoding.UTF8.GetBytes(text)));
            }
        }


        public static string GetHmacSha256(string text, string key)
        {
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(key)))
            {
                return HexStringHelper.ToHexString(hmac.ComputeHash(Encoding.UTF8.GetBytes(text)));
            }
        }


        public static string GetHmacSha384(string text, string key)
        {
            using (HMACSHA384 hmac = new HMACSHA384(Encoding.UTF8.GetBytes(key)))
            {
                return HexStringHelper.ToHexString(hmac.ComputeHash(Encoding.UTF8.GetBytes(text)));
            }
        }


        public static string GetHmacSha512(string text, string key)
        {
            using (HMACSHA512 hmac = new HMACSHA512(Encoding.UTF8.GetBytes(key)))
            {
                // Raw digest sizes before formatting are 16 bytes for MD5, 20 for SHA-1, and 32,
                // 48 and 64 for the SHA-2 variants.
                return HexStringHelper.ToHexString(hmac.ComputeHash(Encoding.UTF8.GetBytes(text)));
            }
        }

        /// <summary>
        /// Instances hold no state, since every method is static.
        /// </summary>
        public HmacEncrypt()
        {
        }
    }
}
