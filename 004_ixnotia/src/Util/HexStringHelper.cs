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
        public static string ToHexString(byte[] def)
        {
            StringBuilder sb = new StringBuilder();
            // Null input gives an empty string rather than an exception.
            if (def != null)
            {
                foreach (byte b in def)
                {
                    sb.Append(b.ToString("X2"));
                }
            }
            return sb.ToString();
        }
    }
}
