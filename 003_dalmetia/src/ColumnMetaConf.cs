/*
 * A class that holds only string constants, each one spelled the same as its own value, so the key
 * text for a column setting comes from one named member.
 */
namespace dalmetia
{
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;

    using DevExpress.Data;
	using DevExpress.XtraBars.Docking2010;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraEditors.DXErrorProvider;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraLayout;
	using DevExpress.XtraTreeList;
	using DevExpress.XtraTreeList.Columns;
	using Microsoft.CSharp.RuntimeBinder;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Linq;

	/// <summary>
	/// The class has no instance state or logic; it only supplies these names.
	/// </summary>
	public class ColumnMetaConf
	{
		/// <summary>
		/// Changing one of these values changes the key text at every place that uses the constant,
		/// while the identifier stays the same.
		/// </summary>
		public const string FieldName = "FieldName";
		public const string StdCaption = "StdCaption";
		public const string ShowCaption = "ShowCaption";
        public const string IsChecked = "IsChecked";
        public const string FooterStat = "FooterStat";
        public const string IsFixedCol = "IsFixedCol";
        public const string IsEditCol = "IsEditCol";
        public const string DotRound = "DotRound";
        public const string DefWidth = "DefWidth";
        public const string MaxWidth = "MaxWidth";
        public const string MinWidth = "MinWidth";
        public const string Name = "Name";
	}
}
