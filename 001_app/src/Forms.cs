using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DataCollect.Models;
using DevExpress.XtraEditors;
using Newtonsoft.Json.Linq;

namespace app
{
    // Forms SubFormTaobaoLink and FrmMain open.

    /// <summary>
    /// 编辑一个设置值: the item's name as caption, a text box, OK and Cancel. OK checks the value
    /// with the validator; a refused value (false or an exception) keeps the dialog open with a
    /// message. The value taken by OK is Value.
    /// </summary>
    public class ToolForm : XtraForm
    {
        private readonly ExecuteSpiderEnum m_Item;
        private readonly Func<string, bool> m_Validator;
        private string m_Value;
        private TextEdit txtValue;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        /// <summary>
        /// The ref value is only read here and is never written back. Callers get the confirmed
        /// text from Value.
        /// </summary>
        public ToolForm(ref string value, ExecuteSpiderEnum item, Func<string, bool> validator)
        {
            m_Value = value;
            m_Item = item;
            m_Validator = validator;
            InitializeComponent();
        }

        /// <summary>
        /// The value as given, or as confirmed by OK.
        /// </summary>
        public string Value
        {
            get { return m_Value; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            bool valid;
            try
            {
                // A missing validator accepts any text. A validator that throws counts as a
                // refusal, so the dialog stays open.
                valid = null == m_Validator || m_Validator(this.txtValue.Text);
            }
            catch (Exception)
            {
                valid = false;
            }
            if (!valid)
            {
                XtraMessageBox.Show(this, string.Format("无效的值: {0}", this.txtValue.Text), this.Text);
                return;
            }
            // m_Value changes only on an accepted OK. After Cancel or a refusal, Value is still
            // the text first given.
            m_Value = this.txtValue.Text;
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.txtValue = new TextEdit();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(12, 12);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(260, 20);
            this.txtValue.Text = m_Value;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(116, 44);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 24);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(197, 44);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.Text = "取消";
            // 
            // ToolForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 80);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ToolForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = m_Item.ToString();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// 注册登录页: account, password, 登录 and the state line. 登录 with an empty account or
    /// password is refused here with a message; otherwise it raises LoginDialogEvent, which
    /// FrmMain.Dlg_LoginDialogEvent verifies with the licence server. 购买/续费 opens the
    /// WeChat-pay dialog; FrmMain shows the licence state (AuthedForm) from 授权状态.
    /// </summary>
    public class SubFormLicense : XtraForm
    {
        /// <summary>
        /// The soft id the pay dialog asks the server about.
        /// </summary>
        public const int SoftId = 1;

        private LabelControl lblAccount;
        private LabelControl lblPassword;
        private TextEdit txtAccount;
        private TextEdit txtPassword;
        private SimpleButton btnLogin;
        private SimpleButton btnBuy;
        internal SimpleButton btnAuthState;
        private LabelControl lblState;

        public event EventHandler LoginDialogEvent;

        public SubFormLicense()
        {
            InitializeComponent();
        }

        public string Account
        {
            get { return this.txtAccount.Text.Trim(); }
        }

        public string Password
        {
            get { return this.txtPassword.Text; }
        }

        /// <summary>
        /// The state line.
        /// </summary>
        public void SetState(string text, System.Drawing.Color color)
        {
            this.lblState.Text = text;
            this.lblState.ForeColor = color;
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Only the account is trimmed. An account of blanks is refused, but a password of
            // blanks passes on to LoginDialogEvent.
            if (Account == "" || Password == "")
            {
                SetState("请输入账号和密码。", System.Drawing.Color.Red);
                XtraMessageBox.Show("账号和密码不能为空。", FrmMain.XPageNameSpace.Name_注册登录);
                return;
            }
            LoginDialogEvent?.Invoke(this, EventArgs.Empty);
        }

        private void btnBuy_Click(object sender, EventArgs e)
        {
            using (AddWXDialog dlg = new AddWXDialog())
            {
                // No pay image ships with the program: the dialog shows a blank placeholder.
                dlg.CrossPageData = new AddWXDialog.SCrossPageData { nSoftId = SoftId, SoftName = FrmMain.GetRef()?.Text };
                dlg.ShowDialog(this);
            }
        }

        private void InitializeComponent()
        {
            this.lblAccount = new LabelControl();
            this.lblPassword = new LabelControl();
            this.txtAccount = new TextEdit();
            this.txtPassword = new TextEdit();
            this.btnLogin = new SimpleButton();
            this.btnBuy = new SimpleButton();
            this.btnAuthState = new SimpleButton();
            this.lblState = new LabelControl();
            this.SuspendLayout();
            // 
            // lblAccount
            // 
            this.lblAccount.Location = new System.Drawing.Point(24, 27);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Text = "账号:";
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(24, 59);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "密码:";
            // 
            // txtAccount
            // 
            this.txtAccount.Location = new System.Drawing.Point(80, 24);
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Size = new System.Drawing.Size(242, 20);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(80, 56);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(242, 20);
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(80, 88);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(70, 24);
            this.btnLogin.Text = "登录";
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // btnBuy
            // 
            this.btnBuy.Location = new System.Drawing.Point(156, 88);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.Size = new System.Drawing.Size(80, 24);
            this.btnBuy.Text = "购买/续费";
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            // 
            // btnAuthState
            // 
            this.btnAuthState.Location = new System.Drawing.Point(242, 88);
            this.btnAuthState.Name = "btnAuthState";
            this.btnAuthState.Size = new System.Drawing.Size(80, 24);
            this.btnAuthState.Text = "授权状态";
            // 
            // lblState
            // 
            this.lblState.Location = new System.Drawing.Point(24, 124);
            this.lblState.Name = "lblState";
            this.lblState.Text = "未授权: 请输入账号和密码登录。";
            // 
            // SubFormLicense
            // 
            this.AcceptButton = this.btnLogin;
            this.ClientSize = new System.Drawing.Size(600, 300);
            this.Controls.Add(this.lblAccount);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtAccount);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.btnBuy);
            this.Controls.Add(this.btnAuthState);
            this.Controls.Add(this.lblState);
            this.Name = "SubFormLicense";
            this.Text = FrmMain.XPageNameSpace.Name_注册登录;
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// 登记队列: the registration requests (T_EXECUTE_INFO), the newest first.
    /// </summary>
    public class RegisterQueueForm : XtraForm
    {
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;

        public RegisterQueueForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the requests into the list, each state by its name.
        /// </summary>
        public void LoadRequests()
        {
            List<T_EXECUTE_INFO> rows = ExecuteInfoBLL.Instance.GetRequests();
            // This overwrites statusEvent on the loaded rows, so the grid holds state names, not
            // the stored values.
            rows.ForEach(o => o.statusEvent = ExecuteInfoBLL.StatusName(o.statusEvent));
            this.gridControl1.DataSource = new BindingList<T_EXECUTE_INFO>(rows);
            // The caption counts every loaded row, for example "登记队列: 0条" when there are none.
            this.Text = string.Format("登记队列: {0}条", rows.Count);
        }

        private void InitializeComponent()
        {
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridControl1.DataSource = new BindingList<T_EXECUTE_INFO>();
            string[,] columns = { { "idEvent", "标识" }, { "configEvent", "配置" }, { "statusEvent", "状态" },
                { "startTime", "开始时间" }, { "fetchedCountEvent", "已获取" } };
            for (int i = 0; i < columns.GetLength(0); i++)
            {
                this.gridView1.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn() {
                    FieldName = columns[i, 0], Caption = columns[i, 1], Visible = true,
                    VisibleIndex = i + 1, OptionsColumn = { AllowEdit = false } });
            }
            // 
            // RegisterQueueForm
            // 
            this.ClientSize = new System.Drawing.Size(620, 300);
            this.Controls.Add(this.gridControl1);
            this.Name = "RegisterQueueForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "登记队列";
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// 激活窗口: the three activation values (ActivationMsg) and 激活, which sends them to the
    /// server as the gateway action "activate"; its answer (a refusal included), or that none
    /// came, shows under them.
    /// </summary>
    public class _CompilerEvent : XtraForm
    {
        public const string ACTION = "activate";

        private TextEdit[] txtValues;
        private SimpleButton btnActivate;
        private LabelControl lblResult;

        public _CompilerEvent()
        {
            InitializeComponent();
        }

        public void ActivationMsg(string first, string second, string third)
        {
            this.txtValues[0].Text = first;
            this.txtValues[1].Text = second;
            this.txtValues[2].Text = third;
        }

        private async void btnActivate_Click(object sender, EventArgs e)
        {
            // The button stays disabled until the server answers, so a second click cannot send
            // another request while one is pending.
            this.btnActivate.Enabled = false;
            this.lblResult.ForeColor = System.Drawing.Color.Black;
            this.lblResult.Text = "正在激活…";
            // The values are sent in box order, so ActivationMsg's first, second and third
            // arguments keep their positions in the array.
            JObject answer = await ActionGwNetMsg.GwReqV2(ACTION, new JObject { ["values"] = new JArray(this.txtValues.Select(o => o.Text)) });
            this.btnActivate.Enabled = true;
            // A missing or non-integer-null "code" casts to null, which is not 0, so such an
            // answer counts as a refusal rather than a success.
            bool bActivated = null != answer && 0 == (int?)answer["code"];
            this.lblResult.ForeColor = bActivated ? System.Drawing.Color.Green : System.Drawing.Color.Red;
            // When the answer has no "msg", the whole answer is shown as compact JSON.
            this.lblResult.Text = null == answer ? "激活失败: 没有服务器应答"
                : (bActivated ? "激活成功: " : "激活被拒绝: ") + ((string)answer["msg"] ?? answer.ToString(Newtonsoft.Json.Formatting.None));
        }

        private void InitializeComponent()
        {
            this.txtValues = new TextEdit[] { new TextEdit(), new TextEdit(), new TextEdit() };
            this.btnActivate = new SimpleButton();
            this.lblResult = new LabelControl();
            this.SuspendLayout();
            // 
            // txtValues, each under its label
            // 
            for (int i = 0; i < this.txtValues.Length; i++)
            {
                LabelControl label = new LabelControl();
                label.Location = new System.Drawing.Point(12, 15 + i * 32);
                label.Text = string.Format("激活值{0}:", i + 1);
                this.txtValues[i].Location = new System.Drawing.Point(80, 12 + i * 32);
                this.txtValues[i].Name = "txtValue" + (i + 1);
                this.txtValues[i].Size = new System.Drawing.Size(300, 20);
                this.Controls.Add(label);
                this.Controls.Add(this.txtValues[i]);
            }
            // 
            // btnActivate
            // 
            this.btnActivate.Location = new System.Drawing.Point(80, 108);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(75, 24);
            this.btnActivate.Text = "激活";
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // lblResult
            // 
            this.lblResult.AutoSize = false;
            this.lblResult.Location = new System.Drawing.Point(12, 144);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(376, 40);
            this.lblResult.Text = "";
            // 
            // _CompilerEvent
            // 
            this.ClientSize = new System.Drawing.Size(400, 196);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.lblResult);
            this.Name = "_CompilerEvent";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "激活";
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// 授权状态: the program's current licence state (FrmMain.LicenceState).
    /// </summary>
    public class AuthedForm : XtraForm
    {
        private LabelControl lblState;
        private SimpleButton btnOK;

        public AuthedForm()
        {
            InitializeComponent();
            // With no main form, the state label is left empty.
            this.lblState.Text = FrmMain.GetRef()?.LicenceState;
        }

        private void InitializeComponent()
        {
            this.lblState = new LabelControl();
            this.btnOK = new SimpleButton();
            this.SuspendLayout();
            // 
            // lblState
            // 
            this.lblState.AutoSize = false;
            this.lblState.Location = new System.Drawing.Point(12, 12);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(376, 84);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(313, 104);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 24);
            this.btnOK.Text = "确定";
            this.btnOK.Click += (s, e) => this.Close();
            // 
            // AuthedForm
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(400, 140);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AuthedForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "授权状态";
            this.ResumeLayout(false);
        }
    }
}
