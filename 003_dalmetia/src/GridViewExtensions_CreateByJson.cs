/*
 * Builds a grid's columns from a JSON array of column descriptions and keeps column captions and
 * settings in line with a column configuration. CreateByJson clears the view and sets the
 * focus-cell look. For each array entry it then adds a column and applies the entry's type
 * settings, stopping at the first failure. BindEvent_ColumnConfChanged hooks each configuration
 * row's property changes and the header painting, so conf edits and null rules show in the grid.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json.Linq;
using System.Linq;
using System;

namespace dalmetia
{
    public static partial class GridViewExtensions_CreateByJson
    {
        // For Fill ColumnMatrix By Json
        public static bool CreateByJson(this GridView param, JArray counter, Action consumer = null, Action<GridColumn, int> columnCallback = null)
        {
            if (param == null || counter == null)
                return false;
            ClearData(param);
            param.SetShowFocusRect(true);

            CallCallback(null);

            // Returns false at the first entry that fails, keeping the columns added before it; an
            // empty array leaves the view cleared and returns true.
            for (int i = 0; i < counter.Count; i++)
            {
                if (!param.VisitColumnInfo(counter[i], consumer, columnCallback))
                    return false;
            }
            return true;
        }

        // For VisitColumnInfo
        private static bool VisitColumnInfo(this object key, object selection, Action dir = null, Action<GridColumn, int> t2 = null)
        {
            // A null entry in the array fails here and stops CreateByJson.
            if (key == null || selection == null)
                return false;
            if (!(key as GridView).AddColumn(t2))
                return false;

            // An entry that is not a JObject reaches SetColumnType as null.
            SetColumnType(selection as JObject, key as GridView, dir);

            return true;
        }

        private static void CallCallback(object res)
        {
        }

        // For Change Column By ColConf
        public static void BindEvent_ColumnConfChanged(this GridView instance, IGridConfBase result)
        {
            if (instance == null || result == null)
                return;
            // A change to a row of the conf reaches the column that row names: caption, width
            // and visibility.
            if (result.JArrGridConf != null)
            {
                // Only rows present at this call get a handler, and each call adds another set of
                // handlers, so bind once per view and conf.
                foreach (JObject row in result.JArrGridConf.OfType<JObject>())
                {
                    row.PropertyChanged += (o, e) =>
                    {
                        // The conf is rebuilt from the row on each change, so it reflects the
                        // row's current values.
                        GridConfCol conf = new GridConfCol(row);
                        GridColumn column = instance.Columns.ColumnByFieldName(conf.FieldName);
                        if (column != null)
                            SetColumnConf(column, conf);
                    };
                }
            }
            instance.CustomDrawColumnHeader += (o, e) =>
            {
                GridColumn col = e.Column;
                if (col == null)
                    return;

                // The conf row is found by the column's field name. A header with no matching conf
                // keeps its caption unchanged.
                IGridConfColBase conf = result.ItemsById(col.FieldName, true) as IGridConfColBase;

                if (conf == null)
                    return;
                NullException expressionImporter = new NullException();

                // Runs at every header paint; statuses other than NotNull and Required leave the
                // caption as drawn.
                switch (conf.CastNullException(expressionImporter))
                {
                    case ENullStatus.NotNull:
                        // Remove Required Symbol
                        e.Info.Caption = RA.Lng.TR($"{e.Info.Caption}");
                        // Takes the first item RA.ListX yields for the caption and the same red
                        // asterisk markup that the Required case appends.
                        e.Info.Caption = RA.Lng.TR($"{RA.ListX(e.Info.Caption, "<color #FF0000>*</color>", "").FirstOrDefault()}");
                        break;
                    case ENullStatus.Required:
                        // Add Required Symbol
                        e.Info.Caption = RA.Lng.TR($"{e.Info.Caption}");
                        e.Info.Caption = RA.Lng.TR($"{e.Info.Caption}<color #FF0000>*</color>");
                        break;
                    default:
                        break;
                }
            };
        }
    }
}
