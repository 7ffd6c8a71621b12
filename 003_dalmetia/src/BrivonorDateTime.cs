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
        }
        private void TimeEdit_EditValueChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// new hides object.ToString instead of overriding it; calls through an object reference,
        /// string.Format or interpolation still get the base result.
        /// </summary>
        public new string ToString()
        {
            return default(string);
        }
        public System.DateTime BestDateTime
        {
            get
            {
                return default(System.DateTime);
            }
            set
            {
            }
        }
        protected override void Dispose(bool updateconfig)
        {
        }
        private void InitializeComponent()
        {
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
