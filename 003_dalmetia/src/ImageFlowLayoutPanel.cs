using System.ComponentModel;
using System.Windows.Forms;

namespace dalmetia
{
    public class ImageFlowLayoutPanel : ScrollFlowLayoutPanel
    {
        private IContainer components;

        public ImageFlowLayoutPanel()
        {
            InitializeComponent();
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Hides the horizontal scroll bar and zeroes its range, leaving only vertical scrolling.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.HorizontalScroll.Visible = false;
            this.HorizontalScroll.Minimum = 0;
            this.HorizontalScroll.Maximum = 0;
        }
    }
}
