using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// Wraps a DateEdit docked at the top and draws an underline two pixels above the bottom edge.
    /// When EnabledMouseEffect is set, hovering or focusing redraws the underline in CurPenColor.
    /// </summary>
    [DefaultEvent("BtnClick")]
    public class DateEditEx : DevExpress.XtraEditors.XtraUserControl
    {
        private Color m_M1Color;
        private Color m_M2Color;
        private Color m_M3Color;
        private bool m_UseMouserEffect;
        private System.EventHandler m_BtnClick;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.DateEdit dtEditText;

        [Category("自定义"), Description("线条颜色")]
        public Color LineColor
        {
            set { m_M1Color = value; }
            get { return m_M1Color; }
        }

        public Color CurPenColor
        {
            set { m_M2Color = value; }
            get { return m_M2Color; }
        }

        [Category("自定义"), Description("空文本时的提示信息")]
        public string NullValuePrompt
        {
            set 
            {
                this.dtEditText.Properties.NullValuePrompt = value;
                // This sets the fore colour of the whole editor appearance, so entered text also
                // takes m_M3Color.
                this.dtEditText.Properties.Appearance.ForeColor = m_M3Color;
            }
            get { return this.dtEditText.Properties.NullValuePrompt; }
        }

        [Category("自定义"), Description("是否启用鼠标效果")]
        public bool EnabledMouseEffect
        {
            set { m_UseMouserEffect = value; }
            get { return m_UseMouserEffect; }
        }

        /// <summary>
        /// This hides Control.Text. A call through a Control reference reads the user control's own
        /// text, not the editor's.
        /// </summary>
        public string Text
        {
            set { this.dtEditText.Text = value; }
            get { return this.dtEditText.Text; }
        }

        [Category("自定义"), Description("读写EditValue值")]
        public object EditValue
        {
            set { this.dtEditText.EditValue = value; }
            get { return this.dtEditText.EditValue; }
        }

        public DevExpress.XtraEditors.DateEdit DateEditControl
        {
            get { return this.dtEditText; }
        }

        public DateTime DateTime
        {
            set { this.dtEditText.DateTime = value; }
            get { return this.dtEditText.DateTime; }
        }

        [Category("自定义"), Description("按钮点击事件")]
        public event System.EventHandler BtnClick
        {
            add { m_BtnClick += value; }
            remove { m_BtnClick -= value; }
        }

        public string GetDateStringEx()
        {
            // Month and day have no leading zeros, so month 3, day 5 gives "3月5日".
            return DateTime.ToString("yyyy年M月d日");
        }

        public DateEditEx()
        {
            InitializeComponent();
            m_M2Color = Color.FromArgb(255, 145, 88, 122);
            m_M3Color = Color.Gray;
            this.SizeChanged += new System.EventHandler(this.RefreshLine);
            this.dtEditText.MouseEnter += new System.EventHandler(this.DateEditMouseEnter);
            this.dtEditText.MouseLeave += new System.EventHandler(this.DateEditMouseLeave);
            this.dtEditText.Enter += new System.EventHandler(this.DateEditEnter);
            this.dtEditText.Leave += new System.EventHandler(this.DateEditLeave);
            this.dtEditText.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.DateEditButtonClick);
            this.dtEditText.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.DateEditClosed);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (Pen p = new Pen(m_M1Color))
            {
                e.Graphics.DrawLine(p, new Point(0, this.Height - 2), new Point(this.Width, this.Height - 2));
            }
        }

        private void DateEditButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The underline is repainted before BtnClick is raised. Subscribers get this control
            // as sender and the editor's ButtonPressedEventArgs.
            RefreshLine(sender, e);
            if (m_BtnClick != null)
                m_BtnClick(this, e);
        }

        private void RefreshLine(object sender, EventArgs e)
        {
            if (this != null)
                this.Invalidate();
        }

        private void DateEditClosed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            // Closing the dropdown counts as leaving, which clears the hover underline.
            DateEditLeave(sender, e);
        }

        private void DateEditMouseEnter(object sender, EventArgs e)
        {
            if (!m_UseMouserEffect)
                return;

            // A line drawn through CreateGraphics is not kept. Any repaint through OnPaint puts
            // the LineColor underline back, which is how leave and mouse-leave erase it.
            using (Graphics g = this.CreateGraphics())
            using (Pen p = new Pen(m_M2Color))
            {
                g.DrawLine(p, new Point(0, this.Height - 2), new Point(this.Width, this.Height - 2));
            }
        }

        private void DateEditMouseLeave(object sender, EventArgs e)
        {
            if (m_UseMouserEffect)
                this.Invalidate();
        }

        /// <summary>
        /// Focus gets the same highlight as hovering, still gated by EnabledMouseEffect.
        /// </summary>
        private void DateEditEnter(object sender, EventArgs e)
        {
            DateEditMouseEnter(sender, e);
        }

        private void DateEditLeave(object sender, EventArgs e)
        {
            // This invalidates even when the mouse effect is off, unlike mouse leave.
            this.Invalidate();
        }

        public void SetIdeaHeight()
        {
            // The height is the editor's height plus 3, so the underline at Height - 2 falls below
            // the docked editor. For example, an editor of 20 gives 23, with the line at y = 21.
            this.Height = this.dtEditText.Height + 3;
        }

        private bool EditEnabled
        {
            get { return this.dtEditText.Enabled; }
        }

        /// <summary>
        /// Calls to this are compiled out unless DEBUG or TRACE is defined where the call is made.
        /// </summary>
        [Conditional("DEBUG"), Conditional("TRACE")]
        public void PrintControlInfo()
        {
            System.Console.WriteLine(this.Location);
            System.Console.WriteLine(this.Left + "," + this.Top);
            System.Console.WriteLine(this.Width + "," + this.Height);
            System.Console.WriteLine(this.dtEditText.ToolTip);
            System.Console.WriteLine(this.dtEditText.Width + "," + this.dtEditText.Height);
            //编辑框左上角
            int dtLeft = -1, dtTop = -1, dtWidth = -1, dtHeight = -1;
            // Adds the control's and the editor's offsets to give the editor's position in the
            // parent's coordinates.
            dtLeft = this.Left + this.dtEditText.Left;
            dtTop = this.Top + this.dtEditText.Top;
            dtWidth = this.dtEditText.Width;
            dtHeight = this.dtEditText.Height;
            System.Console.WriteLine(dtLeft + "," + dtTop);
            System.Console.WriteLine(dtWidth + "," + dtHeight);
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
            this.components = new System.ComponentModel.Container();
            this.dtEditText = new DevExpress.XtraEditors.DateEdit();
            this.SuspendLayout();
            // 
            // dtEditText
            // 
            this.dtEditText.Dock = System.Windows.Forms.DockStyle.Top;
            this.dtEditText.Name = "dtEditText";
            this.dtEditText.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // 
            // DateEditEx
            // 
            this.Controls.Add(this.dtEditText);
            this.Name = "DateEditEx";
            this.Size = new System.Drawing.Size(150, 24);
            this.ResumeLayout(false);
        }
    }
}
