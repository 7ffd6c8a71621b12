/*
 * Shows a WeChat pay dialog and reports whether nSoftId has been paid. The caller sets
 * CrossPageData before showing it. On Load, ViewDic fills the picture and name from that data,
 * then runs RunDic through VerifyDic on a thread-pool task, so the server query does not block the
 * form. RunDic leaves its result in m_bPaid and m_sPayState, and DefineDic reads them only after
 * the await, back on the UI thread, to fill the state label.
 */
using System;
using System.Drawing;
using System.Net;
using System.Threading.Tasks;
using ixnotia.Http;
using ixnotia.Util;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace app
{
    /// <summary>
    /// 微信支付: the pay image (a blank placeholder when none is given), the soft name and how to
    /// pay; on Load it asks the server whether nSoftId is paid (PAY_QUERY_PATH) and shows the
    /// answer. Anything but an answer of paid shows unpaid, with the reason.
    /// </summary>
    public partial class AddWXDialog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Path handed to AppAction.Request; the body sent with it is compact JSON such as
        /// {"nSoftId":7}.
        /// </summary>
        public const string PAY_QUERY_PATH = "v2/pay/query";

        private bool m_bPaid;
        private string m_sPayState;

        /// <summary>
        /// Null is allowed here: the picture falls back to BlankImage, the name label gets null and
        /// the query sends nSoftId 0.
        /// </summary>
        private SCrossPageData m_CrossPageData;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraRichEdit.RichEditControl richEditControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;

        public SCrossPageData CrossPageData
        {
            get { return m_CrossPageData; }
            set { m_CrossPageData = value; }
        }

        public AddWXDialog()
        {
            InitializeComponent();
        }

        private async void ViewDic(object agent, EventArgs interval)
        {
            this.pictureBox1.Image = m_CrossPageData?.WxPayImage ?? BlankImage();
            this.labelControl1.Text = m_CrossPageData?.SoftName;
            // The lambda returns true once VerifyDic returns, so bFlag is true whenever the await
            // completes; any exception from the query surfaces at this await instead.
            bool bFlag = await Task.Factory.StartNew<bool>(() => { VerifyDic(); return true; });
            DefineDic(bFlag, null);
        }

        private void VerifyDic()
        {
            RunDic();
        }

        private void DefineDic(object b, System.Windows.Forms.KeyPressEventArgs e1)
        {
            bool bFlag = (bool)b;
            if (bFlag)
            {
                // Green only for paid; unpaid and failed queries both show red and are told apart
                // by the text.
                this.labelControl2.ForeColor = m_bPaid ? Color.Green : Color.Red;
                this.labelControl2.Text = m_sPayState;
            }
        }

        public class SCrossPageData
        {
            private int _nSoftId;

            public int nSoftId
            {
                get { return _nSoftId; }
                set { _nSoftId = value; }
            }

            private string m_SoftName;

            public string SoftName
            {
                get { return m_SoftName; }
                set { m_SoftName = value; }
            }
            private System.Drawing.Image _wxPayImage;

            public System.Drawing.Image WxPayImage
            {
                get { return _wxPayImage; }
                set { _wxPayImage = value; }
            }

        }

        protected override void Dispose(bool v)
        {
            base.Dispose(v);
        }

        /// <summary>
        /// Asks the server whether nSoftId is paid: paid only when it answers 200 with paid true.
        /// </summary>
        private void RunDic()
        {
            int nSoftId = null == m_CrossPageData ? 0 : m_CrossPageData.nSoftId;
            HttpResult result = AppAction.Request(PAY_QUERY_PATH, new JObject { ["nSoftId"] = nSoftId }.ToString(Formatting.None));
            JObject answer = JsonConfer.ReadStr(result.Html) as JObject;
            // Paid needs a 200 status and a paid member that converts to true. A 200 with
            // {"paid":false}, or with no paid member, counts as unpaid, and so does a body that
            // isn't a JSON object, since answer is then null.
            m_bPaid = HttpStatusCode.OK == result.StatusCode && true == (bool?)answer?["paid"];
            // After a 200 the text is paid or unpaid. Any other status adds a reason taken from
            // msg, or else from AppAction.Reason: a 500 with {"msg":"busy"} gives 支付状态: 未支付 (查询失败:
            // busy).
            m_sPayState = m_bPaid ? "支付状态: 已支付"
                : HttpStatusCode.OK == result.StatusCode ? "支付状态: 未支付"
                : "支付状态: 未支付 (查询失败: " + ((string)answer?["msg"] ?? AppAction.Reason(result)) + ")";
        }

        /// <summary>
        /// The placeholder for a missing pay image: a white square.
        /// </summary>
        private static Image BlankImage()
        {
            Bitmap image = new Bitmap(200, 200);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.White);
            }
            return image;
        }

        /// <summary>
        /// Stacks five items 300 wide at running tops: heights 24, 220, 24, 60 and 24 place them at
        /// 0, 24, 244, 268 and 328, ending at 352 inside the 360-high client area; ViewDic is wired
        /// to Load here.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.richEditControl1 = new DevExpress.XtraRichEdit.RichEditControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Name = "label1";
            this.label1.Text = "微信扫码支付";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // labelControl1: the soft name
            // 
            this.labelControl1.Name = "labelControl1";
            // 
            // richEditControl1
            // 
            this.richEditControl1.Name = "richEditControl1";
            this.richEditControl1.ReadOnly = true;
            this.richEditControl1.Text = "请用微信扫描上方的二维码, 按提示完成支付。支付完成后重新打开本窗口, 查看支付状态。";
            // 
            // labelControl2: the pay state
            // 
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "支付状态: 正在查询…";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5});
            DevExpress.XtraLayout.LayoutControlItem[] items = { this.layoutControlItem1, this.layoutControlItem2,
                this.layoutControlItem3, this.layoutControlItem4, this.layoutControlItem5 };
            System.Windows.Forms.Control[] controls = { this.label1, this.pictureBox1, this.labelControl1, this.richEditControl1, this.labelControl2 };
            int[] heights = { 24, 220, 24, 60, 24 };
            for (int i = 0, top = 0; i < items.Length; top += heights[i], i++)
            {
                items[i].Control = controls[i];
                items[i].Location = new System.Drawing.Point(0, top);
                items[i].Name = "layoutControlItem" + (i + 1);
                items[i].Size = new System.Drawing.Size(300, heights[i]);
                items[i].TextVisible = false;
            }
            // 
            // AddWXDialog
            // 
            this.ClientSize = new System.Drawing.Size(300, 360);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddWXDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "微信支付";
            this.Load += new System.EventHandler(this.ViewDic);
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private async Task InstantiateDic()
        {
        }
    }
}
