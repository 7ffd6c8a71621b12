/*
 * Detaches a control from a LayoutControl in two steps. It first removes the control from its
 * great-grandparent's Controls, then removes its layout item from the item's parent group.
 */
using DevExpress.XtraLayout;
using System.Windows.Forms;

namespace dalmetia
{
    public static class LayoutExtensions_Remove
    {
        public static bool RemoveControlEx(this LayoutControl ctlLayoutControl, Control caller)
        {
            caller.Parent.Parent.Parent.Controls.Remove(caller);// 将宿主先移除LayoutControlItem

            LayoutControlItem item = (LayoutControlItem)ctlLayoutControl.RemoveControl(caller);// 移除LayoutControlItem
            item.Parent.Remove(item);
            item.Parent = null;

            return true;
        }
    }
}
