/*
 * Shows a modal, fixed-size dialog with a caption and a list of options built from a JSON object,
 * and passes the checked values back to the calling page. The caller assigns CrossPageData before
 * the form loads. Load then copies its caption to the title and label and hands its JSON to the
 * embedded selection control. OK asks the page's callback to refresh with the selected values, and
 * closes only if there is no callback or it returns true. Select all delegates to the control's
 * CheckAll.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using dalmetia;
using Newtonsoft.Json.Linq;

namespace dalmetia
{
    public class SelectDialog : XtraForm
    {
        /// <summary>
        /// Set through CrossPageData. It must be assigned before the form loads, because Load reads
        /// it only once.
        /// </summary>
        private SCrossPageData initialModel;
        private IContainer components;
        /// <summary>
        /// OK button. As the form's AcceptButton, Enter runs the same refresh check as a click.
        /// </summary>
        private SimpleButton simpleButton1;
        /// <summary>
        /// Cancel button. Its DialogResult of Cancel closes the dialog without a handler, and as
        /// CancelButton it also answers Esc.
        /// </summary>
        private SimpleButton simpleButton2;
        private XtraScrollableControl scrollableControl;
        private SelectDialogControl selectDialogControl;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutControlGroupRoot;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private SimpleSeparator simpleSeparator;
        private LabelControl labelControl;
        private LayoutControlItem layoutControlItem4;
        private EmptySpaceItem emptySpaceItem1;
        private SimpleButton simpleButton3;
        private LayoutControlItem layoutControlItem5;
        private EmptySpaceItem emptySpaceItem2;

        public SCrossPageData CrossPageData
        {
            set
            {

                initialModel = value;
               }
            get
            {



                return initialModel;
            }
        }

        public SelectDialog()
        {
            InitializeComponent();
           }

        /// <summary>
        /// 显示标题与选项
        /// </summary>
        private void SelectDialog_Load(object sender, EventArgs e)
        {
            // With no data the dialog opens with no title and no options, and OK later closes it
            // without calling anything.
            if (initialModel == null) return;
            this.Text = initialModel.sCaption;
            this.labelControl.Text = initialModel.sCaption;
            this.selectDialogControl.SetData(initialModel.JsonData);
        }

        /// <summary>
        /// 确定：把选中的值交给调用页刷新，刷新成功才关闭
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            List<string> values = this.selectDialogControl.GetSelectedValues();
            // A false return keeps the dialog open so the user can change the selection. A null
            // model or null callback skips the check and closes with OK.
            if (initialModel?.RefreshPageAction != null && !initialModel.RefreshPageAction(values))
                return;
            // DialogResult is set before Close so the ShowDialog caller sees OK rather than the
            // default.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 全选
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            this.selectDialogControl.CheckAll();
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.layoutControl = new LayoutControl();
            this.labelControl = new LabelControl();
            this.scrollableControl = new XtraScrollableControl();
            this.selectDialogControl = new SelectDialogControl();
            this.simpleButton1 = new SimpleButton();
            this.simpleButton2 = new SimpleButton();
            this.simpleButton3 = new SimpleButton();
            this.layoutControlGroupRoot = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.simpleSeparator = new SimpleSeparator();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.emptySpaceItem2 = new EmptySpaceItem();
            ((ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            this.scrollableControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.labelControl);
            this.layoutControl.Controls.Add(this.scrollableControl);
            this.layoutControl.Controls.Add(this.simpleButton3);
            this.layoutControl.Controls.Add(this.simpleButton1);
            this.layoutControl.Controls.Add(this.simpleButton2);
            this.layoutControl.Dock = DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroupRoot;
            this.layoutControl.Size = new System.Drawing.Size(360, 320);
            this.layoutControl.TabIndex = 0;
            // 
            // labelControl
            // 
            this.labelControl.Name = "labelControl";
            this.labelControl.Size = new System.Drawing.Size(340, 20);
            this.labelControl.StyleController = this.layoutControl;
            // 
            // scrollableControl
            // 
            this.scrollableControl.Controls.Add(this.selectDialogControl);
            this.scrollableControl.Name = "scrollableControl";
            this.scrollableControl.Size = new System.Drawing.Size(340, 226);
            this.scrollableControl.TabIndex = 1;
            // 
            // selectDialogControl
            // 
            this.selectDialogControl.Dock = DockStyle.Top;
            this.selectDialogControl.Name = "selectDialogControl";
            this.selectDialogControl.TabIndex = 0;
            // 
            // simpleButton3
            // 
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(76, 26);
            this.simpleButton3.StyleController = this.layoutControl;
            this.simpleButton3.TabIndex = 2;
            this.simpleButton3.Text = "全选";
            this.simpleButton3.Click += new EventHandler(this.simpleButton3_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(76, 26);
            this.simpleButton1.StyleController = this.layoutControl;
            this.simpleButton1.TabIndex = 3;
            this.simpleButton1.Text = "确定";
            this.simpleButton1.Click += new EventHandler(this.simpleButton1_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.DialogResult = DialogResult.Cancel;
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(76, 26);
            this.simpleButton2.StyleController = this.layoutControl;
            this.simpleButton2.TabIndex = 4;
            this.simpleButton2.Text = "取消";
            // 
            // layoutControlGroupRoot
            // 
            this.layoutControlGroupRoot.GroupBordersVisible = false;
            this.layoutControlGroupRoot.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem4,
            this.simpleSeparator,
            this.layoutControlItem3,
            this.emptySpaceItem1,
            this.layoutControlItem5,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.emptySpaceItem2});
            this.layoutControlGroupRoot.Name = "layoutControlGroupRoot";
            this.layoutControlGroupRoot.Size = new System.Drawing.Size(360, 320);
            this.layoutControlGroupRoot.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.labelControl;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(340, 24);
            this.layoutControlItem4.TextVisible = false;
            // 
            // simpleSeparator
            // 
            this.simpleSeparator.Location = new System.Drawing.Point(0, 24);
            this.simpleSeparator.Name = "simpleSeparator";
            this.simpleSeparator.Size = new System.Drawing.Size(340, 2);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.scrollableControl;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(340, 230);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 256);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(100, 30);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.simpleButton3;
            this.layoutControlItem5.Location = new System.Drawing.Point(100, 256);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(80, 30);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.simpleButton1;
            this.layoutControlItem1.Location = new System.Drawing.Point(180, 256);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(80, 30);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.simpleButton2;
            this.layoutControlItem2.Location = new System.Drawing.Point(260, 256);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(80, 30);
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 286);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(340, 14);
            // 
            // SelectDialog
            // 
            this.AcceptButton = this.simpleButton1;
            this.CancelButton = this.simpleButton2;
            this.ClientSize = new System.Drawing.Size(360, 320);
            this.Controls.Add(this.layoutControl);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.SelectDialog_Load);
            ((ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            this.scrollableControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool spawn)
        {
            // Designer components are released only on explicit disposal, when spawn is true.
            if (spawn && components != null)
            {
                components.Dispose();
            }
            base.Dispose(spawn);
        }

        #region  - form state data support -

        // Class for cross pages.
        public class SCrossPageData
        {
            // Caption can be sent between pages.
            public string sCaption
            {set
                {
                
                      m_BaseModel = value;
                               }
                get
                {
                    
                    return  m_BaseModel; 
                       }
            }

            // JObject can be sent between pages.
            public JObject JsonData
            {
                set
                {
                 
                     m_RulesModel = value;
                }
                get
                {
                
                    return  m_RulesModel; 
                       }
            }
  private JObject m_RulesModel;
            /// <summary>
            /// Called on OK with the selected values. Returning true lets the dialog close;
            /// returning false keeps it open.
            /// </summary>
            public Func<List<string>, bool> RefreshPageAction
            {
                set
                {
                
                      _RoleModel = value;
                               }
                get
                {
                    
                    return  _RoleModel; 
                       }
            }
  private Func<List<string>, bool> _RoleModel;
private string m_BaseModel;
        }
        #endregion
    }
}
