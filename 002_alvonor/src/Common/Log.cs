using log4net;

namespace alvonor
{
    /// <summary>
    /// 标签日志：每个标签写入同名的log4net记录器。Internal, so files that also import
    /// ixnotia.Util see only one Logger.
    /// </summary>
    internal static class Logger
    {
        public static void Log(string tag, string msg)
        {
            LogManager.GetLogger(tag).Info(msg);
        }
    }

    /// <summary>
    /// 操作记录（CSLiteTool）
    /// </summary>
    internal static class ML
    {
        internal static class OC
        {
            public static void Run(string tag, string msg)
            {
                Logger.Log(tag, msg);
            }
        }
    }
}

namespace alvonor.Common
{
    /// <summary>
    /// SQL监控的信息日志
    /// </summary>
    public static class Log
    {
        private static readonly ILog m_Log = LogManager.GetLogger("alvonor");

        public static void Information(string msg)
        {
            m_Log.Info(msg);
        }
    }
}
