using log4net;

namespace ixnotia.BRIVONOR
{
    /// <summary>
    /// 调试日志（单例），写入log4net的"BRIVONOR"记录器
    /// </summary>
    public class Log
    {
        public static readonly Log Instance = new Log();

        private readonly ILog m_Log = LogManager.GetLogger("BRIVONOR");

        private Log()
        {
        }

        /// <summary>
        /// The flag is passed by the callers as true; the text is written either way.
        /// </summary>
        public void Debug(string msg, bool isShow)
        {
            m_Log.Debug(msg);
        }
    }
}
