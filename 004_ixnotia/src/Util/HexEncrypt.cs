using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace ixnotia.Util
{
    public class HexEncrypt
    {

        public static string Enc_HexEscapeSeq(string text)
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                // UTF-8 without a BOM, so each character maps only to its own bytes.
                var byteArray = new UTF8Encoding(false).GetBytes(text);

                foreach (byte byteStr in byteArray)
                {
                    sb.Append(byteStr.ToString("X2"));
                }
                return sb.ToString();
            }
            catch (Exception)
            {
            }

            return "";
        }

        public static string Dec_HexEscapeSeq(string text)
        {
            // Turns each run of hex pairs into its bytes and decodes them as UTF-8, the inverse of
            // Enc_HexEscapeSeq. Non-hex characters pass through.
            return Regex.Replace(text, "([a-fA-F0-9]{2})+", match => Encoding.UTF8.GetString(match.Groups[1].Captures.Cast<Capture>().Select(pair => Convert.ToByte(pair.Value, 16)).ToArray()));
        }
    }
}
