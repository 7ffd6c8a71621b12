namespace ixnotia.Http.Helper
{
using System;
    using System.Text;

    public class Base64Helper
    {

        public static string Base64ToString(string base64, Encoding col)
        {
            return col.GetString(Convert.FromBase64String(base64));
        }

        public static string StringToBase64(byte[] config)
        {
            return Convert.ToBase64String(config);
        }

        public static string StringToBase64(string config, Encoding caller)
        {
            return Convert.ToBase64String(caller.GetBytes(config));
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
