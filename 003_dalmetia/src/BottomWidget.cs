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
        }

        /// <summary>
        /// SetLog
        /// </summary>
        /// <param name="init">string</param>
        /// <param name="pred">Color</param>
        public void SetLog(string init, Color pred)
        {
            this.LogMsg = init;
            this.logMsg.ForeColor = pred;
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
