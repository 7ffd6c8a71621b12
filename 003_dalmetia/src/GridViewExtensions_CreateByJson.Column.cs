using System;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json.Linq;

namespace dalmetia
{
    public static partial class GridViewExtensions_CreateByJson
    {
        /// <summary>
        /// Removes every column of the view.
        /// </summary>
        private static void ClearData(GridView view)
        {
            view.Columns.Clear();
        }

        /// <summary>
        /// Applies one column entry of the grid configuration (read as a GridConfCol) to the
        /// column added last: field, name, caption, visibility, editing, widths, fixing, export,
        /// DataType (a ColumnType name), DotRound decimals and the FooterStat summary, which shows
        /// the footer. done runs after each entry.
        /// </summary>
        private static void SetColumnType(JObject entry, GridView view, Action done)
        {
            if (view == null || view.Columns.Count == 0)
                return;
            GridColumn column = view.Columns[view.Columns.Count - 1];
            if (entry != null)
            {
                GridConfCol conf = new GridConfCol(entry);
                column.FieldName = conf.FieldName;
                if (conf.Name != null)
                    column.Name = conf.Name;
                SetColumnConf(column, conf);
                column.OptionsColumn.AllowEdit = conf.Editable;
                column.MinWidth = conf.MinWidth;
                column.MaxWidth = conf.MaxWidth;
                column.Fixed = conf.IsFixedCol ? FixedStyle.Left : FixedStyle.None;
                column.OptionsColumn.Printable = conf.IsExported ? DefaultBoolean.Default : DefaultBoolean.False;
                if (conf.DataType == ColumnType.TypeBool)
                    column.ColumnEdit = new RepositoryItemCheckEdit();
                if (conf.DataType == ColumnType.TypeInt32 || conf.DotRound.HasValue)
                {
                    column.DisplayFormat.FormatType = FormatType.Numeric;
                    column.DisplayFormat.FormatString = "N" + (conf.DotRound ?? 0);
                    column.SummaryItem.DisplayFormat = "{0:" + column.DisplayFormat.FormatString + "}";
                }
                column.SummaryItem.SummaryType = conf.FooterStat;
                if (conf.FooterStat != SummaryItemType.None)
                    view.OptionsView.ShowFooter = true;
            }
            if (done != null)
                done();
        }

        /// <summary>
        /// Gives the column the conf row's caption, width and visibility; a value it already has
        /// is not set again.
        /// </summary>
        private static void SetColumnConf(GridColumn column, GridConfCol conf)
        {
            string caption = RA.Lng.TR(conf.Caption);
            if (column.Caption != caption)
                column.Caption = caption;
            if (conf.Width > 0 && column.Width != conf.Width)
                column.Width = conf.Width;
            if (column.Visible != conf.Visible)
                column.Visible = conf.Visible;
        }
    }
}
