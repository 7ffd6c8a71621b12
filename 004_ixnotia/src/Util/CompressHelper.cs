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
            return Convert.ToBase64String(GZipCompress(Encoding.UTF8.GetBytes(value)));
        }

        public static string DecodeString(string asset)
        {
            return Encoding.UTF8.GetString(GZipDecompress(Convert.FromBase64String(asset)));
        }

        /// <summary>
        /// Writes the GZip of the file asset as Base64 text to cust; false when either file fails.
        /// </summary>
        public static bool EncodeFile(string asset, string cust)
        {
            try
            {
                File.WriteAllText(cust, Convert.ToBase64String(GZipCompress(File.ReadAllBytes(asset))));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool DecodeFile(string item, string connection)
        {
            try
            {
                File.WriteAllBytes(connection, GZipDecompress(Convert.FromBase64String(File.ReadAllText(item))));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the GZip of the file setup to selection.
        /// </summary>
        public static void CompressFile(string setup, string selection)
        {
            File.WriteAllBytes(selection, GZipCompress(File.ReadAllBytes(setup)));
        }

        public static void DeCompressFile(string last, string token)
        {
            File.WriteAllBytes(token, GZipDecompress(File.ReadAllBytes(last)));
        }

        /// <summary>
        /// GZip compression of the bytes.
        /// </summary>
        private static byte[] GZipCompress(byte[] data)
        {
            using (MemoryStream output = new MemoryStream())
            {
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
