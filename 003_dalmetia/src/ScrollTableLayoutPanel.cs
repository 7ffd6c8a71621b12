/*
 * A two-column TableLayoutPanel that builds a scrolling form one row at a time: column 0 sizes to
 * its widest content and column 1 takes the remaining width. SetCategory and AddHSpan each add one
 * auto-sized row through NewRow and place controls in it. DeleteSpan empties the table so rows can
 * be rebuilt from index 0. The static constructor makes a fixed series of static calls once,
 * before first use.
 */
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
            Strategies.SchemaStrategy.CheckObserver();
            DefineInstance();
            ExcludeInstance();
            Strategies.SchemaStrategy.ConcatObserver();
            Producers.StateStatus.SortClient();
        }

        public ScrollTableLayoutPanel()
            : base()
        {
            this.AutoScroll = true;
            this.ColumnCount = 2;
            this.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        }

        /// <summary>
        /// 添加一行：左侧标题，右侧控件；没有控件时标题占满整行
        /// </summary>
        public void SetCategory(string caption, Control control = null)
        {
            int row = this.NewRow();
            // With only the left anchor, the auto-sized label keeps its own size and is centred
            // vertically in its row.
            Label label = new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left };
            this.Controls.Add(label, 0, row);
            if (control == null)
                this.SetColumnSpan(label, 2);
            else
                this.Controls.Add(control, 1, row);
        }

        /// <summary>
        /// 添加占满整行的控件
        /// </summary>
        public void AddHSpan(Control control)
        {
            int row = this.NewRow();
            this.Controls.Add(control, 0, row);
            this.SetColumnSpan(control, 2);
        }

        /// <summary>
        /// 移除所有行与控件
        /// </summary>
        public void DeleteSpan()
        {
            this.SuspendLayout();
            // Controls.Clear removes the controls without disposing them, so a caller that no
            // longer needs them must dispose them itself. The column styles stay, which keeps the
            // two-column layout.
            this.Controls.Clear();
            this.RowStyles.Clear();
            this.RowCount = 0;
            this.ResumeLayout();
        }

        private int NewRow()
        {
            // RowCount is kept equal to the number of row styles, so the new row's index is the
            // last one. On an empty table the first call gives RowCount 1 and returns 0.
            this.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.RowCount = this.RowStyles.Count;
            return this.RowCount - 1;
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
