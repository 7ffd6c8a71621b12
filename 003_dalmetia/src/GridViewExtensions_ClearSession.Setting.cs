using DevExpress.XtraGrid.Views.Grid;

namespace dalmetia
{
    public static partial class GridViewExtensions_ClearSession
    {
        /// <summary>
        /// Takes the record of that row out of the grid's data source.
        /// </summary>
        private static void ClearSetting(GridView view, int rowHandle)
        {
            if (view.IsValidRowHandle(rowHandle))
                view.DeleteRow(rowHandle);
        }
    }
}
