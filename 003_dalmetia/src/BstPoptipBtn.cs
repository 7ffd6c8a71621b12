/*
 * A DevExpress user control that hosts a label inside a flyout panel, so a caller can place it in
 * a tip popup and set the tip text through Text. InitializeComponent builds the nesting control,
 * flyoutPanel, flyoutPanelControl and labelControl, each filling its parent at 150 by 40. Text and
 * OwnerControl pass straight through to the inner label and panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using DevExpress.Skins;

namespace dalmetia
{
    /// <summary>
    /// Control类扩展提示类
    /// </summary>
    public class BstPoptipBtn : XtraUserControl
    {
        /// <summary>
        /// Designer container; it is disposed together with the panel in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.Utils.FlyoutPanel flyoutPanel;
        private DevExpress.Utils.FlyoutPanelControl flyoutPanelControl;
        private DevExpress.XtraEditors.LabelControl labelControl;

        /// <summary>
        /// 初始化
        /// </summary>
        public BstPoptipBtn()
        {
            InitializeComponent();
            
        }

        #region 属性存取

        /// <summary>
        /// 获取或设置提示文本信息
        /// 属性存取
        /// </summary>
        public override string Text
        {
            // Forwards to the label, so setting Text changes the shown tip text directly.
            get { return labelControl.Text; }
            set { labelControl.Text = value; }
        }

        /// <summary>
        /// FlyoutPanelObj提高属性:对象为内部私有不能对外引用接口
        /// </summary>
        public FlyoutPanel FlyoutPanelObj
        {
            get { return flyoutPanel; }
        }

        /// <summary>
        /// 设置对象，由于对象为内部自动创建无法操作接口
        /// 此处特提供属性存取设置接口
        /// 属性存取
        /// </summary>
        public Control OwnerControl
        {
            get { return flyoutPanel.OwnerControl; }
            set { flyoutPanel.OwnerControl = value; }
        }
        #endregion

        #region 自增函数**

        #region 重载函数

        /// <summary>
        ///释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            //尝试
            try
            {
                if ((disposing) && (flyoutPanel != null))
                {
                    // The container and the panel are disposed only when disposing is true and the
                    // panel exists.
                    components.Dispose();

                    //释放
                    flyoutPanel.Dispose();
                }
            }
            catch (Exception ex)
            {
                ;
            }
            finally
            {
                // Runs in finally, so base cleanup still happens when disposing the panel throws,
                // because the catch swallows the exception.
                base.Dispose(disposing);
            }
        }

        #endregion
        #endregion

        #region 界面布局

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flyoutPanel = new DevExpress.Utils.FlyoutPanel();
            this.flyoutPanelControl = new DevExpress.Utils.FlyoutPanelControl();
            this.labelControl = new DevExpress.XtraEditors.LabelControl();
            this.flyoutPanel.SuspendLayout();
            this.flyoutPanelControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // flyoutPanel
            // 
            this.flyoutPanel.Controls.Add(this.flyoutPanelControl);
            this.flyoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flyoutPanel.Location = new System.Drawing.Point(0, 0);
            this.flyoutPanel.Name = "flyoutPanel";
            this.flyoutPanel.Size = new System.Drawing.Size(150, 40);
            this.flyoutPanel.TabIndex = 0;
            // 
            // flyoutPanelControl
            // 
            this.flyoutPanelControl.Controls.Add(this.labelControl);
            this.flyoutPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flyoutPanelControl.FlyoutPanel = this.flyoutPanel;
            this.flyoutPanelControl.Location = new System.Drawing.Point(0, 0);
            this.flyoutPanelControl.Name = "flyoutPanelControl";
            this.flyoutPanelControl.Size = new System.Drawing.Size(150, 40);
            this.flyoutPanelControl.TabIndex = 0;
            // 
            // labelControl
            // 
            this.labelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl.Location = new System.Drawing.Point(0, 0);
            this.labelControl.Name = "labelControl";
            this.labelControl.Size = new System.Drawing.Size(150, 40);
            this.labelControl.TabIndex = 0;
            // 
            // BstPoptipBtn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flyoutPanel);
            this.Name = "BstPoptipBtn";
            this.Size = new System.Drawing.Size(150, 40);
            this.flyoutPanelControl.ResumeLayout(false);
            this.flyoutPanelControl.PerformLayout();
            this.flyoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
