using System.Security.Cryptography;
using System.Text;
using ixnotia.Common;

namespace ixnotia.Util
{
    /// <summary>
    /// Static digest helper. Callers get a string back and never a byte array.
    /// </summary>
    public class MD5Encrypt
    {
        /// <summary>
        /// The MD5 digest of the UTF-8 text as upper-case hex.
        /// </summary>
        public static string GetMd5(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                return HexStringHelper.ToHexString(md5.ComputeHash(Encoding.UTF8.GetBytes(text)));
            }
        }

        public MD5Encrypt()
        {
        }
    }
}
