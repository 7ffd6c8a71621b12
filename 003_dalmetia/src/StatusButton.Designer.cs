using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace dalmetia
{
    partial class StatusButton
    {
        private void InitializeComponent()
        {
            this.components = new Container();
            this.pictureEdit1 = new PictureEdit();
            this.hyperlinkLabelControl1 = new HyperlinkLabelControl();
            ((ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Dock = DockStyle.Left;
            this.pictureEdit1.Location = new Point(0, 0);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Size = new Size(31, 31);
            this.pictureEdit1.TabIndex = 0;
            // 
            // hyperlinkLabelControl1
            // 
            this.hyperlinkLabelControl1.Dock = DockStyle.Fill;
            this.hyperlinkLabelControl1.Location = new Point(31, 0);
            this.hyperlinkLabelControl1.Name = "hyperlinkLabelControl1";
            this.hyperlinkLabelControl1.Size = new Size(69, 31);
            this.hyperlinkLabelControl1.TabIndex = 1;
            this.hyperlinkLabelControl1.Text = "按钮文本";
            this.hyperlinkLabelControl1.Click += new EventHandler(this.hyperlinkLabelControl1_Click);
            // 
            // StatusButton
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.hyperlinkLabelControl1);
            this.Controls.Add(this.pictureEdit1);
            this.Name = "StatusButton";
            this.Size = new Size(100, 31);
            ((ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
