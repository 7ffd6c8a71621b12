using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// 功能描述:GridView扩展-清除会话中特定记录
    /// </summary>
    public static partial class GridViewExtensions_ClearSession
    {
        /// <summary>
        /// 清除会话中特定记录:-1表示LastItem 0表示FirstItem
        /// </summary>
        /// <param name="view"></param>
        public static int ClearSession(this GridView view, int rowHandle, bool comparedir)
        {
            // -1 selects the last data row. With no rows this is -1 again. Other values pass
            // through and are returned as given; a handle with no row clears nothing.
            if (rowHandle==-1)
            {
                rowHandle = view.DataRowCount - 1;
                ClearSetting(view, rowHandle);
                return rowHandle;
            }
            else
            {
                ClearSetting(view, rowHandle); ;
                return rowHandle;
            }
           
        }
    }
}
