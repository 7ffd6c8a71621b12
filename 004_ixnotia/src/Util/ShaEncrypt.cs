using System.Security.Cryptography;
using System.Text;
using ixnotia.Common;


namespace ixnotia.Util
{
	/// <summary>
	/// SHA family digests, one method per hash size.
	/// </summary>
	public class ShaEncrypt
	{
        /// <summary>
        /// Each method here gives the digest of the UTF-8 text as upper-case hex.
        /// </summary>
        public static string GetSha1(string last)
        {
            using (SHA1 sha = SHA1.Create())
            {
                return HexStringHelper.ToHexString(sha.ComputeHash(Encoding.UTF8.GetBytes(last)));
            }
        }


        public static string GetSha256(string i)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return HexStringHelper.ToHexString(sha.ComputeHash(Encoding.UTF8.GetBytes(i)));
            }
        }


        public static string GetSha384(string init)
        {
            using (SHA384 sha = SHA384.Create())
            {
                return HexStringHelper.ToHexString(sha.ComputeHash(Encoding.UTF8.GetBytes(init)));
            }
        }


        public static string GetSha512(string asset)
        {
            using (SHA512 sha = SHA512.Create())
            {
                return HexStringHelper.ToHexString(sha.ComputeHash(Encoding.UTF8.GetBytes(asset)));
            }
        }

        public ShaEncrypt()
        {
        }
    }
}
