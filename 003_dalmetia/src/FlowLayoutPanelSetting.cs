/*
 * Forwards mouse-wheel turns over a FlowLayoutPanel to an XtraScrollableControl, one scroll step
 * per event.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace dalmetia
{
    /// <summary>
    /// 将FlowLayoutPanel的鼠标滚轮消息传递给承载它的可滚动控件
    /// </summary>
    public class FlowLayoutPanelSetting
    {
        public static void Setting(FlowLayoutPanel asset, XtraScrollableControl reg) {
            // 滚动滚轮时让可滚动控件随之滚动
            asset.MouseWheel += (sender, e) => {
                // A positive Delta scrolls up; a Delta of zero also scrolls down.
                if (e.Delta > 0) {
                    reg.ScrollUp();
                }
                else {
                    reg.ScrollDown();
                }
            };
        }
    }
}
