using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    public static class GridViewExtensions_ZeroDecimalValueNoDisplay
    {
        /// <summary>
        /// Each call adds one more CustomDrawCell handler. Only the text drawn in the cell is
        /// blanked; the cell value itself stays.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEvent_ZeroDecimalValueNoDisplay(this GridView view, List<string> fieldNames)
        {
            view.CustomDrawCell += delegate (object sender, RowCellCustomDrawEventArgs e)
            {
                if (e.Column != null)
                {
                    int num;
                    // A null field list hides nothing in any column.
                    if (fieldNames == null)
                    {
                        num = 0;
                    }
                    else
                    {
                        num = ((from o in fieldNames
                                where o == e.Column.FieldName
                                select o).Count<string>() > 0 ? 1 : 0);
                    }
                    if (num != 0)
                    {
                        // The parsed value is compared rather than the text, so "0", "0.00" and
                        // "0.0000" are all hidden.
                        if (e.DisplayText.TryParseToDecimal(out var _val, default(decimal)) && _val == decimal.Zero)
                        {
                            e.DisplayText = string.Empty;
                        }
                    }
                }
            };
        }
    }
}
