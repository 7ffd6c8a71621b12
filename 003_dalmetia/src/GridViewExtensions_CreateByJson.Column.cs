using System;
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
        /// Applies one column entry of the grid configuration to the column added last:
        /// BUSINESS_FIELD_NAME names the field and its caption,
        /// HIDE_FIELD_DEFAULT_Y_N "Y" hides it, ONLYSHOW "Y" makes it read-only and DISPLAY_WIDTH
        /// sets its width. done runs after each entry.
        /// </summary>
        private static void SetColumnType(JObject entry, GridView view, Action done)
        {
            if (view == null || view.Columns.Count == 0)
                return;
            GridColumn column = view.Columns[view.Columns.Count - 1];
            if (entry != null)
            {
                string field = entry.Value<string>("BUSINESS_FIELD_NAME");
                column.FieldName = field;
                column.Caption = field;
                column.Visible = entry.Value<string>("HIDE_FIELD_DEFAULT_Y_N") != "Y";
                column.OptionsColumn.AllowEdit = entry.Value<string>("ONLYSHOW") != "Y";
                int? width = entry.Value<int?>("DISPLAY_WIDTH");
                if (width.HasValue && width.Value > 0)
                    column.Width = width.Value;
            }
            if (done != null)
                done();
        }
    }
}
