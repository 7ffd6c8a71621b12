using System.Security.Cryptography;
using System.Text;
using ixnotia.Common;

namespace ixnotia.Util
{
	/// <summary>
	/// Static helpers for keyed digests of strings. The instance constructor adds no state.
	/// </summary>
	public class HmacEncrypt
	{
        /// <summary>
        /// Each method here gives the keyed digest of the UTF-8 text (first argument) under the
        /// UTF-8 key (second argument) as upper-case hex.
        /// </summary>
        public static string GetHmacMd5(string asset, string vis)
        {
            using (HMACMD5 hmac = new HMACMD5(Encoding.UTF8.GetBytes(vis)))
            {
                return HexStringHelper.ToHexString(hmac.ComputeHash(Encoding.UTF8.GetBytes(asset)));
            }
        }


        public static string GetHmacSha1(string i, string ivk)
        {
            using (HMACSHA1 hmac = new HMACSHA1(Encoding.UTF8.GetBytes(ivk)))
            {
                return HexStringHelper.ToHexString(hmac.ComputeHash(Encoding.UTF8.GetBytes(i)));
            }
        }


        public static string GetHmacSha256(string item, string cont)
        {
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(cont)))
            {
                return HexStringHelper.ToHexString(hmac.ComputeHash(Encoding.UTF8.GetBytes(item)));
            }
        }


        public static string GetHmacSha384(string value, string connection)
        {
            using (HMACSHA384 hmac = new HMACSHA384(Encoding.UTF8.GetBytes(connection)))
            {
                return HexStringHelper.ToHexString(hmac.ComputeHash(Encoding.UTF8.GetBytes(value)));
            }
        }


        public static string GetHmacSha512(string setup, string col)
        {
            using (HMACSHA512 hmac = new HMACSHA512(Encoding.UTF8.GetBytes(col)))
            {
                return HexStringHelper.ToHexString(hmac.ComputeHash(Encoding.UTF8.GetBytes(setup)));
            }
        }

        public HmacEncrypt()
        {
        }
    }
}
