using DevExpress.XtraGrid.Views.Grid;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    public static class GridViewSetting_WideOrNarrow
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetWideTable(this GridView init)
        {
            GridViewActualize.ControlforTableScalebyWide(init);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetNarrowTable(this GridView reference)
        {
            GridViewActualize.ControlforTableScalebynarrow(reference);
        }
    }
}
