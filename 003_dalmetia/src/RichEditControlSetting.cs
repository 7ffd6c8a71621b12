/*
 * Locks a RichEditControl to read-only, replaces its content with a fixed notice, and returns the
 * resulting ReadOnly flag.
 */
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Commands;

namespace dalmetia
{
    /// <summary>
    /// 这是关于文本编辑器的控件的规范
    /// </summary>
    public class RichEditControlSetting{
        /// <summary>
        /// 规范性文本编辑器，用于需要编辑的领域
        /// </summary>
        public static bool Setting(RichEditControl first) {
            // 文本编辑器使用只读模式进行下发
            first.ReadOnly = true;
            // Setting Text replaces whatever document the control held.
            first.Text = "本单据已经下发到MES(GSM)系统内，无法自动编辑，可按下确认键或键盘右侧的回车键返回。";
            return first.ReadOnly;
        }

    }
}
