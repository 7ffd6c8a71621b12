using System;
using System.Drawing;

using DevExpress.XtraEditors;
using Newtonsoft.Json.Linq;

using System.Windows.Forms;

namespace dalmetia
{
    public partial class BottomWidget : UserControl
    {
        /// <summary>
        /// Set-only: the values live in the status labels and cannot be read back through these
        /// properties.
        /// </summary>
        public string VersionStr { set => this.versionInfo.Text = value; }
        public string LogMsg { set => this.logMsg.Text = value; }

        /// <summary>
        /// Writes to the diskInfo label, whose default text is the VIP status.
        /// </summary>
        public string VipEndTime { set => this.diskInfo.Text = value; }

        public BottomWidget()
        {
            this.InitializeComponent();
            this.statusBars.Renderer = new OneLineRenderer();
        }

        /// <summary>
        /// A text wider than its label is drawn on one line from the label's left edge, cut at its
        /// right edge (Mono's renderer places it left of the label, and wraps it).
        /// </summary>
        private class OneLineRenderer : ToolStripProfessionalRenderer
        {
            protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
            {
                if (!e.Item.ContentRectangle.Contains(e.TextRectangle))
                {
                    e.TextRectangle = e.Item.ContentRectangle;
                    e.TextFormat = e.TextFormat & ~(TextFormatFlags.Right | TextFormatFlags.HorizontalCenter) | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
                }
                base.OnRenderItemText(e);
            }
        }

        /// <summary>
        /// SetLog
        /// </summary>
        /// <param name="text">string</param>
        /// <param name="color">Color</param>
        public void SetLog(string text, Color color)
        {
            this.LogMsg = text;
            this.logMsg.ForeColor = color;
        }

        public string OfficeUrl
        {
            get { return this.toolStripStatusLabel_OfficeURL.Text; }
            set
            {
                this.toolStripStatusLabel_OfficeURL.Text = value;
            }
        }

        /// <summary>
        /// The VIP state links to the office site.
        /// </summary>
        private void CloudLabelControl_Click(object sender, EventArgs e)
        {
            ixnotia.Util.Win32Helper.UrlShortcut(ixnotia.Http.UrlEx.AutoScheme(this.OfficeUrl, true), "官网");
        }

        /// <summary>
        /// onmouseenter: a hand cursor and the link's address as a tip
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WiseLink_OnMouseEnter(object sender, EventArgs e)
        {
            this.statusBars.Cursor = Cursors.Hand;
            this.toolTip1.Show(this.wiseLink.Text, this.statusBars, this.wiseLink.Bounds.Left, -this.statusBars.Height);
        }

        /// <summary>
        /// onmouseleave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WiseLink_onMouseleave(object sender, EventArgs e)
        {
            this.statusBars.Cursor = Cursors.Default;
            this.toolTip1.Hide(this.statusBars);
        }
    }
}
