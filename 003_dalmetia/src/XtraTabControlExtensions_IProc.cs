using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace dalmetia
{
    public static class XtraTabControlExtensions_IProc
    {
        #region 根据序号，获取对应的接口类型

        /// <summary>
        /// 由泛型类型获取一个接口
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="first"></param>
        /// <param name="col_amount"></param>
        /// <returns></returns>
        public static T GetIfc<T>(this XtraTabControl first, int col_amount = -1) where T : class
        {
            // -1 means the selected page. The page's hosted form (or another control) that
            // implements T is the answer; a page without one, or no such page, gives null.
            XtraTabPage page = col_amount < 0 ? first.SelectedTabPage
                : col_amount < first.TabPages.Count ? first.TabPages[col_amount] : null;
            if (page == null) return null;
            foreach (System.Windows.Forms.Control control in page.Controls)
            {
                if (control is T found) return found;
            }
            return null;
        }

        #endregion
    }
}
