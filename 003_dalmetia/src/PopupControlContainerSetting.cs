using DevExpress.XtraEditors;
using DevExpress.XtraBars;

namespace dalmetia
{
    /// <summary>
    /// 弹出菜单管理模块
    /// </summary>
    public class PopupControlContainerSetting
    {
        /// <summary>
        /// This is an instance method, so it needs a PopupControlContainerSetting object, unlike
        /// the static Setting methods.
        /// </summary>
        public void Setting(PopupControlContainer value) {
            // A plain popup that sizes to its content and closes on a click outside it.
            value.AutoSize = true;
            value.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            value.ShowCloseButton = false;
            value.ShowSizeGrip = false;
            value.CloseOnOuterMouseClick = true;
        }
    }
}
