using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DataCollect.Models;
using DevExpress.XtraEditors;

namespace app
{
    // Forms SubFormTaobaoLink and FrmMain open. Placeholders: their content is not written yet.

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
    /// 注册登录页。
    /// </summary>
    public class SubFormLicense : XtraForm
    {
    }

    /// <summary>
    /// 登记队列: the registration requests (T_EXECUTE_INFO), the newest first.
    /// </summary>
    public class _QueueEvent : XtraForm
    {
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;

        public _QueueEvent()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the requests into the list, each state by its name.
        /// </summary>
        public void _LoaderEvent()
        {
            List<T_EXECUTE_INFO> rows = ExecuteInfoBLL.Instance.GetRequests();
            rows.ForEach(o => o.statusEvent = ExecuteInfoBLL.StatusName(o.statusEvent));
            this.gridControl1.DataSource = new BindingList<T_EXECUTE_INFO>(rows);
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
            // _QueueEvent
            // 
            this.ClientSize = new System.Drawing.Size(620, 300);
            this.Controls.Add(this.gridControl1);
            this.Name = "_QueueEvent";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "登记队列";
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// 激活窗口。
    /// </summary>
    public class _CompilerEvent : XtraForm
    {
        public void ActivationMsg(string first, string second, string third)
        {
        }
    }

    public class AuthedForm : XtraForm
    {
    }
}
