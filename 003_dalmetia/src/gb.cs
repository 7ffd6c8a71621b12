using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Tile;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Security.Cryptography;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using dalmetia.Properties;
using dalmetia.Strategies;

  class gb
  {
    /// <summary>
    /// Runs once, on first use of gb, so CheckObserver always completes before the setup in
    /// ManageExporter.
    /// </summary>
    static gb()
    {
      SchemaStrategy.CheckObserver();
      ManageExporter();
    }
    internal static void ManageExporter()
    {
      SchemaStrategy.SetupObserver();
    }
  }
