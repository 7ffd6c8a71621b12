/*
 * Extensions that show or hide an XtraTabControl's tab headers and report whether they are shown.
 * Setting headers either way also docks the control to fill its parent and places the headers at
 * the top.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace dalmetia
{
    public static class XtraTabControlExtensions_Base
    {
        #region 获取或设置页的页头是否显示
        /// <summary>
        /// 设置选项卡方式的页头显示否？
        /// </summary>
        /// <param name="task"></param>
        /// <param name="visible"></param>
        public static void SetTabHeaderVisibleEx(this XtraTabControl task, bool visible)
        {
            // Both branches set the same dock and header location; only ShowTabHeader differs.
            if (visible == true)
            {
                task.Dock = System.Windows.Forms.DockStyle.Fill;
                task.HeaderLocation = TabHeaderLocation.Top;
                task.ShowTabHeader = DefaultBoolean.True;
            }
            else
            {
                task.Dock = System.Windows.Forms.DockStyle.Fill;
                task.HeaderLocation = TabHeaderLocation.Top;
                task.ShowTabHeader = DefaultBoolean.False;
            }
        }
        /// <summary>
        /// 获取当前页面的页头是否显示
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public static bool GetTabHeaderVisibleEx(this XtraTabControl i)
        {
            // Default counts as visible: any value other than False returns true, so a control
            // whose ShowTabHeader is Default reads as showing headers.
            return i.ShowTabHeader != DefaultBoolean.False;
        }

        #endregion
    }
}
