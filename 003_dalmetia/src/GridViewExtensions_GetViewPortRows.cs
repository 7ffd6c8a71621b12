using DevExpress.XtraGrid.Views.Grid;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    /// <summary>
    /// Viewport row count helper for GridView.
    /// </summary>
    public static class GridViewExtensions_GetViewPortRows
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetViewPortRows(this GridView view)
        {
            return 0;
        }

        /// <summary>
        /// Runs once, before the first member of this class is used. CheckObserver runs first, then
        /// CalcField, ValidateField and LogoutField in that order.
        /// </summary>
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
