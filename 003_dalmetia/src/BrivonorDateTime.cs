using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace dalmetia
{
    public class BrivonorDateTime : XtraUserControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.DateEdit dateEdit;
        private DevExpress.XtraEditors.TimeEdit timeEdit;

        internal static BrivonorDateTime instance;

        /// <summary>
        /// The static constructor has already run PrepareStatics, so each new control runs it once
        /// more.
        /// </summary>
        public BrivonorDateTime()
        {
            PrepareStatics();
            InitializeComponent();
        }
        /// <summary>
        /// The time part typed in the time editor joins the date kept by the date editor.
        /// </summary>
        private void TimeEdit_EditValueChanged(object sender, EventArgs e)
        {
            this.dateEdit.DateTime = this.dateEdit.DateTime.Date + this.timeEdit.Time.TimeOfDay;
        }
        /// <summary>
        /// new hides object.ToString instead of overriding it; calls through an object reference,
        /// string.Format or interpolation still get the base result.
        /// </summary>
        public new string ToString()
        {
            return this.BestDateTime.ToString("yyyy-MM-dd HH:mm:ss");
        }
        /// <summary>
        /// The date of the date editor with the time of the time editor.
        /// </summary>
        public System.DateTime BestDateTime
        {
            get
            {
                return this.dateEdit.DateTime.Date + this.timeEdit.Time.TimeOfDay;
            }
            set
            {
                this.dateEdit.DateTime = value;
                this.timeEdit.Time = value;
            }
        }
        protected override void Dispose(bool updateconfig)
        {
            if (updateconfig && components != null)
            {
                components.Dispose();
            }
            base.Dispose(updateconfig);
        }
        private void InitializeComponent()
        {
            this.components = new Container();
            this.dateEdit = new DevExpress.XtraEditors.DateEdit();
            this.timeEdit = new DevExpress.XtraEditors.TimeEdit();
            ((ISupportInitialize)(this.dateEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.timeEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dateEdit
            // 
            this.dateEdit.Dock = DockStyle.Fill;
            this.dateEdit.EditValue = System.DateTime.Today;
            this.dateEdit.Name = "dateEdit";
            this.dateEdit.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.dateEdit.Size = new System.Drawing.Size(120, 20);
            this.dateEdit.TabIndex = 0;
            // 
            // timeEdit
            // 
            this.timeEdit.Dock = DockStyle.Right;
            this.timeEdit.EditValue = System.DateTime.Today;
            this.timeEdit.Name = "timeEdit";
            this.timeEdit.Properties.Buttons.Clear();
            this.timeEdit.Properties.DisplayFormat.FormatString = "HH:mm:ss";
            this.timeEdit.Size = new System.Drawing.Size(80, 20);
            this.timeEdit.TabIndex = 1;
            this.timeEdit.EditValueChanged += new EventHandler(this.TimeEdit_EditValueChanged);
            // 
            // BrivonorDateTime
            // 
            this.Controls.Add(this.dateEdit);
            this.Controls.Add(this.timeEdit);
            this.Name = "BrivonorDateTime";
            this.Size = new System.Drawing.Size(200, 20);
            ((ISupportInitialize)(this.dateEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.timeEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Runs once before first use of the type; here InitializeStatics comes before
        /// PrepareStatics.
        /// </summary>
        static BrivonorDateTime()
        {
            dalmetia.Strategies.SchemaStrategy.CheckObserver();
            InitializeStatics();
            PrepareStatics();
            CompleteStatics();
        }

        internal static void PrepareStatics()
        {
        }

        internal static void ReleaseStatics()
        {
        }

        internal static bool HasInstance()
        {
            return true;
        }

        internal static BrivonorDateTime GetInstance()
        {
            return default(BrivonorDateTime);
        }

        internal static object GetObject(int index)
        {
            return default(object);
        }

        internal static object RegisterObject(object value)
        {
            return default(object);
        }

        internal static void InitializeStatics()
        {
        }

        internal static void CompleteStatics()
        {
        }
    }

}
