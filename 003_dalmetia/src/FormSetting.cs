/*
 * Routes a form's mouse-wheel events to an XtraScrollableControl, so its content scrolls one step
 * up or down per event.
 */
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace dalmetia
{
    /// <summary>
    /// 管理窗体封装类库
    /// </summary>
    public class FormSetting
    {

        /// <summary>
        /// 将窗体的MouseWheel消息传递给可滚动控件实现
        /// </summary>
        /// <param name="form">载体，往往是一个Form</param>
        /// <param name="result">呈现内容的控件，往往是一个ScrollableControl</param>
        public static void SetMouseWhellToScrollableControl(Form form,XtraScrollableControl result)
        {
            // Each call adds one more handler, so calling it twice for the same form scrolls twice
            // per wheel event.
            form.MouseWheel += (object sender, MouseEventArgs e) =>
            {
                // A Delta of exactly zero takes the down branch.
                if (e.Delta > 0)
                {
                    result.ScrollUp();
                }
                else
                {
                    result.ScrollDown();
                }
            };
        }
    }

}
