/*
 * Gives the pixel height of one data row for layout sums. It falls back to a fixed default when
 * the view has no explicit row height and adds an optional margin.
 */
using DevExpress.XtraGrid.Views.Grid;
using System.Runtime.CompilerServices;
using dalmetia.Infrastructures.Extensions;
using dalmetia.Infrastructures.Infrastructures;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;


namespace dalmetia {
    public static class GridViewExtensions_GetRowHeight
    {
        /// <summary>
        /// The view's RowHeight, or defaultRowHeight while it is not set, plus reserve pixels.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetRowHeight(this GridView view, int reserve = 0, int defaultRowHeight = 21)
        {
            // A RowHeight of 0 or below counts as unset. Example: RowHeight -1 with reserve 4
            // gives 21 + 4 = 25, and RowHeight 30 with reserve 0 gives 30. The result stays
            // positive unless reserve is negative enough to cancel it.
            return (view.RowHeight > 0 ? view.RowHeight : defaultRowHeight) + reserve;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool PushField()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static GridViewExtensions_GetRowHeight()
        {
            dalmetia.Strategies.SchemaStrategy.CheckObserver();
            AddField();
            CreateField();
            VerifyField();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddField()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CreateField()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void VerifyField()
        {
        }
    }
}
