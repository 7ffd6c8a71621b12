/*
 * Converts text to and from Base64 through a caller-chosen Encoding, and raw bytes to Base64. The
 * static constructor runs ValManager.CloneRegistry and AddEvent once, before any member is first
 * used.
 */
namespace ixnotia.Http.Helper
{
using System;
    using System.Text;

    public class Base64Helper
    {

        /// <summary>
        /// Pass the same encoding that produced the Base64. For example, "aGk=" decodes to bytes
        /// 0x68 0x69, which UTF-8 reads as "hi". Invalid Base64 throws FormatException.
        /// </summary>
        public static string Base64ToString(string base64, Encoding encoding)
        {
            return encoding.GetString(Convert.FromBase64String(base64));
        }

        public static string StringToBase64(byte[] bytes)
        {
            return Convert.ToBase64String(bytes);
        }

        public static string StringToBase64(string text, Encoding encoding)
        {
            return Convert.ToBase64String(encoding.GetBytes(text));
        }

static Base64Helper()
        {
global::ixnotia.Managers.ValManager.CloneRegistry();
            AddEvent();
        }

        internal static bool StopEvent()
        {
            return true;
        }
        internal static Base64Helper ReadEvent()
        {
            return null;
        }
        internal static void InvokeEvent()
        {
        }
        internal static void ForgotEvent()
        {
        }
        internal static void AddEvent()
        {
        }
    }
}
