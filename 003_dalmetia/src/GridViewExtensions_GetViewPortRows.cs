/*
 * Counts how many full data rows fit in a grid's visible area. It takes the control's client
 * height, subtracts the column header and footer bands when they are shown, and divides by the row
 * height from GetRowHeight.
 */
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    public static class GridViewExtensions_GetViewPortRows
    {
        /// <summary>
        /// The whole rows that fit in the grid between the column headers and the footer, each
        /// GetRowHeight high; a header or footer without its own height takes one row's.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetViewPortRows(this GridView view)
        {
            if (view == null || view.GridControl == null)
                return 0;
            // GetRowHeight with no reserve is at least 1 here, so the division below is never by
            // zero.
            int rowHeight = view.GetRowHeight();
            int height = view.GridControl.ClientSize.Height;
            if (view.OptionsView.ShowColumnHeaders)
                height -= view.ColumnPanelRowHeight > 0 ? view.ColumnPanelRowHeight : rowHeight;
            if (view.OptionsView.ShowFooter)
                height -= view.FooterPanelHeight > 0 ? view.FooterPanelHeight : rowHeight;
            // Integer division drops a partial row, and Max keeps the result at 0 when the control
            // is shorter than its bands. Example: height 300, headers and footer shown without
            // their own heights, rows of 21: 300 - 21 - 21 = 258, and 258 / 21 = 12.
            return Math.Max(0, height / rowHeight);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static GridViewExtensions_GetViewPortRows()
        {
            dalmetia.Strategies.SchemaStrategy.CheckObserver();
            CalcField();
            ValidateField();
            LogoutField();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int StopField(object value)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ListField()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CalcField()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ValidateField()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogoutField()
        {
        }
    }
}
