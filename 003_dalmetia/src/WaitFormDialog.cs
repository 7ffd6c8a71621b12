/*
 * Shows a small fixed dialog with no control box that runs a caller-supplied async action once it
 * appears and then closes itself. OpenWaitFormDialog packs the action, caption and description
 * into SCrossPageData and assigns it, which sets the description at once. The Shown handler then
 * sets the caption, awaits the action with the dialog as argument, waits the closing delay and
 * closes the dialog. While it runs, the action can call BestSetDesc on the dialog it receives to
 * update the text.
 */
using ixnotia;
using DevExpress.XtraBars.Docking2010.Views.WindowsUI;
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace dalmetia
{
    public class WaitFormDialog : XtraForm
    {
        private WaitFormDialog.SCrossPageData _CrossPageData;
        public WaitFormDialog.SCrossPageData CrossPageData
        {
            get { return this._CrossPageData; }
            set
            {
                this._CrossPageData = value;
                // The description is copied only here, so changing Desc on the object afterwards
                // leaves the panel unchanged.
                this.progressPanel.Description = this.CrossPageData.Desc;
            }
        }

        private IContainer components = (IContainer)null;
        private ProgressPanel progressPanel;

        protected WaitFormDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 关闭前的延迟(毫秒)
        /// </summary>
        private int m_ClosingDelay;

        /// <summary>
        /// The closing delay of the splash manager that hosts this dialog: the dialog stays that
        /// long after its action finishes.
        /// </summary>
        internal WaitFormDialog(int closingDelay) : this()
        {
            m_ClosingDelay = closingDelay;
        }

        /// <summary>
        /// The work starts only once the form is visible, and the form closes itself when the
        /// returned task finishes, also when it fails; the caller holds the task and reads its fault.
        /// </summary>
        private async void WaitFormDialog_Shown(object sender, EventArgs e)
        {
            this.progressPanel.Caption = this.CrossPageData.Caption;

            // Any exception from the action is swallowed here, including a NullReferenceException
            // when DoingAction is null, so the dialog still closes.
            try
            {
                await this.CrossPageData.DoingAction(this);
            }
            catch { }
            // Dialogs built through OpenWaitFormDialog use the parameterless constructor, so this
            // delay is 0 for them.
            await Task.Delay(m_ClosingDelay);

            this.Close();
        }

        protected void SetCaption(string caption)
        {
            if (progressPanel != null)
            {
                progressPanel.Caption = caption;
            }
        }

        protected void SetDesc(string desc)
        {
            if (progressPanel != null)
            {
                progressPanel.Description = desc;
            }
        }

        // 公开包装方法 - 调用受保护的方法
        public void BestSetDesc(string desc)
        {
            SetDesc(desc);
        }

        public static WaitFormDialog OpenWaitFormDialog(Func<WaitFormDialog, Task> doingAction, string caption = "请等待", string desc = "正在加载中...", bool isModal = false)
        {
            var dlgWaiting = new WaitFormDialog();

            dlgWaiting.CrossPageData = new WaitFormDialog.SCrossPageData
            {
                DoingAction = doingAction,
                Caption = caption,
                Desc = desc
            };

            // ShowDialog blocks until the Shown handler closes the dialog. Show returns at once
            // while the action runs, and closing a form shown that way disposes it, so the
            // returned reference is then disposed.
            if (isModal)
            {
                dlgWaiting.ShowDialog();
            }
            else
            {
                dlgWaiting.Show();
            }

            return dlgWaiting;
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
            this.progressPanel = new ProgressPanel();
            this.SuspendLayout();
            // 
            // progressPanel
            // 
            this.progressPanel.Appearance.BackColor = Color.Transparent;
            this.progressPanel.Appearance.Options.UseBackColor = true;
            this.progressPanel.Caption = "请等待";
            this.progressPanel.Description = "正在加载中...";
            this.progressPanel.Dock = DockStyle.Fill;
            this.progressPanel.Location = new Point(0, 0);
            this.progressPanel.Name = "progressPanel";
            this.progressPanel.Size = new Size(246, 73);
            this.progressPanel.TabIndex = 0;
            // 
            // WaitFormDialog
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(246, 73);
            this.ControlBox = false;
            this.Controls.Add(this.progressPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "WaitFormDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Shown += new EventHandler(this.WaitFormDialog_Shown);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Carries what the Shown handler needs. Fill Desc before assigning the object to
        /// CrossPageData.
        /// </summary>
        public class SCrossPageData
        {
            public string Caption
            {
                get { return this.m_Caption; }
                set { this.m_Caption = value; }
            }

            public string Desc
            {
                get { return this.m_Desc; }
                set { this.m_Desc = value; }
            }

        public Func<WaitFormDialog, Task> DoingAction
        {
                get { return this.m_DoingAction; }
                set { this.m_DoingAction = value; }
            }

            private string m_Caption;
            private string m_Desc;
            private Func<WaitFormDialog, Task> m_DoingAction;
        }
    }
}
