/*
 * Looks up items and hosted controls in a DevExpress LayoutControl or group, returning null
 * instead of throwing when nothing matches. The name-based lookups scan the Items collection in
 * order and return the first hit. The control-based lookups use the library's GetItemByControl and
 * keep only results that are LayoutControlItems.
 */
using DevExpress.XtraLayout;
using System.Linq;
using System.Windows.Forms;

namespace dalmetia
{
    public static class LayoutExtensions_Find
    {
        public static T FindLayoutItemEx<T>(this LayoutControl ctl, string strItemName) where T : LayoutControlItem
        {
            // This is a linear scan in collection order: the first item that is both a T and has
            // exactly this Name wins, so duplicate names resolve to the earliest one.
            for (int i = 0; i < ctl.Items.Count; i++)
            {
                if (ctl.Items[i] is T && ctl.Items[i].Name == strItemName)
                {
                    return (T)ctl.Items[i];
                }
            }
            return null;
        }

        public static LayoutControlItem FindLayoutItemByControlNameEx(this LayoutControl ctlLayoutControl, string strControlName)
        {
            LayoutControlItem item = ctlLayoutControl.Items.Cast<BaseLayoutItem>().Where(o => o is LayoutControlItem).Cast<LayoutControlItem>().FirstOrDefault(o =>
            {
                // Items that host no control are skipped rather than dereferenced.
                return o.Control != null && o.Control.Name == strControlName;
            });

            return item;
        }

        public static LayoutControlItem FindLayoutItemByControlEx(this LayoutControl ctlLayoutControl, Control ctlTarget)
        {
            LayoutControlItem item = ctlLayoutControl.Items.Cast<BaseLayoutItem>().Where(o => o is LayoutControlItem).Cast<LayoutControlItem>().FirstOrDefault(o =>
            {
                // This is a reference comparison, so only the item hosting this exact Control
                // instance matches; a null ctlTarget matches the first item whose Control is null.
                return o.Control == ctlTarget;
            });

            return item;
        }
        public static T FindControlEx<T>(this LayoutControl ctlLayoutControl, string strControlName) where T : Control
        {
            Control control = ctlLayoutControl.Items.Cast<BaseLayoutItem>().Where(o => o is LayoutControlItem).Cast<LayoutControlItem>().Where(o =>
            {
                return o.Control != null && o.Control.Name == strControlName;
            }).Select(o => o.Control).FirstOrDefault();

            // When nothing matches, null casts to null. A matched control that is not a T makes
            // this cast throw, so T must be the control's real type or a base of it.
            return (T)control;
        }
        public static LayoutControlItem GetLayoutItem(this LayoutControl lc, Control controlToAttach)
        {
            BaseLayoutItem item = lc.GetItemByControl(controlToAttach);
            // GetItemByControl yields a BaseLayoutItem; anything that is not a LayoutControlItem,
            // including null, comes back as null.
            if (item is LayoutControlItem)
            {
                return (LayoutControlItem)item;
            }
            else
            {
                return null;
            }
        }

        public static LayoutControlItem GetLayoutItemInGroup(this LayoutControlGroup group, Control pControl)
        {
            // Same filtering as GetLayoutItem, but the lookup is asked of the group instead of the
            // whole LayoutControl.
            BaseLayoutItem item = group.GetItemByControl(pControl);

            if (item is LayoutControlItem)
            {
                return (LayoutControlItem)item;
            }
            else
            {
                return null;
            }
        }
    }
}
