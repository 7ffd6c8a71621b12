/*
 * Hides the arrow part of a DevExpress DropDownButton so it shows as a plain button.
 */
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace dalmetia
{
    public class DropDownButtonSetting
    {
        public static void Setting(DropDownButton init) {
            // 去除按钮箭头图标
            init.ShowArrowButton = DevExpress.Utils.DefaultBoolean.False;
        }
    }
}
