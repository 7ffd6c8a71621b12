using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// Offset, Y0 and Y1 setters only store values. They do not call Invalidate, so changing them
    /// does not trigger a repaint by itself.
    /// </summary>
    public class VLine : UserControl
    {
        public VLine()
        {
            InitializeComponent();
        }
        int m_Offset;
        /// <summary>
        /// 左边偏移量
        /// </summary>
        [Category("自定义")]
        [Description("左边偏移量")]
        public int Offset
        {
            get { return this.m_Offset; }
            set { this.m_Offset = value; }
        }

        int m_Y0;
        /// <summary>
        /// 横线的起始位置，默认为0
        /// </summary>
        [Category("自定义")]
        [Description("横线的起始位置，默认为0")]
        public int Y0
        {
            get { return this.m_Y0; }
            set { this.m_Y0 = value; }
        }

        int m_Y1;
        /// <summary>
        /// 横线的终止位置偏移量，默认为0
        /// </summary>
        [Category("自定义")]
        [Description("横线的终止位置偏移量，默认为0")]
        public int Y1
        {
            get { return this.m_Y1; }
            set { this.m_Y1 = value; }
        }

        /// <summary>
        /// Draws from Y0 to Height - Y1 at x = Offset, in ForeColor, as HLine draws across. Because
        /// base.OnPaint is not called, handlers attached to this control's Paint event are never
        /// raised.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            using (Pen pen = new Pen(this.ForeColor))
            {
                e.Graphics.DrawLine(pen, m_Offset, m_Y0, m_Offset, this.Height - m_Y1);
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
    }
}
