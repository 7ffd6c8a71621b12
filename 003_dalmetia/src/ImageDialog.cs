/*
 * Shows one picture in a DevExpress PictureEdit that fills the form, set either as an Image object
 * or by loading a file path, with write-only properties for the caption and size mode. Pressing
 * Esc while the picture gets the key press, or clicking the form itself, closes the dialog.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;

namespace dalmetia
{
    public class ImageDialog : Form
    {
        public ImageDialog()
        {
            InitializeComponent();

            //添加键盘事件
            this.m_pb.KeyPress += PictureEdit_KeyPress;//键盘
            this.Click += (sender, e) => {
                this.Close();
            };
        }

       
        /// <summary>
        /// 标题
        /// </summary>
        public string Title {
            set {
                this.Text = value;
            }
        }

       
        public System.Drawing.Image ImageObj {
            set
            {
                this.m_pb.Image = value;
            }
        }
        

        public string ImageName
        {
            set
            {
                // Image.FromFile throws if the path is missing or is not a readable image, and the
                // loaded image keeps the file open until the image is disposed.
                this.m_pb.Image = System.Drawing.Image.FromFile(value);
            }
        }
      

        public PictureSizeMode SizeMode {
            set {
                this.m_pb.Properties.SizeMode = value;
                this.m_pb.Dock = DockStyle.Fill;
            }
        }

        private void PictureEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            /*
             * 添加键盘响应，当用户按ESC键时关闭窗体
             * */
         if(e.KeyChar == (char)0x1B) 
            {
                this.Close();//关闭即可，窗体会自动释放的
            }
        }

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_pb = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pb.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_pb
            // 
            this.m_pb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pb.Location = new System.Drawing.Point(0, 0);
            this.m_pb.Name = "m_pb";
            this.m_pb.TabIndex = 0;
            // 
            // ImageDialog
            // 
            this.Controls.Add(this.m_pb);
            this.Name = "ImageDialog";
            ((System.ComponentModel.ISupportInitialize)(this.m_pb.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PictureEdit m_pb;
    }
}
