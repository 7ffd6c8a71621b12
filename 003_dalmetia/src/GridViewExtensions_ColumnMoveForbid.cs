/*
 * Locks column order in a grid view by clearing the view-wide column-moving option and each
 * column's own move flag. A null view is left alone and reported with false.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    public static class GridViewExtensions_ColumnMoveForbid {
        /// <summary>
        /// The user can no longer drag the view's columns to other places; false for no view.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ColumnMoveForbid(this GridView view) {
            // Returning false for null lets callers tell a skipped view from a locked one.
            if (view == null)
                return false;
            view.OptionsCustomization.AllowColumnMoving = false;
            // The loop only reaches the columns present now, so columns added later keep their own
            // AllowMove.
            foreach (GridColumn column in view.Columns)
                column.OptionsColumn.AllowMove = false;
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool QueryField()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static GridViewExtensions_ColumnMoveForbid()
        {
            dalmetia.Strategies.SchemaStrategy.CheckObserver();
            dalmetia.Strategies.SchemaStrategy.SetupObserver();
            CountField();
            PrepareField();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CountField()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PrepareField()
        {
        }
    }
}
