using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    public static class GridViewExtensions_XIntValueNoDisplay
    {
        /// <summary>
        /// Blanks the shown text of cells in the listed columns when it equals the given number
        /// written as text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEvent_XIntValueNoDisplay(this GridView view, int hiddenValue, List<string> fieldNames)
        {
            view.CustomDrawCell += delegate (object sender, RowCellCustomDrawEventArgs e)
            {
                if (e.Column != null)
                {
                    int num;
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
                        // This compares text, not numbers, so any display format on the column
                        // stops the match; with 5, the text "5" is hidden but "5.00" or "005" is
                        // not.
                        if (e.DisplayText == hiddenValue.ToString())
                        {
                            e.DisplayText = string.Empty;
                        }
                    }
                }
            };
        }
    }
}
