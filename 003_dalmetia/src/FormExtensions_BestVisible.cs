/*
 * Sets a form's opacity, then shows or hides it by the flag; any exception from either assignment
 * is swallowed, so the call does not throw from them.
 */
using DevExpress.XtraEditors;

namespace dalmetia
{
    /// <summary>
    /// 功能描述:XtraForm扩展-主窗口可见
    /// </summary>
    public static class FormExtensions_BestVisible
    {
        /// <summary>
        /// 主窗口可见性
        /// </summary>
        /// <param name="param"></param>
        /// <param name="issecond"></param>
        public static void SetBestVisible(this XtraForm param, bool issecond)
        {
            try
            {
                param.Opacity = 100;
                param.Visible = issecond;
            }
            catch
            {

            }
        }

    }
}
