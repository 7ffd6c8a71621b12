using System.Windows.Forms;

namespace app
{
    public class AppInit
    {
        public static void Init()
        {
        }

        /// <summary>
        /// Private, so only AppInit's own members can call it.
        /// </summary>
        static bool CollectDic(int previoustask)
        {
            return true;
        }
    }
}
