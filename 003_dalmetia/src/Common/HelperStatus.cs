using DevExpress.XtraBars.Alerter;
using DevExpress.XtraRichEdit;
using DevExpress.XtraEditors;
using dalmetia.Properties;
using DevExpress.XtraEditors.Filtering;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Tile;
using DevExpress.XtraTreeList;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList.Nodes;
using System.Security.Cryptography;
using dalmetia.Producers;
using dalmetia.Strategies;
using DevExpress.XtraEditors.ViewInfo;

namespace dalmetia.Common
{
    class HelperStatus
    { 
        internal static object m_AttrStatus ;

        private static object ReflectExporter;

        /// <summary>
        /// Runs once per app domain, before the first use of any HelperStatus member; if any step
        /// throws, every later use of the type fails with TypeInitializationException.
        /// </summary>
        static HelperStatus()
        {
            SchemaStrategy.CheckObserver();
            RateExporter();
            SchemaStrategy.ConcatObserver();
            CustomizeExporter();
            ValStatus.PostAlgo();
            // Assigned last, so every call above has finished first; the value is derived from
            // this type's own type handle through the nested QueryInvocation calls.
            m_AttrStatus =
                        StatusValue.QueryInvocation(WriterValue.QueryInvocation
                            (IdentifierSingleton.QueryInvocation(typeof(HelperStatus)
                                    .TypeHandle, IdentifierSingleton.MapTokenizer), WriterValue.RegisterParam), StatusValue.SelectParams);
        }
        internal static void UpdateAlgo(int typemdt)
        {

        }
        public HelperStatus()
        {
            
        }
        internal static bool RunExporter()
        {
            return true;
        }
        internal static HelperStatus FillExporter()
        {
            return null;
        }
        internal static void MoveExporter()
        {
            
        }
        internal static void RateExporter()
        {
            

        }

        internal static void CustomizeExporter()
        {
            
        }
    }
}
