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
        /// Because SCrossPageData is a class, the dialog keeps the caller's own instance, so
        /// changes made through either side are visible to both.
        /// </summary>
        private SCrossPageData initialModel;
        private IContainer components;
        private SimpleButton simpleButton1;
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

                // No check is made here, so null is accepted.
                initialModel = value;
               }
            get
            {



                return initialModel;
            }
        }

        public SelectDialog()
        {


           }

        protected override void Dispose(bool spawn)
        {
            // Managed components are released only on explicit disposal, not from the finalizer
            // path.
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
                // Stores the JObject reference as given, so later edits to the JSON are seen by
                // every page holding it.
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
            /// Takes the list of chosen values and refreshes the calling page. It stays null until
            /// a page assigns it, and invoking it while null throws NullReferenceException.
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
