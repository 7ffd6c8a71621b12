using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace dalmetia
{
    partial class SpinEditEx
    {
        private void InitializeComponent()
        {
            this.components = new Container();
            this.spinEdit = new SpinEdit();
            ((ISupportInitialize)(this.spinEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // spinEdit
            // 
            this.spinEdit.Dock = DockStyle.Top;
            this.spinEdit.Location = new Point(0, 0);
            this.spinEdit.Name = "spinEdit";
            this.spinEdit.Size = new Size(150, 20);
            this.spinEdit.TabIndex = 0;
            this.spinEdit.MouseEnter += new EventHandler(this.spinEdit_MouseEnter);
            this.spinEdit.MouseLeave += new EventHandler(this.spinEdit_MouseLeave);
            this.spinEdit.Leave += new EventHandler(this.spinEdit_Leave);
            this.spinEdit.Validating += new CancelEventHandler(this.spinEdit_Validating);
            this.spinEdit.EditValueChanged += new EventHandler(this.spinEdit_EditValueChanging);
            // 
            // SpinEditEx
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.spinEdit);
            this.Name = "SpinEditEx";
            this.Size = new Size(150, 22);
            ((ISupportInitialize)(this.spinEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
