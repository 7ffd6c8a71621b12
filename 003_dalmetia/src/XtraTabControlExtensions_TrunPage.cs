/*
 * Extensions for moving an XtraTabControl's selection one page back or forward, and for testing
 * whether it sits on the first or last page. The step methods change the selection only inside the
 * page range and return whether they moved.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace dalmetia
{
    public static class XtraTabControlExtensions_TrunPage
    {
        #region 页面的翻页处理

        /// <summary>
        /// 返回至上一页
        /// </summary>
        /// <param name="config"> </param>
        /// <returns></returns>
        public static bool GotoPreviousPageEx(this XtraTabControl config)
        {
            // At index 0 nothing changes and false is returned.
            if (config.SelectedTabPageIndex > 0)
            {
                config.SelectedTabPageIndex = config.SelectedTabPageIndex - 1;
                return true;
            }

            return false;
        }
        /// <summary>
        /// 调转到下一页
        /// </summary>
        /// <param name="i"> </param>
        /// <returns></returns>
        public static bool GotoNextPageEx(this XtraTabControl i)
        {
            // With 3 pages, index 1 moves to 2 and returns true; at index 2, the last page, it
            // returns false and the selection stays.
            if (i.SelectedTabPageIndex < i.TabPages.Count - 1)
            {
                i.SelectedTabPageIndex = i.SelectedTabPageIndex + 1;
                return true;
            }

            return false;
        }

        /// <summary>
        /// 判断：是否是第1页？
        /// </summary>
        /// <param name="reference"></param>
        /// <returns></returns>
        public static bool IsFirstPageEx(this XtraTabControl reference) { return reference.SelectedTabPageIndex == 0; }
        /// <summary>
        /// 判断：是否是最后一页
        /// </summary>
        /// <param name="setup"></param>
        /// <returns></returns>
        public static bool IsLastPageEx(this XtraTabControl setup) { return setup.SelectedTabPageIndex == setup.TabPages.Count - 1; }

        #endregion
    }
}
