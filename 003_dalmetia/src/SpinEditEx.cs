/*
 * A DevExpress SpinEdit wrapped in a user control that draws a 2-pixel underline beneath the
 * editor. The constructor sets the line and hover colours and then sizes the control to the
 * editor's height plus 2, and each change to NullValuePrompt resizes it again. Painting draws the
 * underline in LineColor, pointer entry draws a hover line straight on the screen, and pointer
 * exit or leaving repaints it away. The spinEdit_ handlers re-raise the editor's events as this
 * control's Leave, Validating and BtnClick, with this control as sender.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// 自定义数字编辑控件
    /// </summary>
    [DefaultEvent("BtnClick")]
    public partial class SpinEditEx : XtraUserControl
    {
        /// <summary>
        /// Used only by the pointer-entry line; it is set once in the constructor and has no public
        /// setter.
        /// </summary>
        private Color m_HoverColor;
        private IContainer components;
        private SpinEdit spinEdit;

        internal static SpinEditEx SetupInstance;

        /// <summary>
        /// 静态构造，第一次加载类的时候执行
        /// </summary>
        static SpinEditEx()
        {
            Strategies.SchemaStrategy.CheckObserver();
            CollectInstance();
            AwakeInstance();
            PatchInstance();
        }

        public SpinEditEx()
        {
            InitializeComponent();
            // LineColor is an auto-property that does not repaint, so a later change shows only at
            // the next paint.
            this.LineColor = Color.Green;
            this.m_HoverColor = Color.FromArgb(255, 145, 88, 122);
            this.SetIdeaHeight();
        }

        /// <summary>线条颜色</summary>
        [Category("自定义"), Description("线条颜色")]
        public Color LineColor
        {
            get;
            set;
        }

        /// <summary>空文本时的提示信息</summary>
        [Category("自定义"), Description("空文本时的提示信息")]
        public string NullValuePrompt
        {
            get { return spinEdit.Properties.NullValuePrompt; }
            // Each new prompt also re-runs SetIdeaHeight, which reapplies the empty-value prompt
            // setting and resets the height.
            set { spinEdit.Properties.NullValuePrompt = value; SetIdeaHeight(); }
        }

        /// <summary>是否启用鼠标效果</summary>
        [Category("自定义"), Description("是否启用鼠标效果")]
        public bool EnabledMouseEffect { get; set; } = true;

        /// <summary>读写Text值</summary>
        [Category("自定义"), Description("读写Text值")]
        public new string Text
        {
            // Text, EditValue and ForeColor hide the base members with new. Code that holds this
            // control as a Control or XtraUserControl therefore reads and writes the user
            // control's own values, not the editor's.
            get { return spinEdit.Text; }
            set { spinEdit.Text = value; }
        }

        /// <summary>读写EditValue值</summary>
        [Category("自定义"), Description("读写EditValue值")]
        public new object EditValue
        {
            get { return spinEdit.EditValue; }
            set { spinEdit.EditValue = value; }
        }

        /// <summary>字体颜色</summary>
        [Category("自定义"), Description("字体颜色")]
        public new Color ForeColor
        {
            get { return spinEdit.ForeColor; }
            set { spinEdit.ForeColor = value; }
        }

        /// <summary>绑定到的数字编辑控件</summary>
        public SpinEdit SpinEditControl { get { return spinEdit; } }

        /// <summary>OnPaint事件，在这里绘制线框</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // A 2-pixel underline below the editor docked at the top, as LineEditEx draws it.
            using (Pen pen = new Pen(LineColor, 2))
            {
                e.Graphics.DrawLine(pen, 0, this.Height - 1, this.Width, this.Height - 1);
            }
        }

        /// <summary>按钮点击事件</summary>
        [Category("自定义"), Description("按钮点击事件")]
        public event EventHandler BtnClick;

        /// <summary>当控件不再是窗体的活动控件时发生</summary>
        [Category("自定义"), Description("当控件不再是窗体的活动控件时发生")]
        public new event EventHandler Leave;

        /// <summary>当控件验证时发生</summary>
        [Category("自定义"), Description("当控件验证时发生")]
        public new event EventHandler Validating;

        private void spinEdit_MouseLeave(object sender, EventArgs e)
        {
            // With mouse effects off, neither this handler nor the entry handler draws, so only
            // the LineColor underline is shown.
            if (!EnabledMouseEffect)
                return;
            // The repaint puts the LineColor underline back over the hover line.
            this.Invalidate();
        }

        private void spinEdit_MouseEnter(object sender, EventArgs e)
        {
            if (!EnabledMouseEffect)
                return;
            // Drawn straight on the screen, so it lasts until the next repaint.
            using (Graphics g = this.CreateGraphics())
            using (Pen pen = new Pen(m_HoverColor, 2))
            {
                g.DrawLine(pen, 0, this.Height - 1, this.Width, this.Height - 1);
            }
        }

        /* 当控件不再是窗体的活动控件时发生
         * 外部的base.Leave事件也将触发；需要订阅委托事件
         */
        private void spinEdit_Leave(object sender, EventArgs e)
        {
            // Repainting on leave clears any hover line still on screen before the subscribers
            // run.
            this.Invalidate();
            this.Leave?.Invoke(this, e);
        }

        /* 	当控件验证时发生 */
        private void spinEdit_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The editor's own CancelEventArgs is passed on, so a subscriber that sets Cancel sets
            // it on the event the editor is handling.
            this.Validating?.Invoke(this, e);
        }

        /// <summary>
        /// 绑定到编辑控件的内容改变时事件
        /// </summary>
        private void spinEdit_EditValueChanging(object sender, EventArgs e)
        {
            // Every call reaches the BtnClick subscribers. Because of DefaultEvent, BtnClick is
            // also the designer's default event for this control.
            this.BtnClick?.Invoke(this, e);
        }

        /// <summary>调整编辑框高度</summary>
        public void SetIdeaHeight()
        {
            ResolveTextBehavior();
            // The underline takes the 2 pixels under the editor, as in LineEditEx.
            this.Height = this.spinEdit.Height + 2;
        }

        /// <summary>判断并处理多行文本与空文本时的行为不一致</summary>
        private bool ResolveTextBehavior()
        {
            // An empty text shows the prompt as a null value does; true when there is a prompt.
            spinEdit.Properties.NullValuePromptShowForEmptyValue = true;
            // Returns false when the prompt is null and true for any non-empty prompt, such as
            // "Enter a number".
            return !string.IsNullOrEmpty(spinEdit.Properties.NullValuePrompt);
        }

        /// <summary>打印一些信息</summary>
        [Conditional("TRACE"), Conditional("DEBUG")]
        public void PrintControlInfo()
        {
            // Because of Conditional, calls to this method are compiled only where DEBUG or TRACE
            // is defined. When a call is kept, it blocks on a modal message box and then writes
            // the same text to the debug output.
            var ctrlName = $"Name: {this.Name}";
            var detail = $"OuterHeight: {this.Height}\r\nInnerHeight: {this.spinEdit.Height}";
            // Padding.Horizontal and Padding.Vertical are sums: for example, left 3 and right 5
            // show as 8.
            var padding = $"XPadding: {this.Padding.Horizontal}\r\ntPadding: {this.Padding.Vertical}";

            var ts_padding = $"SpinPadding: {this.spinEdit.Properties.Padding}";

            var infoDialvar = $"{ctrlName}\r\n{detail}\r\n{padding}\r\n{ts_padding}";
            var icon = MessageBoxIcon.Information;
            var defalutButton = MessageBoxDefaultButton.Button1;
            var result = MessageBox.Show(infoDialvar, "控件高度大小", MessageBoxButtons.OK, icon, defalutButton);
            Debug.WriteLine(infoDialvar);
        }

        /// <summary>
        /// 释放由应用程序使用的所有资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, when disposing is true.
            // base.Dispose runs in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>写日志</summary>
        private void WriteLog()
        {
        }

        internal static void CollectInstance()
        {
        }

        internal static object InvokeInstance(int value)
        {
            return null;
        }

        internal static bool SortInstance()
        {
            return true;
        }

        internal static SpinEditEx ConnectInstance()
        {
            return null;
        }

        internal static object CompareInstance()
        {
            return null;
        }

        internal static object ViewInstance()
        {
            return null;
        }

        internal static void PrintInstance(object first, object second, object third)
        {
        }

        internal static object RestartInstance(object value)
        {
            return null;
        }

        internal static void AwakeInstance()
        {
        }

        internal static void PatchInstance()
        {
        }
    }
}
