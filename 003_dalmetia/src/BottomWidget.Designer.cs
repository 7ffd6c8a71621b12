using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using DevExpress.XtraEditors;
using Newtonsoft.Json.Linq;

namespace dalmetia
{
    partial class BottomWidget
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private string _info;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="iteminstall">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool iteminstall)
        {
            if (iteminstall && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(iteminstall);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.statusBars = new System.Windows.Forms.StatusStrip();
            this.versionInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.logMsg = new System.Windows.Forms.ToolStripStatusLabel();
            this.diskInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.wiseLink = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_vName = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_OfficeURL = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.statusBars.SuspendLayout();
            this.SuspendLayout();
            // 
            // StatusBars
            // 
            this.statusBars.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.statusBars.AutoSize = false;
            this.statusBars.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusBars.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.versionInfo,
            this.logMsg,
            this.diskInfo,
            this.toolStripStatusLabel4,
            this.toolStripStatusLabel5,
            this.wiseLink,
            this.toolStripStatusLabel_vName,
            this.toolStripStatusLabel_OfficeURL});
            this.statusBars.Location = new System.Drawing.Point(0, 0);
            this.statusBars.Name = "StatusBars";
            this.statusBars.Padding = new System.Windows.Forms.Padding(3, 0, 21, 0);
            this.statusBars.Size = new System.Drawing.Size(894, 32);
            this.statusBars.TabIndex = 0;
            this.statusBars.Text = "statusStrip1";
            // 
            // VersionInfo
            // 
            this.versionInfo.Name = "versionInfo";
            this.versionInfo.Size = new System.Drawing.Size(65, 25);
            this.versionInfo.Spring = true;
            this.versionInfo.Text = "版本";
            this.versionInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LogMsg
            // 
            this.logMsg.AutoSize = false;
            this.logMsg.Name = "logMsg";
            this.logMsg.Size = new System.Drawing.Size(64, 25);
            this.logMsg.Spring = true;
            this.logMsg.Text = "日志";
            this.logMsg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DiskInfo
            // 
            this.diskInfo.IsLink = true;
            this.diskInfo.Name = "diskInfo";
            this.diskInfo.Size = new System.Drawing.Size(74, 25);
            this.diskInfo.Spring = true;
            this.diskInfo.Text = "VIP状态";
            this.diskInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.diskInfo.Click += new System.EventHandler(this.CloudLabelControl_Click);
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(0, 25);
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Size = new System.Drawing.Size(0, 25);
            // 
            // wiseLink
            // 
            this.wiseLink.Size = new System.Drawing.Size(640, 25);
            this.wiseLink.Spring = true;
            this.wiseLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wiseLink.IsLink = true;
            this.wiseLink.Name = "wiseLink";
            this.wiseLink.Text = "http://homepage.example";
            this.wiseLink.MouseEnter += new System.EventHandler(this.WiseLink_OnMouseEnter);
            this.wiseLink.MouseLeave += new System.EventHandler(this.WiseLink_onMouseleave);
            // 
            // toolStripStatusLabel_vName
            // 
            this.toolStripStatusLabel_vName.Size = new System.Drawing.Size(32, 25);
            this.toolStripStatusLabel_vName.Text = "客服";
            this.toolStripStatusLabel_vName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolStripStatusLabel_OfficeURL
            // 
            this.toolStripStatusLabel_OfficeURL.IsLink = true;
            this.toolStripStatusLabel_OfficeURL.Name = "toolStripStatusLabel_OfficeURL";
            this.toolStripStatusLabel_OfficeURL.Size = new System.Drawing.Size(80, 25);
            this.toolStripStatusLabel_OfficeURL.Text = "www.vendor.example";
            this.toolStripStatusLabel_OfficeURL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolTip1
            // 
            this.toolTip1.ToolTipTitle = "手机登陆";
            // 
            // BottomStatusPanel
            // 
            this.Controls.Add(this.statusBars);
            this.Name = "BottomStatusPanel";
            this.Size = new System.Drawing.Size(894, 32);
            this.statusBars.ResumeLayout(false);
            this.statusBars.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.StatusStrip statusBars;
        private System.Windows.Forms.ToolStripStatusLabel versionInfo;
        private System.Windows.Forms.ToolStripStatusLabel logMsg;
        private System.Windows.Forms.ToolStripStatusLabel diskInfo;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
        private System.Windows.Forms.ToolStripStatusLabel wiseLink;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_vName;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_OfficeURL;
        private System.Windows.Forms.ToolTip toolTip1;

    }
}
