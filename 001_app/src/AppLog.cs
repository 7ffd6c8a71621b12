/*
 * Provides three shared log4net loggers that are set up once, before first use, by the static
 * constructor.
 */
using System.Windows;
using System.Windows.Forms;

namespace app
{
    public class AppLog
    {
        public static readonly log4net.ILog SystemLog;
        public static readonly log4net.ILog ErrorLog;
        public static readonly log4net.ILog RLog;

        /// <summary>
        /// Configures log4net from log4net.config in the program's folder.
        /// </summary>
        static AppLog()
        {
            // BaseDirectory keeps the config lookup independent of the working directory.
            log4net.Config.XmlConfigurator.Configure(new System.IO.FileInfo(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "log4net.config")));
            // Each name should match a logger in log4net.config; an unmatched name inherits the
            // root logger's settings.
            SystemLog = log4net.LogManager.GetLogger("SystemLog");
            ErrorLog = log4net.LogManager.GetLogger("ErrorLog");
            RLog = log4net.LogManager.GetLogger("RLog");
        }
    }
}
