using System.Windows;
using System.Windows.Forms;

namespace app
{
    /// <summary>
    /// These readonly loggers can be assigned only by a static initializer or constructor.
    /// </summary>
    public class AppLog
    {
        public static readonly log4net.ILog SystemLog;
        public static readonly log4net.ILog ErrorLog;
        public static readonly log4net.ILog RLog;
    }
}
