/*
 * Builds and arranges DevExpress layout content on the one LayoutControl each instance holds. It
 * creates editors, labels, buttons, empty-space items and layout items, most of them 24 pixels
 * high, and inserts controls into the root group beside or below earlier items. The new controls
 * and items come back unattached, so a caller places them through AddControlToRightSide,
 * AutoLineOrdered or the LayoutControl's own methods. Name-based methods then find an item by its
 * name and enable, show, hide or click the control it hosts, going through the
 * LayoutExtensions_Enable methods. The static constructor runs the shared setup once, before the
 * type is first used.
 */
using dalmetia.Producers;
using dalmetia.Strategies;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace dalmetia
{
    public class LayoutControlDynamicFactoryEx
    {
        /// <summary>
        /// The LayoutControl every instance method works on. It may be null: AutoOrdered and
        /// AddControlToRightSide then do nothing, while SetEnabled, SetControlVisibleEx and
        /// PerformClick read it without a check and need it set.
        /// </summary>
        LayoutControl dicCallback;
        /// <summary>
        /// Shared by all instances. The static constructor clears it through ResetVisitor, and
        /// QueryVisitor hands it out.
        /// </summary>
        private static LayoutControlDynamicFactoryEx PatchVisitor;

        public LayoutControl LayoutControl_Body {
            get {
                return dicCallback;
            }
            // Assigning a new LayoutControl also calls DoCreate with no visitor, which runs
            // nothing and returns true, so the swap has no further effect on either control.
            set {
                dicCallback = value;
                DoCreate(false, null);
            }
        }
        public LayoutControlDynamicFactoryEx(LayoutControl layoutControl)
        {
            // Stores the control directly instead of through LayoutControl_Body, so DoCreate is
            // not called here; null is accepted.
            this.dicCallback = layoutControl;
        }
        #region auto fill interfaces
        /// <summary>
        /// Puts the given controls or layout items on a new line under the root's items, each to
        /// the right of the one before. False while no LayoutControl is set or when an argument is
        /// neither; with no arguments there is nothing to order, so AddControlToRightSide's call
        /// gives true.
        /// </summary>
        public bool AutoLineOrdered(params object[] arrObj)
        {
            return AutoOrdered(InsertType.Right, arrObj);
        }
        /// <summary>
        /// The same, each under the one before.
        /// </summary>
        public bool AutoVerticalLineOrdered(params object[] arrObj)
        {
            return AutoOrdered(InsertType.Bottom, arrObj);
        }

        private bool AutoOrdered(InsertType insertType, object[] arrObj)
        {
            // Every argument is checked before anything is inserted, so a single argument that is
            // neither a Control nor a BaseLayoutItem leaves the layout untouched rather than
            // half-filled.
            if (dicCallback == null || arrObj.Any(o => !(o is Control) && !(o is BaseLayoutItem)))
                return false;
            BaseLayoutItem previous = null;
            foreach (object obj in arrObj)
            {
                BaseLayoutItem item = obj as BaseLayoutItem;
                // A Control gets a new item named after the control's Name, while an item passed
                // in is added as it is. The first element has no previous item to sit beside.
                if (item == null)
                    item = dicCallback.Root.AddItem(((Control)obj).Name, (Control)obj, previous, insertType);
                else
                    dicCallback.Root.AddItem(item, previous, insertType);
                // Each next element is placed relative to this one. For example, (a, b, c) with
                // Right adds a, then b to the right of a, then c to the right of b.
                previous = item;
            }
            return true;
        }
        #endregion
        #region addcontrol interfaces

        /// <summary>
        /// Inserts the control as a new root item to the right of the anchor's item. If no anchor
        /// is given or it is not found, the control goes after the last root item. Does nothing
        /// while no LayoutControl is set. maxWidth becomes the new item's maximum width.
        /// </summary>
        public void AddControlToRightSide(Control buttonEditEx, int maxWidth, Control anchor = null)
        {
            if (dicCallback == null)
            {
                return;
            }

            LayoutControlGroup group = dicCallback.Root;

            #region 处理锚点
            int index = -1;
            if (anchor != null)
            {
                // Only LayoutControlItems are compared, so groups and empty-space items are
                // skipped. The loop does not stop at a match, so if several items host the anchor,
                // the last one wins.
                for (int i = 0; i < group.Items.Count; i++)
                {
                    LayoutControlItem current = group.Items[i] as LayoutControlItem;
                    if (current != null && anchor.Equals(current.Control))
                    {
                        index = i;
                    }
                }
            }
            // An empty root leaves index at -1: the control is then added with no item beside it.
            if (index == -1)
            {
                // With no anchor match, the new control goes beside the root's last item; for
                // example, 4 root items give index 3.
                index = group.Items.Count - 1;
            }
            #endregion

            // If the chosen root item is not a LayoutControlItem, such as an EmptySpaceItem,
            // fromItem is null and the control is added with no neighbour.
            LayoutControlItem fromItem = index < 0 ? null : group.Items[index] as LayoutControlItem;
            // The new item takes the control's Name, which is the name SetEnabled,
            // SetControlVisibleEx and PerformClick later look up.
            LayoutControlItem item = group.AddItem(buttonEditEx.Name, buttonEditEx, fromItem, InsertType.Right);
            // Re-applies the control's current Enabled and Visible state through the layout
            // extensions, so a SimpleButton gets its enabled or disabled colour and the new item's
            // visibility follows the control.
            dicCallback.SetControlEnableEx(buttonEditEx, buttonEditEx.Enabled);
            dicCallback.SetControlVisibleEx(buttonEditEx, buttonEditEx.Visible);

            //横向右边追加
            if (AutoLineOrdered())
            {
                LayoutControlItem layoutControl_Item = item;
                // For example, maxWidth 200 gives a maximum width of 200 and a minimum width of
                // 24, each keeping its own height. The last call passes the item's own
                // X, so it never moves, and resizes the item to its 24 minimum width.
                layoutControl_Item.SetNewMaxWidth(maxWidth);
                layoutControl_Item.SetNewMinWidth(24);
                layoutControl_Item.SetCellPositionEx(item.Location.X, item.MinSize.Width);
            }
        }

        #endregion
        #region autoset interfaces

        /// <summary>
        /// NoInlining keeps the JIT from inlining this method into its callers, as on every other
        /// member here marked the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SetEnabled(string itemName, bool enabled)
        {
            // Finds the layout item by its item name, not by the control's name. It returns false
            // when no such LayoutControlItem exists or when the item hosts no control, and true
            // once the state is set.
            LayoutControlItem buttonItem = dicCallback.GetItemByName(itemName) as LayoutControlItem;
            if (buttonItem != null && buttonItem.Control != null)
            {
                dicCallback.SetControlEnableEx(buttonItem.Control, enabled);
                return true;
            }
            return false;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SetControlVisibleEx(string itemName, bool visible)
        {
            // Same lookup as SetEnabled; the visibility change is made on the layout item, not on
            // the control itself.
            LayoutControlItem buttonItem = dicCallback.GetItemByName(itemName) as LayoutControlItem;
            if (buttonItem != null && buttonItem.Control != null)
            {
                dicCallback.SetControlVisibleEx(buttonItem.Control, visible);
                return true;
            }
            return false;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool PerformClick(string itemName)
        {
            // True means the item and its control were found, not that a click happened. A hidden
            // or disabled control, or a control of another type, is left alone and true is still
            // returned.
            LayoutControlItem buttonItem = dicCallback.GetItemByName(itemName) as LayoutControlItem;
            if (buttonItem != null && buttonItem.Control != null)
            {
                // When called from a thread that does not own the control's handle, the click is
                // marshalled to the UI thread with Invoke, which waits for it to finish.
                if (buttonItem.Control.InvokeRequired)
                {
                    buttonItem.Control.Invoke(new Action(() =>
                    {
                        if (buttonItem.Control.Visible && buttonItem.Control.Enabled)
                        {
                            // This is an exact type comparison, so a class derived from
                            // SimpleButton or DropDownButton matches neither branch and nothing is
                            // clicked.
                            if (buttonItem.Control.GetType() == typeof(SimpleButton))
                            {
                                (buttonItem.Control as SimpleButton).PerformClick();
                            }
                            else if (buttonItem.Control.GetType() == typeof(DropDownButton))
                            {
                                (buttonItem.Control as DropDownButton).PerformClick();
                            }
                        }
                    }));
                }
                else
                {
                    if (buttonItem.Control.Visible && buttonItem.Control.Enabled)
                    {
                        if (buttonItem.Control.GetType() == typeof(SimpleButton))
                        {
                            (buttonItem.Control as SimpleButton).PerformClick();
                        }
                        else if (buttonItem.Control.GetType() == typeof(DropDownButton))
                        {
                            (buttonItem.Control as DropDownButton).PerformClick();
                        }
                    }
                }
                return true;
            }
            return false;
        }
        #endregion
        #region 新建控件的接口
        #region 生成空间元素
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EmptySpaceItem NewEmptySpaceItem(int width = 0, int height = 24)
        {
            // Size, MinSize and MaxSize all get the same value under Custom constraints, so the
            // layout cannot stretch or shrink the spacer. The defaults give an item 0 wide and 24
            // high.
            EmptySpaceItem spaceItem = new EmptySpaceItem();
            spaceItem.Size = new Size(width, height);
            spaceItem.SizeConstraintsType = SizeConstraintsType.Custom;
            spaceItem.MinSize = new Size(width, height);
            spaceItem.MaxSize = new Size(width, height);
            return spaceItem;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EmptySpaceItem NewEmptySpaceItem(int width, int colPosition, int id)
        {
            EmptySpaceItem spaceItem = new EmptySpaceItem();
            // For example, colPosition 2 and id 5 give the name distanceBetween2_5; the height is
            // fixed at 24.
            spaceItem.Name = "distanceBetween" + colPosition.ToString() + "_" + id.ToString();
            spaceItem.Size = new Size(width, 24);
            spaceItem.SizeConstraintsType = SizeConstraintsType.Custom;
            spaceItem.MinSize = new Size(width, 24);
            spaceItem.MaxSize = new Size(width, 24);
            return spaceItem;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EmptySpaceItem NewEmptySpaceItem(int index)
        {
            EmptySpaceItem spaceItem = new EmptySpaceItem();
            // For example, index 3 gives the name 3_emptyItem, on a spacer 0 wide and 24 high.
            spaceItem.Name = index.ToString() + "_" + "emptyItem";
            spaceItem.Size = new Size(0, 24);
            spaceItem.SizeConstraintsType = SizeConstraintsType.Custom;
            spaceItem.MinSize = new Size(0, 24);
            spaceItem.MaxSize = new Size(0, 24);
            return spaceItem;
        }
        #endregion
        #region 生成新的ButtonEditEx

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ButtonEditEx NewButtonEditEx(string prefix, string name)
        {
            // Created unattached, with a size and minimum size of 113 by 24. The full name is
            // prefix followed by name, so "txt" and "Code" give txtCode.
            ButtonEditEx buttonEditEx = new ButtonEditEx();
            buttonEditEx.Name = prefix + name;
            buttonEditEx.Visible = true;
            buttonEditEx.Size = new Size(113, 24);
            buttonEditEx.MinimumSize = new Size(113, 24);
            return buttonEditEx;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ButtonEditEx NewButtonEditEx(string prefix, string name, Size size, Size minSize, Size maxSize)
        {
            ButtonEditEx buttonEditEx = new ButtonEditEx();
            buttonEditEx.Name = prefix + name;
            buttonEditEx.Visible = true;
            buttonEditEx.Size = size;
            buttonEditEx.MinimumSize = minSize;
            buttonEditEx.MaximumSize = maxSize;
            return buttonEditEx;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ButtonEditEx NewButtonEditEx(string prefix, string name, LayoutControlItem item)
        {
            // Copies the item's current Size, MinSize and MaxSize onto the new control; the item
            // itself is not changed or kept.
            return NewButtonEditEx(prefix, name, item.Size, item.MinSize, item.MaxSize);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ButtonEditEx NewButtonEditEx(string prefix, string name, int maxWidth)
        {
            // For example, maxWidth 300 gives a size and minimum of 113 by 24 and a maximum of 300
            // by 24.
            return NewButtonEditEx(prefix, name, new Size(113, 24), new Size(113, 24), new Size(maxWidth, 24));
        }

        #endregion

        #region 生成新的LineEditEx

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LineEditEx NewLineEditEx(string prefix, string name)
        {
            // Follows the same naming and sizing rules as NewButtonEditEx, here for a LineEditEx.
            LineEditEx buttonEditEx = new LineEditEx();
            buttonEditEx.Name = prefix + name;
            buttonEditEx.Visible = true;
            buttonEditEx.Size = new Size(113, 24);
            buttonEditEx.MinimumSize = new Size(113, 24);
            return buttonEditEx;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LineEditEx NewLineEditEx(string prefix, string name, Size size, Size minSize, Size maxSize)
        {
            LineEditEx lineEditEx = new LineEditEx();
            lineEditEx.Name = prefix + name;
            lineEditEx.Visible = true;
            lineEditEx.Size = size;
            lineEditEx.MinimumSize = minSize;
            lineEditEx.MaximumSize = maxSize;
            return lineEditEx;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LineEditEx NewLineEditEx(string prefix, string name, LayoutControlItem item)
        {
            return NewLineEditEx(prefix, name, item.Size, item.MinSize, item.MaxSize);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LineEditEx NewLineEditEx(string prefix, string name, int maxWidth)
        {
            return NewLineEditEx(prefix, name, new Size(113, 24), new Size(113, 24), new Size(maxWidth, 24));
        }

        #endregion
        #region 生成新的LabelControl

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LabelControl NewLabelControl(string prefix, string name, int width = 75)
        {
            // Labels, simple buttons and drop-down buttons share one scheme: prefix plus name, the
            // given width (75 by default), and a height of 24 for both size and minimum size.
            LabelControl labelControl = new LabelControl();
            labelControl.Name = prefix + name;
            labelControl.Visible = true;
            labelControl.Size = new Size(width, 24);
            labelControl.MinimumSize = new Size(width, 24);
            return labelControl;
        }

        #endregion
        #region 生成新的SimpleButton

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SimpleButton NewSimpeButton(string prefix, string name, int width = 75)
        {
            SimpleButton simpleButton = new SimpleButton();
            simpleButton.Name = prefix + name;
            simpleButton.Visible = true;
            simpleButton.Size = new Size(width, 24);
            simpleButton.MinimumSize = new Size(width, 24);
            return simpleButton;
        }

        #endregion

        #region 生成新的DropDownButton　

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DropDownButton NewDropDownButton(string prefix, string name, int width = 75)
        {
            DropDownButton dropDownButton = new DropDownButton();
            dropDownButton.Name = prefix + name;
            dropDownButton.Visible = true;
            dropDownButton.Size = new Size(width, 24);
            dropDownButton.MinimumSize = new Size(width, 24);
            return dropDownButton;
        }

        #endregion
        #region 生成其他控件

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LayoutControlItem NewOtherControl(Control control, string suffix, Control itemControl)
        {
            // The item hosts itemControl, while its name and minimum width come from control. For
            // example, a control with a MinimumSize width of 113 gives MinSize 113 by 24 and Size
            // 226 by 24. MaxSize is left unset and the caption is hidden.
            LayoutControlItem item = new LayoutControlItem();
            item.Control = itemControl;
            item.Name = control.Name + suffix;
            item.Visibility = LayoutVisibility.Always;
            item.SizeConstraintsType = SizeConstraintsType.Custom;
            Size minSize = control.MinimumSize;
            item.MinSize = new Size(minSize.Width, 24);
            item.Size = new Size(item.MinSize.Width * 2, 24);
            item.TextSize = new Size(0, 24);
            item.TextLocation = DevExpress.Utils.Locations.Bottom;
            item.TextVisible = false;
            return item;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LayoutControlItem NewOtherControl(Control control, string suffix, LayoutControlItem item)
        {
            // Only the item's hosted control is reused; the item's sizes are not copied.
            return NewOtherControl(control, suffix, item.Control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LayoutControlItem NewOtherControl(Control control, string suffix, Size size, Size minSize, Size maxSize)
        {
            // Here the new item hosts control itself and is named control.Name plus suffix.
            return NewDefaultItem(control.Name + suffix, control, size, minSize, maxSize);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LayoutControlItem NewOtherControl(Control control, string suffix, int width)
        {
            // For example, width 80 gives a minimum and maximum of 80 by 24 and a starting size of
            // 0 by 24.
            return NewOtherControl(control, suffix, new Size(0, 24), new Size(width, 24), new Size(width, 24));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LayoutControlItem NewDefaultItem(string name, Control control, Size size, Size minSize, Size maxSize)
        {
            // Builds an unattached item with the given sizes under Custom constraints, always
            // visible and with its caption hidden; the caller adds it to a group.
            LayoutControlItem layout_item = new LayoutControlItem();
            layout_item.Control = control;
            layout_item.Name = name;
            layout_item.Visibility = LayoutVisibility.Always;
            layout_item.SizeConstraintsType = SizeConstraintsType.Custom;
            layout_item.Size = size;
            layout_item.MinSize = minSize;
            layout_item.MaxSize = maxSize;
            layout_item.TextVisible = false;
            return layout_item;
        }
        #endregion
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DoCreate(bool appendconfig, Action visitor)
        {
            // Runs visitor only when one is given and returns true either way. The
            // LayoutControl_Body setter passes null, so in that call it does nothing.
            if (visitor != null)
            {
                visitor();
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool InterruptVisitor()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static LayoutControlDynamicFactoryEx QueryVisitor()
        {
            // Returns the shared PatchVisitor, which the static constructor leaves null.
            return PatchVisitor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectVisitor(int v_low)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CountVisitor(object item)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object PrepareVisitor(object item)
        {
            return null;
        }

        /// <summary>
        /// Runs once, before the first instance is made or the first static member is used. It
        /// calls the shared SchemaStrategy check, clears PatchVisitor, then calls PushVisitor and
        /// StateStatus.SortClient. An exception here makes every later use of the type fail with a
        /// TypeInitializationException.
        /// </summary>
        static LayoutControlDynamicFactoryEx()
        {
            SchemaStrategy.CheckObserver();
            ResetVisitor();
            PushVisitor();
            StateStatus.SortClient();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RegisterVisitor(object group, object item, bool extracthelper)
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveVisitor(object group, object item, bool countutil)
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TestVisitor(object group)
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void IncludeVisitor(object group)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetVisitor()
        {
            // Sets the shared reference to null, so QueryVisitor returns null afterwards.
            PatchVisitor = null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PushVisitor()
        {
        }
    }
}
