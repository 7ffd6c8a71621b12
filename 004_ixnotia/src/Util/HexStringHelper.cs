/*
 * Converts bytes to uppercase hex text, two characters per byte.
 */
using System.Text;

namespace ixnotia.Util
{
    /// <summary>
    /// 将字节流转换成16进制字符串
    /// </summary>

    public class HexStringHelper
    {
        /// <summary>
        /// 将字节流转换成十六进制字符串
        /// </summary>
        public static string ToHexString(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder();
            // A null array gives an empty string rather than an exception; for example {0x0A,
            // 0xFF} gives "0AFF".
            if (bytes != null)
            {
                foreach (byte b in bytes)
                {
                    sb.Append(b.ToString("X2"));
                }
            }
            return sb.ToString();
        }
    }
}
