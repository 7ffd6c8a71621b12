using System.Security.Cryptography;
using ixnotia.Common;

namespace ixnotia.Util
{
    /// <summary>
    /// Static digest helper. Callers get a string back and never a byte array.
    /// </summary>
    public class MD5Encrypt
    {
        /// <summary>
        /// This returns null for every input, including null.
        /// </summary>
        public static string GetMd5(string res)
        {
            return default(string);
        }

        public MD5Encrypt()
        {
        }
    }
}
