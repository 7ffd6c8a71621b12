/*
 * Moves a layout item relative to a target item, either inserting it in a given direction or
 * placing it before or after. The core SetItemPosition overload performs the move and reports
 * success as a bool. The other overloads only resolve Controls to their layout items and delegate
 * to it. When item and target don't qualify for a direct move, the target's item is looked up
 * again in the LayoutControl three parent levels above the moved item's control.
 */
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using System.Windows.Forms;

namespace dalmetia
{
    public static class LayoutExtensions_Move
    {
        public static bool SetItemPosition(this LayoutItem item, LayoutItem target, InsertType type, EMoveTypeEx moveType = EMoveTypeEx.Inside)
        {
            if (item != null)
            {
                // The direct path needs a real target that is neither the item nor its parent
                // group, and that sits in a different parent group from the item.
                if (target != null && target != item && target != item.Parent && item.Parent != target.Parent)// 不等于自己，和自己的父节点
                {
                    // InsertTypes is treated as a flag set, so every bit in type must be allowed
                    // by the target. If it isn't, the method returns false without trying the
                    // fallback branch below.
                    if ((target.InsertTypes & type) == type)
                    {
                        switch (moveType)
                        {
                            case EMoveTypeEx.Inside:
                                // Only Inside uses type. Before and After ignore it, even though
                                // it still had to pass the check above.
                                item.Move(target, type);
                                break;

                            case EMoveTypeEx.Before:
                                item.MoveBefore(target);
                                break;

                            case EMoveTypeEx.After:
                                item.MoveAfter(target);
                                break;
                        }
                        return true;
                    }
                }
                // 宿主不在LayoutControl本身，谁包含这个宿主，移动自己
                else if (item.Control.Parent != null && item.Control.Parent.Parent != null && item.Control.Parent.Parent.Parent != null)
                {
                    // The as-cast gives null when that ancestor is not a LayoutControl, and a null
                    // target also yields no item; either case ends in false.
                    LayoutControl ctlLayoutControl = item.Control.Parent.Parent.Parent as LayoutControl;
                    LayoutControlItem itemLayoutControlItem = ctlLayoutControl != null && target != null ? ctlLayoutControl.GetLayoutItem(target.Control) : null;
                    if (itemLayoutControlItem != null)
                    {
                        switch (moveType)
                        {
                            case EMoveTypeEx.Inside:
                                // Unlike the direct path, this branch moves without checking
                                // InsertTypes.
                                item.Move(itemLayoutControlItem, type);
                                break;

                            case EMoveTypeEx.Before:
                                item.MoveBefore(itemLayoutControlItem);
                                break;

                            case EMoveTypeEx.After:
                                item.MoveAfter(itemLayoutControlItem);
                                break;
                        }
                        return true;
                    }
                }
            }
            return false;
        }
        public static bool SetItemPosition(this LayoutItem item, Control ctlTarget, InsertType type, EMoveTypeEx moveType = EMoveTypeEx.Inside)
        {
            if (item != null)
            {
                // The hard cast requires the item's control to sit three parent levels below a
                // LayoutControl; otherwise it throws.
                LayoutItem itemLayoutItemTarget = ((LayoutControl)item.Control.Parent.Parent.Parent).GetLayoutItem(ctlTarget);

                return item.SetItemPosition(itemLayoutItemTarget, type, moveType);
            }
            return false;
        }

        public static bool SetControlPosition(this LayoutControl instance, Control caller, Control ctlTarget, InsertType type, EMoveTypeEx moveType = EMoveTypeEx.Inside)
        {
            LayoutControlItem item = instance.GetLayoutItem(caller);
            LayoutControlItem itemTarget = instance.GetLayoutItem(ctlTarget);

            if (item != null)
            {
                // Both controls are resolved in the same layout. If ctlTarget has no item there,
                // the null target makes SetItemPosition return false.
                return item.SetItemPosition(itemTarget, type, moveType);
            }
            return false;
        }

        public static bool SetControlPosition(this LayoutControl instance, Control ctlTarget, LayoutItem itemTarget, InsertType type, EMoveTypeEx moveType = EMoveTypeEx.Inside)
        {
            // Here the item hosting ctlTarget is the one that moves, placed relative to
            // itemTarget.
            LayoutControlItem item = instance.GetLayoutItem(ctlTarget);

            if (item != null)
            {
                return item.SetItemPosition(itemTarget, type, moveType);
            }
            return false;
        }
    }
}
