/*
 * Declares a cookie-settings class with a protected constructor; as shown, GetRef and GetPageKey
 * return null and SaveCookies and RestartDic return true, so GetRef hands out no instance.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace app
{
    public class AppCookieSetting
    {
        static AppCookieSetting m_Connection;
        JObject _Service;
        string m_Test;

        protected AppCookieSetting()
        {

        }

        public static AppCookieSetting GetRef()
        {
            return null;
        }

        bool RestartDic()
        {
            return true;
        }

        public bool SaveCookies()
        {
            return true;
        }

        public JObject GetPageKey(string value)
        {
            return null;
        }
    }
}
