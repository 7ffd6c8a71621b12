using DevExpress.XtraGrid.Views.Grid;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    /// <summary>
    /// Column-move extension for GridView.
    /// </summary>
    public static class GridViewExtensions_ColumnMoveForbid {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ColumnMoveForbid(this GridView view) {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool QueryField()
        {
            return true;
        }

        /// <summary>
        /// Runs once, before the first use of this class. The two SchemaStrategy calls come before
        /// the local setup calls.
        /// </summary>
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
