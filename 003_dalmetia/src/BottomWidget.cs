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
            // This goes through VipEndTime, so it sets the text and colour of the diskInfo label,
            // not logMsg.
            this.VipEndTime = init;
            this.diskInfo.ForeColor = pred;
        }

        public string OfficeUrl
        {
            get { return this.toolStripStatusLabel_OfficeURL.Text; }
            set
            {
                this.toolStripStatusLabel_OfficeURL.Text = value;
            }
        }

        private void CloudLabelControl_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// onmouseenter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WiseLink_OnMouseEnter(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// onmouseleave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WiseLink_onMouseleave(object sender, EventArgs e)
        {
            
        }
    }
}
