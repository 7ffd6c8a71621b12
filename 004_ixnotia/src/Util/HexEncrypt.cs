using System;
using System.Text;
using System.Text.RegularExpressions;

namespace ixnotia.Util
{
    public class HexEncrypt
    {

        public static string Enc_HexEscapeSeq(string info)
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                // UTF-8 without a BOM, so each character maps only to its own bytes.
                var byteArray = new UTF8Encoding(false).GetBytes(info);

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

        public static string Dec_HexEscapeSeq(string var1)
        {
            // Turns each hex pair into one char with that byte's code, so only ASCII survives a
            // round trip with Enc_HexEscapeSeq. Non-hex characters pass through.
            return Regex.Replace(var1, "([a-fA-F0-9]{2})+?", match => ((char)Convert.ToByte(match.Value, 16)).ToString());
        }
    }
}
