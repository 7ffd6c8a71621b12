/*
 * Encrypts and decrypts UTF-8 text with DES, producing and reading Base64. Two overloads take
 * their material from BridgeRegistry.PopRecord, using element 0 as the key and element 1 as the
 * IV, and return an empty string when either is missing. The other two overloads derive both key
 * and IV from a NUL-padded string key. Every path writes through a CryptoStream into a
 * MemoryStream and flushes the final block before reading the buffer. The static constructor
 * finishes its setup calls, ending with BridgeRegistry.ListRecord, before any method runs.
 */
namespace ixnotia.Http.Helper
{
    using System;
    using System.Security.Cryptography;
using System.IO;
using ixnotia.Common;
using System.Text;

    public class DESEncrypt
    {
        /// <summary>
        /// DES加密
        /// </summary>
        /// <param name="text">待加密的明文</param>
public static string Encrypt(string text)
{
// A null record gives string.Empty, which callers can tell apart from the null returned when the
// cipher step itself fails.
byte[][] bytes = BridgeRegistry.PopRecord();

if(bytes == null)
{
return string.Empty;
}

byte[] keyBytes = bytes[0];

if(keyBytes == null || keyBytes.Length == 0)
{
return string.Empty;
}

byte[] ivBytes = bytes[1];

if(ivBytes == null || ivBytes.Length == 0)
{
return string.Empty;
}

try {
using (DESCryptoServiceProvider provider = new DESCryptoServiceProvider())
using (MemoryStream production = new MemoryStream())
using (CryptoStream gateway = new CryptoStream(production, provider.CreateEncryptor(keyBytes, ivBytes), CryptoStreamMode.Write))
{
byte[] data = Encoding.UTF8.GetBytes(text);
gateway.Write(data, 0, data.Length);
// FlushFinalBlock writes the padded last block; without it ToArray would miss the tail. With the
// provider's default CBC mode and PKCS7 padding, 3 bytes of text become one 8-byte block, which is
// 12 Base64 characters, and exactly 8 bytes become 16.
gateway.FlushFinalBlock();
return Convert.ToBase64String(production.ToArray());
}
}
catch
{
return null;
}
}

        /// <summary>
        /// DES加密
        /// </summary>
        /// <param name="text">待加密的明文</param>
        /// <param name="key">加密使用的密钥，在该长度的基础上补齐为8的倍数</param>
        /// <returns>密文</returns>
public static string Encrypt(string text, string key)
{
// The same padded key bytes serve as both key and IV. If DES rejects the key, CreateEncryptor
// throws, and the catch below turns that into null.
byte[] keyBytes = Encoding.UTF8.GetBytes(StringHelper.PadToMultiple(key, 8, "\0"));

try {
using (DESCryptoServiceProvider provider = new DESCryptoServiceProvider())
using (MemoryStream production = new MemoryStream())
using (CryptoStream gateway = new CryptoStream(production, provider.CreateEncryptor(keyBytes, keyBytes), CryptoStreamMode.Write))
{
byte[] data = Encoding.UTF8.GetBytes(text);
gateway.Write(data, 0, data.Length);
gateway.FlushFinalBlock();
return Convert.ToBase64String(production.ToArray());
}
}
catch
{
return null;
}
}

        /// <summary>
        /// DES解密
        /// </summary>
public static string Decrypt(string cipherText)
{
byte[][] bytes = BridgeRegistry.PopRecord();

if(bytes == null)
{
return string.Empty;
}

byte[] keyBytes = bytes[0];

if(keyBytes == null || keyBytes.Length == 0)
{
return string.Empty;
}

byte[] ivBytes = bytes[1];

if(ivBytes == null || ivBytes.Length == 0)
{
return string.Empty;
}

try {
using (DESCryptoServiceProvider provider = new DESCryptoServiceProvider())
using (MemoryStream production = new MemoryStream())
using (CryptoStream gateway = new CryptoStream(production, provider.CreateDecryptor(keyBytes, ivBytes), CryptoStreamMode.Write))
{
byte[] data = Convert.FromBase64String(cipherText);
gateway.Write(data, 0, data.Length);
gateway.FlushFinalBlock();
return Encoding.UTF8.GetString(production.ToArray());
}
}
catch
{
return null;
}
}

        /// <summary>
        /// DES解密
        /// </summary>
public static string Decrypt(string cipherText, string key)
{
byte[] keyBytes = Encoding.UTF8.GetBytes(StringHelper.PadToMultiple(key, 8, "\0"));
using (DESCryptoServiceProvider provider = new DESCryptoServiceProvider())
using (MemoryStream production = new MemoryStream())
using (CryptoStream gateway = new CryptoStream(production, provider.CreateDecryptor(keyBytes, keyBytes), CryptoStreamMode.Write))
{
// This overload has no catch, unlike the others. Malformed Base64 (FormatException) or a wrong key
// or bad padding (CryptographicException) reaches the caller instead of becoming null.
byte[] bytes = Convert.FromBase64String(cipherText);
gateway.Write(bytes, 0, bytes.Length);
gateway.FlushFinalBlock();
string result = Encoding.UTF8.GetString(production.ToArray());
return result;
}
}

static DESEncrypt()
        {
global::ixnotia.Managers.ValManager.CloneRegistry();
    PushMessage();
    RevertEvent();
    ixnotia.Common.BridgeRegistry.ListRecord();
        }

        internal static void RevertEvent()
        {

        }
        internal static bool PrintEvent()
        {
            return true;
        }
        internal static DESEncrypt ConcatEvent()
        {
            return null;
        }
        internal static object IncludeMessage(int column_info)
        {
            return null;
        }
        internal static object TestMessage(object b, object c)
        {
            return null;
        }
        internal static object EnableMessage(object b, object c)
        {
            return null;
        }
        internal static void PushMessage()
        {

        }
    }
}
