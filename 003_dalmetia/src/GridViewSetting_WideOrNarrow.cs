using DevExpress.XtraGrid.Views.Grid;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    /// <summary>
    /// These are thin extension wrappers; the scaling itself is done in GridViewTableScale.
    /// </summary>
    public static class GridViewSetting_WideOrNarrow
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetWideTable(this GridView init)
        {
            GridViewTableScale.ScaleByWide(init);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetNarrowTable(this GridView reference)
        {
            GridViewTableScale.ScaleByNarrow(reference);
        }
    }
}
