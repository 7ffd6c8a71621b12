/*
 * Turns text or files into GZip data and back, with a Base64 layer wherever the result must be
 * text. Every public method goes through GZipCompress or GZipDecompress, so the pairs must match.
 * EncodeString output goes back through DecodeString, EncodeFile's Base64 file through DecodeFile,
 * and CompressFile's raw GZip file through DeCompressFile. EncodeFile and DecodeFile turn any
 * exception into false, while the other four let exceptions reach the caller.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace ixnotia.Util
{
    public class CompressHelper
    {
        internal static CompressHelper VerifyOrder;

        /// <summary>
        /// GZip of the UTF-8 text, as Base64.
        /// </summary>
        public static string EncodeString(string value)
        {
            // A null value makes Encoding.UTF8.GetBytes throw ArgumentNullException; an empty
            // string still gives a non-empty result, because GZip always writes a header and
            // trailer.
            return Convert.ToBase64String(GZipCompress(Encoding.UTF8.GetBytes(value)));
        }

        public static string DecodeString(string text)
        {
            // Text that is not Base64 throws FormatException, and bytes that are not GZip make the
            // decompressor throw.
            return Encoding.UTF8.GetString(GZipDecompress(Convert.FromBase64String(text)));
        }

        /// <summary>
        /// Writes the GZip of the file source as Base64 text to target; false when either file fails.
        /// </summary>
        public static bool EncodeFile(string source, string target)
        {
            try
            {
                // The whole result is built in memory before the write, so a failure while reading
                // or compressing leaves target untouched.
                File.WriteAllText(target, Convert.ToBase64String(GZipCompress(File.ReadAllBytes(source))));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool DecodeFile(string source, string target)
        {
            try
            {
                File.WriteAllBytes(target, GZipDecompress(Convert.FromBase64String(File.ReadAllText(source))));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the GZip of the file source to target.
        /// </summary>
        public static void CompressFile(string source, string target)
        {
            File.WriteAllBytes(target, GZipCompress(File.ReadAllBytes(source)));
        }

        public static void DeCompressFile(string source, string target)
        {
            // Expects raw GZip bytes; a file written by EncodeFile is Base64 text and fails here.
            File.WriteAllBytes(target, GZipDecompress(File.ReadAllBytes(source)));
        }

        /// <summary>
        /// GZip compression of the bytes.
        /// </summary>
        private static byte[] GZipCompress(byte[] data)
        {
            using (MemoryStream output = new MemoryStream())
            {
                // The inner using must end before ToArray: disposing the GZipStream writes the
                // last block and trailer into output, and reading output earlier gives truncated
                // data.
                using (GZipStream zip = new GZipStream(output, CompressionMode.Compress))
                {
                    zip.Write(data, 0, data.Length);
                }
                return output.ToArray();
            }
        }

        private static byte[] GZipDecompress(byte[] data)
        {
            using (MemoryStream output = new MemoryStream())
            {
                using (GZipStream zip = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
                {
                    zip.CopyTo(output);
                }
                return output.ToArray();
            }
        }

        internal static object AwakeOrder(object value)
        {
            return null;
        }

        internal static bool ViewOrder()
        {
            return true;
        }

        internal static CompressHelper PublishOrder()
        {
            return null;
        }

        internal static bool PostOrder(bool isv)
        {
            // Ignores isv and returns true.
            return true;
        }

        internal static object InstantiateOrder(object value)
        {
            return null;
        }

        internal static object SetupOrder(object value)
        {
            return null;
        }

        internal static void InterruptOrder(object value, object target)
        {
        }

        internal static void CompareOrder(object value)
        {
        }

        internal static void CustomizeOrder()
        {
        }

        internal static void DefineOrder()
        {
        }

        internal static void CreateOrder()
        {
        }
    }
}
