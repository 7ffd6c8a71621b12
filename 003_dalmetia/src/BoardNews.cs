/*
 * Builds the board's child controls and its two timers, and hooks their events to handlers in the
 * other BoardNews files. Both timers belong to components, so Dispose releases them.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using Newtonsoft.Json.Linq;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace dalmetia
{
    partial class BoardNews
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.SimpleButton repShrink;
        private DevExpress.XtraEditors.LabelControl hyperLinkLabelControl1;
        /// <summary>
        /// Ticks every 200 ms; its handler adds 200 to a count, so with the default 3000 ms
        /// SwitchInterval the message changes on every 15th tick.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer TimerStartRun;
        private DevExpress.XtraEditors.LabelControl NoDataLabel;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.repShrink = new DevExpress.XtraEditors.SimpleButton();
            this.hyperLinkLabelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.TimerStartRun = new System.Windows.Forms.Timer(this.components);
            this.NoDataLabel = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // repShrink
            // 
            this.repShrink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.repShrink.Location = new System.Drawing.Point(828, 12);
            this.repShrink.Name = "repShrink";
            this.repShrink.Size = new System.Drawing.Size(56, 23);
            this.repShrink.TabIndex = 1;
            this.repShrink.Text = "收起";
            this.repShrink.Click += new System.EventHandler(this.repShrink_Click);
            // 
            // hyperLinkLabelControl1
            // 
            this.hyperLinkLabelControl1.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.hyperLinkLabelControl1.Appearance.Options.UseForeColor = true;
            this.hyperLinkLabelControl1.Location = new System.Drawing.Point(14, 12);
            this.hyperLinkLabelControl1.Name = "hyperLinkLabelControl1";
            this.hyperLinkLabelControl1.Size = new System.Drawing.Size(84, 14);
            this.hyperLinkLabelControl1.TabIndex = 0;
            this.hyperLinkLabelControl1.Text = "员工安全须知";            
            this.hyperLinkLabelControl1.Click += new System.EventHandler(this.HyperLinkLabelControl1_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.TimerPrintNews_Tick);
            // 
            // TimerStartRun
            // 
            this.TimerStartRun.Interval = 1000;
            this.TimerStartRun.Tick += new System.EventHandler(this.TimerStartRun_Tick);
            // 
            // NoDataLabel
            // 
            this.NoDataLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));            
            this.NoDataLabel.Location = new System.Drawing.Point(103, 12);
            this.NoDataLabel.Name = "NoDataLabel";
            this.NoDataLabel.Size = new System.Drawing.Size(720, 14);
            this.NoDataLabel.TabIndex = 2;
            this.NoDataLabel.Text = "暂无数据";

            // 
            // BoardNews
            // 
            this.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));            
            this.Controls.Add(this.NoDataLabel);
            this.Controls.Add(this.repShrink);
            this.Controls.Add(this.hyperLinkLabelControl1);            
            this.Name = "BoardNews";
            this.Size = new System.Drawing.Size(894, 45);
            this.BackColor = this.BackColor2;
            this.ForeColor = Color.Black;
            this.ResumeLayout(false);

        }

        #endregion
    }
}
