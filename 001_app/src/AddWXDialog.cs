using System;
using System.Threading.Tasks;

namespace app
{
    public partial class AddWXDialog : DevExpress.XtraEditors.XtraForm
    {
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
        }

        /// <summary>
        /// Runs VerifyDic on a pool thread, then resumes on the captured context (the UI thread for
        /// a form event) to call DefineDic. If VerifyDic throws, await rethrows and DefineDic is
        /// skipped.
        /// </summary>
        private async void ViewDic(object agent, EventArgs interval)
        {
            // The lambda always returns true, so bFlag is never false here.
            bool bFlag = await Task.Factory.StartNew<bool>(() => { VerifyDic(); return true; });
            DefineDic(bFlag, null);
        }

        private void VerifyDic()
        {
            RunDic();
        }

        private void DefineDic(object b, System.Windows.Forms.KeyPressEventArgs e1)
        {
            // b must be a boxed bool: any other type throws InvalidCastException, and null throws
            // NullReferenceException.
            bool bFlag = (bool)b;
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
                // Replacing the image does not dispose the previous one.
                set { _wxPayImage = value; }
            }

        }

        protected override void Dispose(bool v)
        {
            base.Dispose(v);
        }

        private void RunDic()
        {
        }

        private async Task InstantiateDic()
        {
        }
    }
}
