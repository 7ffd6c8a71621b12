/*
 * Wraps a borderless DevExpress TextEdit in a user control that paints a 2-pixel gradient line
 * under it. It passes the editor's text, value, prompt and read-only state through to callers. The
 * editor's events are routed into this control's own BtnClick, Leave and Validating events, so
 * subscribers get this control as sender rather than the inner editor. Calling BeUsedAsDecimal
 * turns on a numeric mode that the key filters and the leave check share: keys are limited to
 * digits, backspace and one point, arrows and Enter move focus, and a value that fails to parse on
 * leave is tinted and selected. On Enter and Validating the control resizes to the editor's height
 * plus two and repaints, which keeps room for the line.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Design;

namespace dalmetia
{
    [DefaultEvent("BtnClick")]
    public class LineEditEx : XtraUserControl
    {
        /// <summary>
        /// Middle colour of the underline gradient. The setter only stores it, so a change shows on
        /// the next repaint, for example when the editor gains focus or validates.
        /// </summary>
        private Color m_linecolor = Color.Green;
        /// <summary>
        /// Read by the key filter, the arrow handling and the leave check, and set only by
        /// BeUsedAsDecimal.
        /// </summary>
        private Boolean m_allowDecimal = false;        //是否允许小数点
        private Color m_ForeColor = Color.Black;
        /// <summary>
        /// Backing delegates for the custom events. Each stays null until a handler is added, so
        /// every raise checks for null first.
        /// </summary>
        private EventHandler m_btnClick = null;
        private EventHandler m_customLeave = null;
        private EventHandler m_customValidating = null;
        private System.ComponentModel.IContainer components = null;
        private TextEdit textEdit;

        public LineEditEx() : base()
        {
            InitializeComponent();
        }

        #region 自定义属性

        [Description("线条颜色"), Category("自定义")]
        public Color LineColor
        {
            get
            {
                return m_linecolor;
            }
            set
            {
                m_linecolor = value;
            }
        }

        [Description("空文本时的提示信息"), Category("自定义")]
        public string NullValuePrompt
        {
            get
            {
                return textEdit.Properties.NullValuePrompt;
            }
            set
            {
                textEdit.Properties.NullValuePrompt = value;
                // Also shows the prompt when the value is empty and not only when it is null, so a
                // cleared text displays it.
                textEdit.Properties.NullValuePromptShowForEmptyValue = true;
            }
        }

        [Description("是否启用鼠标效果"), Category("自定义")]
        public Boolean EnabledMouseEffect
        {
            get { return m_EnabledMouseEffect; }
            set { m_EnabledMouseEffect = value; }
        }
        private Boolean m_EnabledMouseEffect = true;

        /// <summary>
        /// Reads and writes the inner editor's text, not the user control's own Text.
        /// </summary>
        public string Text
        {
            get
            {
                return textEdit.Text;
            }
            set
            {
                textEdit.Text = value;
            }
        }

        public object EditValue
        {
            get
            {
                return textEdit.EditValue;
            }
            set
            {
                textEdit.EditValue = value;
            }
        }

        [Description("读写ReadOnly值"), Category("自定义")]
        public Boolean ReadOnly
        {
            get
            {
                return textEdit.Properties.ReadOnly;
            }
            set
            {
                textEdit.Properties.ReadOnly = value;
            }
        }

        /// <summary>
        /// Kept in a field and pushed to the inner editor. The getter returns the field, not the
        /// editor's current colour.
        /// </summary>
        [Description("字体颜色"), Category("自定义")]
        public Color ForeColor
        {
            get
            {
                return m_ForeColor;
            }
            set
            {
                m_ForeColor = value;
                textEdit.ForeColor = value;
            }
        }

        /// <summary>
        /// Exposes the inner editor for settings that are not wrapped here. The handlers attached
        /// in InitializeComponent stay attached.
        /// </summary>
        public TextEdit TextEditControl
        {
            get
            {
                return textEdit;
            }
        }

        //设置是否允许小数点
        public void BeUsedAsDecimal(int decimalDigits = 3)
        {
            // Once switched on, decimal mode stays on for the life of the control. The editor's
            // mask takes at most decimalDigits places after the point.
            m_allowDecimal = true;
            textEdit.BeUsedAsDecimal(decimalDigits);
        }
        #endregion

        #region 事件


        [Description("按钮点击事件"), Category("自定义")]
        public event EventHandler BtnClick
        {
            add
            {
                m_btnClick += value;
            }
            remove
            {
                m_btnClick -= value;
            }
        }

        [Description("当控件不再是窗体的活动控件时发生"), Category("自定义")]
        public new event EventHandler Leave
        {
            add
            {
                m_customLeave += value;
            }
            remove
            {
                m_customLeave -= value;
            }
        }


        [Description("当控件验证时发生"), Category("自定义")]
        public new event EventHandler Validating
        {
            add
            {
                m_customValidating += value;
            }
            remove
            {
                m_customValidating -= value;
            }
        }

        #endregion

        #region 覆盖原有方法

        /// <summary>
        /// 控件绘制事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The line fills the bottom 2 pixels. SetIdeaHeight keeps that strip free by making
            // the control 2 pixels taller than the editor docked at the top.
            Rectangle lineRect = new Rectangle(0, this.Height - 2, this.Width, 2);
            using (LinearGradientBrush brush = new LinearGradientBrush(lineRect, m_linecolor, Color.GreenYellow, LinearGradientMode.Horizontal))
            {
                // The blend replaces the brush's two end colours: white at both ends and the line
                // colour at 30% of the width. On a 150-pixel control the strongest colour sits at
                // x = 45 and fades to white at 0 and at 150.
                ColorBlend blend = new ColorBlend();
                blend.Colors = new Color[3] { Color.White, m_linecolor, Color.White };
                blend.Positions = new float[3] { 0, (float)0.3, 1 };
                brush.InterpolationColors = blend;
                e.Graphics.FillRectangle(brush, lineRect);
            }
        }

        #endregion

        #region 控件内部关联方法

        //离开时的校验
        private void TextEdit_Leave(object sender, EventArgs e)
        {
            //执行值检测：判断值是否合法
            decimal value;
            // Only decimal mode checks anything, and empty text passes there too. Otherwise the
            // text must parse as a decimal in the current culture: "12.5" passes, "abc" fails.
            bool valid = !m_allowDecimal
                || string.IsNullOrEmpty(textEdit.Text)
                || decimal.TryParse(textEdit.Text, out value);
            if (valid)
            {
                //值检测通过
                textEdit.BackColor = System.Drawing.SystemColors.Window;

                // On success the tint is cleared before subscribers run, so they see the normal
                // background.
                if (m_customLeave != null)
                {
                    m_customLeave(this, e);
                }
            }
            else
            {
                //值检测不通过
                if (m_customLeave != null)
                {
                    // On failure subscribers run first, and then the editor is tinted and its text
                    // selected so the next typing replaces it.
                    m_customLeave(this, e);
                }
                textEdit.BackColor = Color.MistyRose;
                this.textEdit.SelectAll();
            }
        }
        //验证后的校验
        private void TextEdit_Validated(object sender, EventArgs e)
        {
            if (m_customValidating != null)
            {
                m_customValidating(this, e);
            }
        }
        //按键校验
        private void TextEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            //过滤空格和字符：作为小数使用时只允许输入数字、退格和一个小数点
            char keyChar = e.KeyChar;
            // Outside decimal mode every key passes. In decimal mode a point is accepted only
            // while the whole text has none, so "3.1" rejects a second '.', even when the existing
            // point is selected.
            bool allowed = !m_allowDecimal
                || char.IsDigit(keyChar)
                || keyChar == (char)8
                || (keyChar == '.' && !textEdit.Text.Contains("."));
            if (!allowed)
            {
                //回车
                if ((int)e.KeyChar == 13)
                {
                    // In decimal mode Enter is rejected as a character and moves focus to the next
                    // control, wrapping at the end. Outside decimal mode this branch is not
                    // reached and Enter goes to the editor.
                    this.SelectNextControl((Control)sender, true, true, true, true);
                    e.Handled = true;   //表示已经完全处理该事件
                }
                else
                {
                    //标记该事件已经被处理，事件不会继续发送
                    e.Handled = true;
                }
            }
        }



        //方向键不产生KeyPress：小数模式下上下箭头在按下时切换焦点
        private void TextEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (!m_allowDecimal)
            {
                return;
            }
            //向上箭头
            if (e.KeyCode == Keys.Up)
            {
                // Up moves to the previous control in tab order and Down to the next, both
                // wrapping. Handled stops the editor from acting on the key.
                this.SelectNextControl((Control)sender, false, true, true, true);
                e.Handled = true;   //表示已经完全处理该事件
            }
            //向下箭头
            else if (e.KeyCode == Keys.Down)
            {
                this.SelectNextControl((Control)sender, true, true, true, true);
                e.Handled = true;   //表示已经完全处理该事件
            }
        }

        //获得焦点时重绘轮廓线
        private void TextEdit_Enter(object sender, EventArgs e)
        {
            // Resizing before Refresh keeps the 2-pixel strip below the editor if its height
            // changed, then repaints the line.
            this.SetIdeaHeight();
            this.Refresh();
        }
        //验证时重绘轮廓线
        private void TextEdit_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.SetIdeaHeight();
            this.Refresh();
        }
        //单击按钮
        private void TextEdit_DoubleClick(object sender, EventArgs e)
        {
            // BtnClick is raised on double-click. A single click only selects the text.
            if (m_btnClick != null)
            {
                m_btnClick(this, e);
            }
        }


        //触摸事件
        private void TextEdit_Click(object sender, EventArgs e)
        {
            // Selecting everything on click lets one tap and retype replace the whole value.
            this.textEdit.SelectAll();
        }
        #endregion

        #region 非公开方法

        private Boolean IsLineVisible() { return true; }



        /// <summary>
        /// 生成高亮线条
        /// </summary>
        public void SetIdeaHeight()
        {
            if (IsLineVisible())
            {
                // IsLineVisible returns true, so the control becomes the editor's height plus 2,
                // e.g. 20 + 2 = 22, which matches the designer size.
                this.Height = this.textEdit.Height + 2;
            }
            else
            {
                this.Height = this.textEdit.Height - 2;
            }
        }

        /// <summary>
        /// Because of the two Conditional attributes, calls to this method are kept only in builds
        /// that define DEBUG or TRACE. The body does nothing.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        [System.Diagnostics.Conditional("TRACE")]
        public void PrintControlInfo()
        {
        }
        #endregion

        #region 组件设计器生成的代码

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the editor at the top with no border, so the painted line below it serves as the
        /// visible edge. Every inner event is wired before the editor is added.
        /// </summary>
        private void InitializeComponent()
        {
            this.textEdit = new TextEdit();
            this.SuspendLayout();
            // 
            // textEdit
            // 
            this.textEdit.Dock = DockStyle.Top;
            this.textEdit.Location = new Point(0, 0);
            this.textEdit.Name = "textEdit";
            this.textEdit.Properties.BorderStyle = BorderStyles.NoBorder;
            this.textEdit.Size = new Size(150, 20);
            this.textEdit.TabIndex = 0;
            this.textEdit.Click += new EventHandler(this.TextEdit_Click);
            this.textEdit.DoubleClick += new EventHandler(this.TextEdit_DoubleClick);
            this.textEdit.Enter += new EventHandler(this.TextEdit_Enter);
            this.textEdit.KeyDown += new KeyEventHandler(this.TextEdit_KeyDown);
            this.textEdit.KeyPress += new KeyPressEventHandler(this.TextEdit_KeyPress);
            this.textEdit.Leave += new EventHandler(this.TextEdit_Leave);
            this.textEdit.Validating += new CancelEventHandler(this.TextEdit_Validating);
            this.textEdit.Validated += new EventHandler(this.TextEdit_Validated);
            // 
            // LineEditEx
            // 
            this.Controls.Add(this.textEdit);
            this.Name = "LineEditEx";
            this.Size = new Size(150, 22);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
