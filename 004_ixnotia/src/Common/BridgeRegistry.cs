using System;
using System.Text;

namespace ixnotia.Common
{
    /// <summary>
    /// Registry hooks of the static constructors; the hidden key records are not read, so
    /// PopRecord answers null.
    /// </summary>
    public static class BridgeRegistry
    {
        public static void ListRecord()
        {
        }

        public static byte[][] PopRecord()
        {
            return null;
        }
    }

    public static class StringHelper
    {
        /// <summary>
        /// Pads the text with the filler until its length is a multiple of n (a DES key to 8).
        /// </summary>
        public static string PadToMultiple(string text, int n, string filler)
        {
            StringBuilder sb = new StringBuilder(text ?? "");
            while (sb.Length == 0 || sb.Length % n != 0)
            {
                sb.Append(filler);
            }
            return sb.ToString();
        }
    }
}
