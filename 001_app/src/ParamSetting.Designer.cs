namespace app
{
    partial class ParamSetting
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法: the interval spin with its labels, OK and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.spEditlong = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton9 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton10 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.spEditlong.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(20, 23);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "间隔时长";
            // 
            // spEditlong
            // 
            this.spEditlong.EditValue = 2;
            this.spEditlong.Location = new System.Drawing.Point(90, 20);
            this.spEditlong.Name = "spEditlong";
            this.spEditlong.Size = new System.Drawing.Size(100, 20);
            this.spEditlong.TabIndex = 1;
            this.spEditlong.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit2_KeyPress);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(200, 23);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(20, 14);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "秒";
            // 
            // simpleButton9
            // 
            this.simpleButton9.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButton9.Location = new System.Drawing.Point(60, 60);
            this.simpleButton9.Name = "simpleButton9";
            this.simpleButton9.Size = new System.Drawing.Size(75, 24);
            this.simpleButton9.TabIndex = 3;
            this.simpleButton9.Text = "确定";
            this.simpleButton9.Click += new System.EventHandler(this.simpleButton9_Click);
            // 
            // simpleButton10
            // 
            this.simpleButton10.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton10.Location = new System.Drawing.Point(145, 60);
            this.simpleButton10.Name = "simpleButton10";
            this.simpleButton10.Size = new System.Drawing.Size(75, 24);
            this.simpleButton10.TabIndex = 4;
            this.simpleButton10.Text = "取消";
            this.simpleButton10.Click += new System.EventHandler(this.simpleButton10_Click);
            // 
            // ParamSetting
            // 
            this.AcceptButton = this.simpleButton9;
            this.CancelButton = this.simpleButton10;
            this.ClientSize = new System.Drawing.Size(260, 100);
            this.Controls.Add(this.simpleButton10);
            this.Controls.Add(this.simpleButton9);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.spEditlong);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ParamSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "导出设置";
            ((System.ComponentModel.ISupportInitialize)(this.spEditlong.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
