/*
 * Shows a modal form where the user types or browses to a directory, and turns that choice into a
 * solution-file path. GetPathName builds the form and fills in the text box. It shows the form
 * again each time the subdirectory it needs cannot be created, and returns null on Cancel or
 * close. Inside the form, OK closes with DialogResult.OK only when the typed directory already
 * exists. If the directory is missing, OK tries to create it and keeps the form open, so a second
 * OK is needed. InitWindow sizes and centres the form from UIUtils.DesktopResolution right after
 * InitializeComponent.
 */
using System;
using System.Windows.Forms;

namespace dalmetia
{
    public class DirSettingDialog : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;

        /// <summary>
        /// Title, TipText and PathName read and write the form caption, the label and the text box
        /// directly, so setting them before ShowDialog fills the form.
        /// </summary>
        public string Title
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        public string TipText
        {
            get { return this.labelControl1.Text; }
            set { this.labelControl1.Text = value; }
        }

        public string PathName
        {
            get { return this.textEdit1.Text; }
            set { this.textEdit1.Text = value; }
        }

        public DirSettingDialog()
        {
            InitializeComponent();
            InitWindow();
        }

        protected void InitWindow()
        {
            DevExpress.XtraEditors.XtraForm cust = this;
            // Fractions of the desktop: width 0.5, height 1/3 + 1/6 + 1/8 = 0.625.
            const double w_ = 1f / 2;
            const double h_ = 1f / 3 + 1f / 6 + 1f / 8;

            this.MaximumSize = UIUtils.DesktopResolution;
            // Runs at most once; the break skips resizing when the form is already larger than
            // MinimumSize in both width and height.
            for (int i = 0; i < 1; ++i)
            {
                if (cust.Size.Width > this.MinimumSize.Width &&
                    cust.Size.Height > this.MinimumSize.Height)
                    break;
                // For a 1920 x 1080 desktop this gives 960 x 675, and the centring below places it
                // at (480, 202).
                cust.Size = new System.Drawing.Size(
                    (int)(UIUtils.DesktopResolution.Width * w_),
                        (int)(UIUtils.DesktopResolution.Height * h_)
                    );
                this.Size = cust.Size;
            }
            // Centres the form's actual size, whether or not it was resized.
            cust.Location = new System.Drawing.Point
                (
                (int)((UIUtils.DesktopResolution.Width / 2f) - (cust.Size.Width / 2f)),
                    (int)((UIUtils.DesktopResolution.Height / 2f) - (cust.Size.Height / 2f))
                );
        }
        public bool OpenDirBtnVisible
        {
            set {
                this.simpleButton3.Visible = value;
            }
        }


        /// <summary>
        /// Returns null at once when seq is null. Otherwise it makes sure the directory chosen/id_0
        /// exists and returns Path.Combine(chosen, id_0, last name of id_0) + ".sln". fArgs is only
        /// the text the box starts with.
        /// </summary>
        public static string GetPathName(string id_0, string fArgs, string seq, bool acc = true)
        {
            if (null == seq) 
                return null;
            DirSettingDialog pTestData = new DirSettingDialog
            {
                Title = "配置目录向导    ",
                TipText = "windows下的完整和相对路径如\r\nc:\\ 皆可\r\nlinux下的完整和相对路径如\r\n/dev 皆可",
                OpenDirBtnVisible = true,
            };
            try
            {
                if (acc)
                {
                    // The edition prefix ends in '/', so it becomes an extra folder level in both
                    // the created directory and the returned path; the file keeps the plain name.
                    if (ixnotia.Registry.VER.ExLFa == ixnotia.Registry.T)
                        id_0 = "Ex2/" + id_0;
                    else if (ixnotia.Registry.VER.ENLDNQF == ixnotia.Registry.T)
                        id_0 = "3dQ/" + id_0;
                }

                pTestData.PathName = fArgs;
                do
                {
                    // A modal form closed with Close is hidden rather than disposed, so the same
                    // instance can be shown again after a failed create.
                    pTestData.ShowDialog();
                    // Cancel, the close box or any result other than OK ends with null.
                    if (pTestData.DialogResult != DialogResult.OK)
                    {
                        pTestData.Dispose();
                        return null;
                    }
                    try
                    {
                        // CreateDirectory also creates missing parent levels, such as the edition
                        // prefix folder.
                        if(false== System.IO.Directory.Exists
                            (System.IO.Path.Combine(pTestData.PathName, id_0))
                            ) System.IO.Directory.CreateDirectory(
                             System.IO.Path.Combine(pTestData.PathName, id_0));
                    }
                    catch (Exception)
                    {
                        dalmetia.MsgDialog.Warning("创建目录失败，请选择具有写权限的目录！");
                        // After the warning, the loop shows the dialog again with the same path
                        // still in the box.
                        continue;
                    }
                    break;
                }
                while (true);
                // Example: chosen C:\work and id_0 "Ex2/demo" give C:\work\Ex2/demo\demo.sln,
                // since GetFileName keeps only the part after the last separator.
                return System.IO.Path.Combine(pTestData.PathName, id_0, System.IO.Path.GetFileName(id_0)) + ".sln";
                
            }
            finally { pTestData.Dispose(); }
        }

