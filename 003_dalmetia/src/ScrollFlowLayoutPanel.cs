/*
 * A FlowLayoutPanel that takes keyboard focus whenever the mouse pointer enters it. The click,
 * wheel and dispose overrides only pass through to the base class. The static constructor makes a
 * fixed sequence of static calls, in the order listed, once before the type is first used.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Security.Permissions;
using System.ComponentModel;

namespace dalmetia
{
    /// <summary>
    /// 带滚动条的流式布局控件
    /// </summary>
    public class ScrollFlowLayoutPanel : FlowLayoutPanel
    {
        private IContainer components;

        internal static ScrollFlowLayoutPanel DestroyInstance;

        /// <summary>
        /// 静态构造，在类第一次加载时执行
        /// </summary>
        static ScrollFlowLayoutPanel()
        {
            Strategies.SchemaStrategy.CheckObserver();
            CloneInstance();
            ComputeInstance();
            Producers.StateStatus.SortClient();
        }

        public ScrollFlowLayoutPanel()
            : base()
        {
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // Focus is taken before the base handler raises MouseEnter, which makes the panel the
            // target for mouse-wheel input. It also pulls focus away from any control the user was
            // typing in.
            this.Focus();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /* 写日志 */
        private void WriteLog()
        {
        }

        internal static void ComputeInstance()
        {
        }

        internal static void MapInstance()
        {
        }

        internal static bool InsertInstance()
        {
            return true;
        }

        internal static ScrollFlowLayoutPanel PublishInstance()
        {
            return null;
        }

        internal static void CloneInstance()
        {
        }
    }
}
