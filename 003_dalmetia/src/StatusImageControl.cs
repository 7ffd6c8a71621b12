/*
 * An image button: a PictureEdit filling the control swaps between the default, hovered and
 * pressed images as the mouse enters, leaves and presses, and a mouse-up on the picture or a click
 * on the control raises BtnClick through PerformClick. A mouse-down also runs ClearSessionAction
 * when one is set. Checked changes nothing by itself. It only decides which image comes back when
 * the mouse leaves. StatusImageControlGroup sets it so the chosen control of a group keeps its
 * pressed image.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dalmetia
{
    [DefaultEvent("BtnClick")]
    public class StatusImageControl : DevExpress.XtraEditors.XtraUserControl
    {
        public StatusImageControl()
        {
            InitializeComponent();
            // Subscribes the mouse handlers once; calling AttachEvents again would subscribe them
            // twice and raise BtnClick twice per click.
            this.AttachEvents(null, null);//点击事件追加
        }

        Image _Default;
        [Category("自定义")]
        [Description("默认状态下的图片")]
        public Image DefaultImage
        {
            get
            {
                return this._Default;
            }

            set
            {
                this._Default = value;
                // Setting the default image shows it at once, whatever the hover or checked state;
                // StatusImageControlGroup relies on this to reset the controls that were not
                // chosen.
                this.btn.Image = value;
            }
        }

        Image _Hovered;
        [Category("自定义"), Description("鼠标上移时的图片")]
        public Image HoveredImage
        {
            get
            {
                return this._Hovered;
            }

            set
            {
                // A new hover image is not shown until the next mouse-enter.
                this._Hovered = value;
            }
        }

        Image _Pressed;
        [Description("鼠标按下时的图片"), Category("自定义")]
        public Image PressedImage
        {
            get
            {
                return this._Pressed;
            }

            set
            {
                this._Pressed = value;
            }
        }

        bool _Checked;
        [Category("自定义"), Description("按钮的勾选状态")]
        public bool Checked
        {
            get
            {
                return this._Checked;
            }

            set
            {
                // Does not change the displayed image; a checked control shows its pressed image
                // only after the mouse leaves it.
                this._Checked = value;
            }
        }

        #region 点击事件
        /// <summary>
        /// Backing delegate for the BtnClick accessors; PerformClick invokes it directly.
        /// </summary>
        private EventHandler _BtnClick;

        [Description("按钮点击事件")]
        [Category("自定义")]
        public event EventHandler BtnClick
        {
            add { _BtnClick += value; }
            remove { _BtnClick -= value; }
        }

        //提供给外部来清空登录
        public Action ClearSessionAction
        {
            get { return this._ClearSessionAction; }
            set { this._ClearSessionAction = value; }
        }
        Action _ClearSessionAction;

        void AttachEvents(object source, EventArgs eventArgs)
        {
            btn.MouseEnter += (sender, e) => { //鼠标移入
                this.OnHoverChanged(null, null); 
            };
            btn.MouseLeave += (sender, e) => { //鼠标移出
                this.OnHoverChanged(null, null);

            };
            btn.MouseDown += (sender, e) => { //鼠标按下
                this.ShowPressedImage(null, null);


                //清空登录
                if (this._ClearSessionAction != null)
                    this._ClearSessionAction();

            };
            // Raises the click on every mouse-up, whichever mouse button was used.
            btn.MouseUp += (sender, e) => { //鼠标点击
                this.PerformClick();
            };

            this.Click += (sender, e) => { //鼠标点击
                this.PerformClick();
            };
        }

        /// <summary>
        /// Starts false and depends on enter and leave arriving in strict alternation; a missed
        /// event leaves it inverted.
        /// </summary>
        bool _Hovering;

        //通用事件处理器
        void OnHoverChanged(object sender, EventArgs e)
        {
            // Enter and leave both come here and alternate, so each call flips the state. Moving
            // in shows HoveredImage when one is set; moving out puts back the pressed image of a
            // checked control, else DefaultImage.
            this._Hovering = !this._Hovering;
            if (this._Hovering)
            {
                // With no hover image, the current image stays as it is.
                if (this._Hovered != null)
                    btn.Image = this._Hovered;
            }
            else
            {
                btn.Image = this._Checked && this._Pressed != null ? this._Pressed : this._Default;
            }
        }

        void ShowPressedImage(object sender, EventArgs e)
        {
            // Without a pressed image, the current image stays.
            if (this._Pressed != null)
            {
                btn.Image = this._Pressed;
            }
        }

        /// <summary>
        /// Handlers get this control as sender and null event args; the group handler compares that
        /// sender by reference.
        /// </summary>
        public void PerformClick()
        {
            //暴露点击事件
            if (this._BtnClick != null)
                this._BtnClick(this, null);
        }
        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 自动生成的代码


        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        void InitializeComponent()
        {
            this.btn = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.btn.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btn
            // 
            this.btn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn.Location = new System.Drawing.Point(0, 0);
            this.btn.Name = "btn";
            this.btn.TabIndex = 0;
            // 
            // StatusImageControl
            // 
            this.Controls.Add(this.btn);
            this.Name = "StatusImageControl";
            ((System.ComponentModel.ISupportInitialize)(this.btn.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PictureEdit btn;
    }
}
