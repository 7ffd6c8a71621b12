using System.Runtime.CompilerServices;

namespace dalmetia
{
    public class LogFactory
    {
        /// <summary>
        /// Tells the main window's run log, and the debug log, that data is being requested.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddLog数据请求中2()
        {
            AddLog("数据请求中...");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddLog数据加载完成()
        {
            AddLog("数据加载完成");
        }

        private static void AddLog(string text)
        {
            ixnotia.Util.StatusMsgHelper.SendStatusLog(text, System.Drawing.Color.Blue);
            ixnotia.BRIVONOR.Log.Instance.Debug(text, true);
        }
    }
}