        /// <summary>
        /// Empty text does nothing. A missing directory is only created here, with a warning if
        /// that throws, and the form stays open. Only an existing directory sets OK and closes.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (0 == textEdit1.Text.Length) return;

            if (!System.IO.Directory.Exists(PathName))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(PathName);
                }
                catch (Exception)
                {
                    MsgDialog.Warning("目录创建失败，请选择正确的路径.");
                }
            }
            else
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Starts the browser at the typed path only when that path exists; the text box changes
        /// only if the user confirms.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.Description = "请选择目录";

            if (System.IO.Directory.Exists(PathName))
                folderBrowserDialog.SelectedPath = PathName;

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                this.PathName = folderBrowserDialog.SelectedPath;
        }

        private void simpleButton4_Click(object sender, EventArgs e)
        {
            PathName = System.Environment.CurrentDirectory;
        }

        /// <summary>
        /// Enter (character 13) acts like the OK button; that handler ignores its sender and
        /// arguments, so null is passed for both.
        /// </summary>
        private void textEdit1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.simpleButton1_Click(null, null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// StartPosition is Manual so the Location computed in InitWindow is kept rather than
        /// replaced by a default placement.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(456, 56);
            this.labelControl1.TabIndex = 0;
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(12, 80);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(376, 20);
            this.textEdit1.TabIndex = 1;
            this.textEdit1.KeyPress += new KeyPressEventHandler(this.textEdit1_KeyPress);
            // 
            // simpleButton3
            // 
            this.simpleButton3.Location = new System.Drawing.Point(394, 78);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(74, 23);
            this.simpleButton3.TabIndex = 2;
            this.simpleButton3.Text = "浏览...";
            this.simpleButton3.Click += new EventHandler(this.simpleButton3_Click);
            // 
            // simpleButton4
            // 
            this.simpleButton4.Location = new System.Drawing.Point(12, 116);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new System.Drawing.Size(74, 23);
            this.simpleButton4.TabIndex = 3;
            this.simpleButton4.Text = "当前目录";
            this.simpleButton4.Click += new EventHandler(this.simpleButton4_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(314, 116);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(74, 23);
            this.simpleButton1.TabIndex = 4;
            this.simpleButton1.Text = "确定";
            this.simpleButton1.Click += new EventHandler(this.simpleButton1_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(394, 116);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(74, 23);
            this.simpleButton2.TabIndex = 5;
            this.simpleButton2.Text = "取消";
            this.simpleButton2.Click += new EventHandler(this.simpleButton2_Click);
            // 
            // DirSettingDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 151);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(this.simpleButton3);
            this.Controls.Add(this.simpleButton4);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.simpleButton2);
            this.Name = "DirSettingDialog";
            this.StartPosition = FormStartPosition.Manual;
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
