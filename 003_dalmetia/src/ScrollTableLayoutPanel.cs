using System.Windows.Forms;
using System.Security.Permissions;

namespace dalmetia
{
    /// <summary>
    /// 带滚动条的表格布局控件
    /// </summary>
    public class ScrollTableLayoutPanel : TableLayoutPanel
    {
        private System.ComponentModel.IContainer components;

        internal static ScrollTableLayoutPanel WriteInstance;

        /// <summary>
        /// 静态构造，第一次加载类时执行
        /// </summary>
        static ScrollTableLayoutPanel()
        {
            // Runs once, before the type is first used, in this order. If it throws, every later
            // use of the type fails.
            Strategies.SchemaStrategy.CheckObserver();
            DefineInstance();
            ExcludeInstance();
            Strategies.SchemaStrategy.ConcatObserver();
            Producers.StateStatus.SortClient();
        }

        public ScrollTableLayoutPanel()
            : base()
        {
        }
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>写日志</summary>
        private void WriteLog()
        {
        }

        internal static void DefineInstance()
        {
        }

        internal static bool GetInstance()
        {
            return true;
        }

        internal static ScrollTableLayoutPanel OrderInstance()
        {
            return null;
        }

        internal static void ExcludeInstance()
        {
        }
    }
}
