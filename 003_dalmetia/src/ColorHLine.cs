using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dalmetia
{
    public class ColorHLine : UserControl
    {
        [Description("线条颜色"), Category("自定义属性")]
        public Color LineColor
        {
            get { return lineColor; }
            set { lineColor = value; }
        }

        private Color lineColor = Color.Red;

        private IContainer components;

        public ColorHLine()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Draws the line across the full width at half the height. For example, height 10 puts it
        /// at y = 5. The LineColor setter only stores the colour, so a new colour appears at the
        /// next repaint.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            using (Pen pen = new Pen(LineColor))
            {
                e.Graphics.DrawLine(pen, new Point(0, this.Height / 2), new Point(this.Width, this.Height / 2));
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
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
