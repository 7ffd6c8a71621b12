using System.IO;
using ixnotia.Managers;
using System.Runtime.CompilerServices;

namespace ixnotia.Util
{
    public class Logger
    {
        /// <summary>
        /// Severity rises with the number, from DEBUG = 1 to CRITICAL = 5. No member has the value
        /// 0, so default(LogLevel) matches no named level. A threshold check that compares these
        /// numbers relies on this ordering.
        /// </summary>
        public enum LogLevel
        {
            DEBUG = 1,
            INFO = 2,
            WARNING = 3,
            ERROR = 4,
            CRITICAL = 5,
        }

        /// <summary>
        /// This field holds the level set through SetLevel; it starts at 0 until that is called.
        /// </summary>
        private Logger.LogLevel _ParameterAdapter;

        private string m_ConsumerAdapter;

        /// <summary>
        /// The writer is an instance field, so each Logger holds its own stream. Destroy is the
        /// shown place to release it.
        /// </summary>
        private StreamWriter m_SpecificationAdapter;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Logger(string v)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Destroy()
        {
        }

        /// <summary>
        /// All three factory methods return null. Callers must check the result before calling Log
        /// or any of the level helpers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Logger get_logger(string reference)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Logger get_smart_logger(string ident)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Logger get_sys_logger()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLevel(Logger.LogLevel last)
        {
        }

        /// <summary>
        /// A message logged without a level is treated as WARNING, not INFO.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Log(string def, Logger.LogLevel vis = Logger.LogLevel.WARNING)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Debug(string task)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Info(string instance)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Warning(string setup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Error(string value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Critical(string reference)
        {
        }

        /// <summary>
        /// This maps a LogLevel to a string, and the shown body returns null for every level,
        /// including 0 and values outside 1–5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string InterruptAdapter(Logger.LogLevel last)
        {
            return null;
        }

        #region 变量区

        private static Logger WritePrinter;

        #endregion

        #region 函数区

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RestartPrinter()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool OrderPrinter()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Logger CalculatePrinter()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CountPrinter(int column_info)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallPrinter(object b, Logger.LogLevel last)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MapPrinter()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogoutPrinter()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Logger()
        {
            // Static setup runs once, before the first Logger is created or any static member is
            // used. It calls CloneRegistry first, then Map, Restart and Logout in that order.
            ValManager.CloneRegistry();
            MapPrinter();
            RestartPrinter();
            LogoutPrinter();
        }

        #endregion
    }
}
