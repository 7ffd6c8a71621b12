/*
 * Modal settings dialog holding one number in a spin editor, which the caller reads through
 * SleepLong. The OK button, or Enter in the key handler, closes it with OK, and the cancel button
 * closes it with Cancel.
 */
using DataCollect.CCL;

using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;



namespace app
{
    /// <summary>
    /// 右键菜单设置导出界面
    /// </summary>
    public partial class ParamSetting : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SpinEdit spEditlong;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton9;
        private DevExpress.XtraEditors.SimpleButton simpleButton10;
        private DevExpress.XtraEditors.LabelControl labelControl2;

        public ParamSetting()
        {
            InitializeComponent();
        }


        /// <summary>
        /// A conversion error such as non-numeric text falls back to 2, but a null value converts
        /// to 0. A fractional value rounds to the nearest integer with ties to even, so 2.5 gives
        /// 2.
        /// </summary>
        public int SleepLong
        {
            get
            {
                try
                {
                    return Convert.ToInt32(spEditlong.EditValue);
                }
                catch (Exception)
                {
                }
                return 2;
            }
            set
            {
                spEditlong.EditValue = value;
            }
        }
        private void simpleButton9_Click(object sender, EventArgs e)
        {
            SearchDic();
        }

        private void simpleButton10_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void textEdit2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyChar 13 is the Enter key, which confirms the dialog just as the OK button does.
            if (e.KeyChar == 13)
            {
                SearchDic();
            }
        }

        private void SearchDic()
        {
            // Setting DialogResult on a form shown with ShowDialog closes it and returns this
            // value.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
