/*
 * Hosts a scroll table layout panel that fills the whole control and offers simple calls that add
 * rows to it: captioned content, category headings with an indented label and a sunken separator
 * line, full-width controls and plain separators. Callers build the layout by calling these one
 * after another, and ClearControls hands removal to the panel's DeleteSpan.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using ixnotia;
using DevExpress.XtraLayout.Utils;


namespace dalmetia
{
    public class BrivonorTableLayoutControl : DevExpress.XtraEditors.XtraUserControl
    {
        public ScrollTableLayoutPanel xTableLayoutPanel
        {
            get { return m_TableLayoutPanel; }
        }


        public bool IsDebug
        {
            get { return m_IsDebug; }
            set { this.m_IsDebug = value; }
        }

        private System.ComponentModel.IContainer components;        
        private ScrollTableLayoutPanel m_TableLayoutPanel;
        private bool m_IsDebug;

        public BrivonorTableLayoutControl()
        {
            InitializeComponent();
        }

        private void BrivonorTableLayoutControl_Load(object sender, EventArgs e)
        {
        }

        public void AddContent(string caption, Control control)
        {
            xTableLayoutPanel.SetCategory(caption, control);
        }

        /// <summary>
        /// The separator is a 2-pixel-high label with a Fixed3D border and no text. It is docked to
        /// fill its cell, so it stretches across the span as a sunken line.
        /// </summary>
        public void AddHLine()
        {
            xTableLayoutPanel.AddHSpan(new Label { AutoSize = false, Height = 2, BorderStyle = BorderStyle.Fixed3D, Dock = DockStyle.Fill });
        }

        public void AddSpanControl(Control control)
        {
            xTableLayoutPanel.AddHSpan(control);
        }

        public void AddCategory(string caption, int level = 0)
        {
            // The caption goes in first and the separator second, so the line appears under the
            // caption. Each level indents the caption 16 pixels more.
            xTableLayoutPanel.SetCategory(caption);
            // Column 0 of the last row is taken as the caption SetCategory just added. For level 2
            // the left margin becomes 3 + 2 * 16 = 35 pixels.
            Control label = xTableLayoutPanel.GetControlFromPosition(0, xTableLayoutPanel.RowCount - 1);
            label.Margin = new System.Windows.Forms.Padding(3 + level * 16, 3, 3, 3);

            xTableLayoutPanel.AddHSpan(new Label { AutoSize = false, Height = 2, BorderStyle = BorderStyle.Fixed3D, Dock = DockStyle.Fill });            
        }

        public void ClearControls()
        {
            xTableLayoutPanel.DeleteSpan();
        }

        private bool IsInitialized
        {
            get { return true; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_TableLayoutPanel = new ScrollTableLayoutPanel();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanel
            // 
            this.m_TableLayoutPanel.Dock = DockStyle.Fill;
            this.m_TableLayoutPanel.Location = new Point(0, 0);
            this.m_TableLayoutPanel.Name = "m_TableLayoutPanel";
            this.m_TableLayoutPanel.TabIndex = 0;
            // 
            // BrivonorTableLayoutControl
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.m_TableLayoutPanel);
            this.Name = "BrivonorTableLayoutControl";
            this.Load += new EventHandler(this.BrivonorTableLayoutControl_Load);
            this.ResumeLayout(false);
        }
    }
}
