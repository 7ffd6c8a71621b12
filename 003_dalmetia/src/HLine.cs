using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dalmetia
{
    public class HLine : UserControl
    {
        /// <summary>
        /// Measured down from the top edge. An Offset outside the control's height places the line
        /// where it cannot be seen.
        /// </summary>
        private int m_Offset;
        private int m_X0;
        private int m_X1;
        private IContainer components;

        /// <summary>
        /// 上边偏移量
        /// </summary>
        [Category("自定义")]
        [Description("上边偏移量")]
        public int Offset{
            get{
                return m_Offset;
            }
            set
            {
                m_Offset = value;
            }
        }
        /// <summary>
        /// 横线的起始位置，默认为0
        /// </summary>
        [Category("自定义")]
        [Description("横线的起始位置，默认为0")]
        public int X0
        {
            get { return m_X0; }
            set { m_X0 = value; }
        }
        /// <summary>
        /// 横线的终止位置偏移量，默认为0
        /// </summary>
        [Category("自定义")]
        [Description("横线的终止位置偏移量，默认为0")]
        public int X1
        {
            get { return m_X1; }
            set { m_X1 = value; }
        }

        public HLine()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Draws from X0 to Width - X1 at y = Offset, in ForeColor. For example, width 100, X0 10
        /// and X1 5 give 10 to 95. The setters do not invalidate.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            using (Pen pen = new Pen(this.ForeColor))
            {
                e.Graphics.DrawLine(pen, m_X0, m_Offset, this.Width - m_X1, m_Offset);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Width = 2880;
        }
    }
}
