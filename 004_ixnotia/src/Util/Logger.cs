using System;
using System.IO;
using System.Text;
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
        private Logger.LogLevel m_Level;

        private string m_Name;

        /// <summary>
        /// The writer is an instance field, so each Logger holds its own stream. Destroy is the
        /// shown place to release it.
        /// </summary>
        private StreamWriter m_Writer;

        /// <summary>
        /// The logger appends to "log/name.log" under the application folder (an absolute name
        /// names the file itself, less ".log"), creating both when missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Logger(string name)
        {
            m_Name = name;
            var fname = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log", name + ".log");
            Directory.CreateDirectory(Path.GetDirectoryName(fname));
            // FileShare.ReadWrite lets several loggers of one name, and readers, share the file.
            m_Writer = new StreamWriter(new FileStream(fname, FileMode.Append, FileAccess.Write, FileShare.ReadWrite), Encoding.UTF8);
            m_Writer.AutoFlush = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Destroy()
        {
            lock (this)
            {
                m_Writer?.Close();
                m_Writer = null;
            }
        }

        /// <summary>
        /// get_smart_logger keeps one file a day ("name_yyyyMMdd"); get_sys_logger is the logger
        /// named "sys".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Logger get_logger(string name)
        {
            return new Logger(name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Logger get_smart_logger(string name)
        {
            return get_logger($"{name}_{DateTimeEx.GetCurDateV2()}");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Logger get_sys_logger()
        {
            return get_logger("sys");
        }

        /// <summary>
        /// Messages below this level are dropped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLevel(Logger.LogLevel level)
        {
            m_Level = level;
        }

        /// <summary>
        /// A message logged without a level is treated as WARNING, not INFO. Each kept message is
        /// one line: time - name - level - message. After Destroy nothing is written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Log(string msg, Logger.LogLevel level = Logger.LogLevel.WARNING)
        {
            if (level < m_Level)
            {
                return;
            }
            lock (this)
            {
                m_Writer?.WriteLine($"{DateTimeEx.GetDataBaseTime()} - {m_Name} - {GetLevelName(level)} - {msg}");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Debug(string msg)
        {
            Log(msg, LogLevel.DEBUG);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Info(string msg)
        {
            Log(msg, LogLevel.INFO);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Warning(string msg)
        {
            Log(msg, LogLevel.WARNING);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Error(string msg)
        {
            Log(msg, LogLevel.ERROR);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Critical(string msg)
        {
            Log(msg, LogLevel.CRITICAL);
        }

        /// <summary>
        /// This maps a LogLevel to its name, such as "ERROR"; 0 and values outside 1–5 give their
        /// number.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetLevelName(Logger.LogLevel level)
        {
            return level.ToString();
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
