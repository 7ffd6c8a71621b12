/*
 * Shows a zoomed, borderless image that fills the control and acts as a button. The picture swaps
 * to the hover image when the pointer enters and back to the default image when it leaves. A click
 * anywhere on the picture raises BtnClick with this control as sender.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dalmetia
{
    [DefaultEvent("BtnClick")]
    public class NavImageControl : XtraUserControl
    {
        private Image m_defalut;
        private Image m_hovered;
        private EventHandler m_btnClick = null;
        private System.ComponentModel.IContainer components = null;
        private PictureEdit pictureEdit;

        public NavImageControl():base()
        {
            InitializeComponent();
        }

        #region 自定义属性

        [Description("默认状态下的图片"), Category("自定义")]
        public Image DefaultImage
        {
            set
            {
                // Setting the default image also displays it at once, while the hover image is
                // only stored until the pointer enters.
                m_defalut = value;
                this.pictureEdit.Image = value;
            }
            get
            {
                return m_defalut;
            }
        }

        [Description("鼠标上移时的图片"), Category("自定义")]
        public Image HoveredImage
        {
            set
            {
                m_hovered = value;
            }
            get
            {
                return m_hovered;
            }
        }

        public PictureEdit PictureEdit
        {
            get
            {
                return this.pictureEdit;
            }
        }


        #endregion

        #region 自定义事件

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

        #endregion

        #region 控件内部关联方法

        //控件单击事件
        private void PictureEdit_Click(object sender, EventArgs e)
        {
            if (m_btnClick != null)
            {
                m_btnClick(this, e);
            }
        }

        //鼠标浮动事件
        private void PictureEdit_MouseEnter(object sender, EventArgs e)
        {
            // If no hovered image has been set, Image becomes null and the picture is blank while
            // the pointer is over it.
            this.pictureEdit.Image = this.m_hovered;
        }


        //鼠标移开事件
        private void PictureEdit_MouseLeave(object sender, EventArgs e)
        {
            // Brings back the stored default image, so a DefaultImage set earlier is what shows
            // after hovering.
            this.pictureEdit.Image = this.m_defalut;
        }
        #endregion

        #region 覆盖原有的方法
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.pictureEdit = new PictureEdit();
            this.SuspendLayout();
            // 
            // pictureEdit
            // 
            this.pictureEdit.Cursor = Cursors.Hand;
            this.pictureEdit.Dock = DockStyle.Fill;
            this.pictureEdit.Location = new Point(0, 0);
            this.pictureEdit.Name = "pictureEdit";
            this.pictureEdit.Properties.BorderStyle = BorderStyles.NoBorder;
            this.pictureEdit.Properties.ShowMenu = false;
            this.pictureEdit.Properties.SizeMode = PictureSizeMode.Zoom;
            this.pictureEdit.Size = new Size(64, 64);
            this.pictureEdit.TabIndex = 0;
            this.pictureEdit.Click += new EventHandler(this.PictureEdit_Click);
            this.pictureEdit.MouseEnter += new EventHandler(this.PictureEdit_MouseEnter);
            this.pictureEdit.MouseLeave += new EventHandler(this.PictureEdit_MouseLeave);
            // 
            // NavImageControl
            // 
            this.Controls.Add(this.pictureEdit);
            this.Name = "NavImageControl";
            this.Size = new Size(64, 64);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
