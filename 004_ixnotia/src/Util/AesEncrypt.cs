/*
 * Encrypts and decrypts strings with AES, using a key, IV and cipher mode held in static fields
 * that every caller shares. Encrypt turns UTF-8 text into PKCS7-padded ciphertext and returns it
 * as Base64; Decrypt reverses those steps, so both sides need the same key, IV and mode. The
 * static constructor assigns the settings once before first use and sets CBC as the mode. Later
 * assignments through the properties apply to every call that follows.
 */
using ixnotia.Managers;
using System;
using System.Security.Cryptography;
using System.Text;

namespace ixnotia.Util
{
    public class AesEncrypt
    {
        /// <summary>
        /// The key is turned into bytes with UTF-8, so its byte length must be 16, 24 or 32, not
        /// its character count. A 16-character ASCII key gives AES-128 and a 32-character one gives
        /// AES-256.
        /// </summary>
        private static string m_AesKey;

        /// <summary>
        /// The IV uses the same UTF-8 conversion as the key. Its byte count must equal the 16-byte
        /// AES block size, because the Aes IV setter checks the length even in modes that ignore
        /// the IV.
        /// </summary>
        private static string m_AesIV;

        private static CipherMode m_AesMode;
        public static string AES_KEY
        {
            get { return m_AesKey; }
            set { m_AesKey = value; }
        }
        public static string AES_IV
        {
            get { return m_AesIV; }
            set { m_AesIV = value; }
        }
        public static CipherMode AES_MODE
        {
            get { return m_AesMode; }
            set { m_AesMode = value; }
        }
        private static byte[] ToBytes(object v)
        {
            return Encoding.UTF8.GetBytes(Convert.ToString(v) ?? "");
        }
        
        private static string ToBase64(object value)
        {
            byte[] data = value as byte[];
            return data == null ? null : Convert.ToBase64String(data);
        }
        
        public static string Encrypt(string text)
        {
            // Null and empty input come back unchanged, so Decrypt returns them unchanged too.
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            using (Aes aes = Aes.Create())
            {
                aes.Key = ToBytes(AES_KEY);
                aes.IV = ToBytes(AES_IV);
                aes.Mode = AES_MODE;
                aes.Padding = PaddingMode.PKCS7;

                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    byte[] data = Encoding.UTF8.GetBytes(text);
                    // PKCS7 always adds padding. A 5-byte text becomes 16 bytes (24 Base64
                    // characters), and a 16-byte text becomes 32 bytes (44 characters).
                    return ToBase64(encryptor.TransformFinalBlock(data, 0, data.Length));
                }
            }
        }

        public static string Decrypt(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            using (Aes aes = Aes.Create())
            {
                aes.Key = ToBytes(AES_KEY);
                aes.IV = ToBytes(AES_IV);
                aes.Mode = AES_MODE;
                aes.Padding = PaddingMode.PKCS7;

                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    byte[] data = Convert.FromBase64String(text);
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
                }
            }
        }
        static AesEncrypt()
        {
            ValManager.CloneRegistry();

            CallComposer();
            ValManager.SearchRegistry();
            MapComposer();
            CountComposer();

            m_AesKey = (string)LogoutComposer(97702);
            m_AesIV = ValManager.AwakeRegistry(97770);

            m_AesMode = CipherMode.CBC;
        }

        internal static object NewComposer()
        {
            return null;
        }

        internal static object OrderComposer()
        {
            return null;
        }
        

        internal static bool GetComposer()
        {
            return true;
        }
        
        internal static AesEncrypt DestroyComposer()
        {
            return null;
        }
        

        internal static object CalculateComposer(object b)
        {
            return null;
        }
        
        internal static void RestartComposer()
        {
        }
        
        internal static void CountComposer()
        {
        }
        
        internal static void CallComposer()
        {
        }
        
        internal static void MapComposer()
        {
        }
        
        internal static AesEncrypt SelectComposer;
        internal static object LogoutComposer(int column_info)
        {
            return null;
        }
    }
}
