using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    public static class GridViewExtensions_ZeroIntValueNoDisplay
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEvent_ZeroIntValueNoDisplay(this GridView view, List<string> fieldNames)
        {
            // Every call adds another handler to the view. The list is read on each draw, so later
            // changes to it take effect at once.
            view.CustomDrawCell += delegate (object sender, RowCellCustomDrawEventArgs e)
            {
                if (e.Column != null)
                {
                    int num;
                    // A null list hides nothing. Field names must match exactly, including case.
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
                        // Only text that parses as an int and equals zero is hidden; all other
                        // text shows as is.
                        if (e.DisplayText.TryParseToInt(out var _val, default(int)) && _val == 0)
                        {
                            e.DisplayText = string.Empty;
                        }
                    }
                }
            };
        }
    }
}
