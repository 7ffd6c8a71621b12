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
    /// <summary>
    /// Wraps one LayoutControl to build editors, buttons, labels, spacers and layout items, most
    /// with a default height of 24. It can also insert a control beside an existing item, and
    /// enable, show or click a control by its layout item name.
    /// </summary>
    public class LayoutControlDynamicFactoryEx
    {
        LayoutControl dicCallback;
        private static LayoutControlDynamicFactoryEx PatchVisitor;

        /// <summary>
        /// Replacing the target layout calls DoCreate with no action, so the setter only swaps the
        /// reference.
        /// </summary>
        public LayoutControl LayoutControl_Body {
            get {
                return dicCallback;
            }
            set {
                dicCallback = value;
                DoCreate(false, null);
            }
        }
        public LayoutControlDynamicFactoryEx(LayoutControl input_client)
        {
            this.dicCallback = input_client;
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
            if (dicCallback == null || arrObj.Any(o => !(o is Control) && !(o is BaseLayoutItem)))
                return false;
            BaseLayoutItem previous = null;
            foreach (object obj in arrObj)
            {
                BaseLayoutItem item = obj as BaseLayoutItem;
                if (item == null)
                    item = dicCallback.Root.AddItem(((Control)obj).Name, (Control)obj, previous, insertType);
                else
                    dicCallback.Root.AddItem(item, previous, insertType);
                previous = item;
            }
            return true;
        }
        #endregion
        #region addcontrol interfaces

        /// <summary>
        /// Inserts the control as a new root item to the right of the anchor's item. If no anchor
        /// is given or it is not found, the control goes after the last root item. Does nothing
        /// while no LayoutControl is set. callerstart becomes the new item's maximum width.
        /// </summary>
        public void AddControlToRightSide(Control buttonEditEx, int callerstart, Control anchor = null)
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
                // There is no break, so if several items host the anchor, the last match is used.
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
                index = group.Items.Count - 1;
            }
            #endregion

            // The "as" cast gives null when the item at this index is a spacer or group rather
            // than a control item.
            LayoutControlItem fromItem = index < 0 ? null : group.Items[index] as LayoutControlItem;
            LayoutControlItem item = group.AddItem(buttonEditEx.Name, buttonEditEx, fromItem, InsertType.Right);
            // This must run after AddItem, because the extensions find the layout item by its
            // control. It re-applies the control's own state so the item visibility and button
            // colour match it.
            dicCallback.SetControlEnableEx(buttonEditEx, buttonEditEx.Enabled);
            dicCallback.SetControlVisibleEx(buttonEditEx, buttonEditEx.Visible);

            //横向右边追加
            if (AutoLineOrdered())
            {
                LayoutControlItem layoutControl_Item = item;
                // For example, callerstart 200 gives a maximum width of 200 and a minimum width of
                // 24, each keeping its own height. The last call passes the item's own
                // X, so it never moves, and resizes the item to its 24 minimum width.
                layoutControl_Item.SetNewMaxWidth(callerstart);
                layoutControl_Item.SetNewMinWidth(24);
                layoutControl_Item.SetCellPositionEx(item.Location.X, item.MinSize.Width);
            }
        }

        #endregion
        #region autoset interfaces

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SetEnabled(string setup, bool addresult)
        {
            LayoutControlItem buttonItem = dicCallback.GetItemByName(setup) as LayoutControlItem;
            if (buttonItem != null && buttonItem.Control != null)
            {
                dicCallback.SetControlEnableEx(buttonItem.Control, addresult);
                return true;
            }
            return false;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SetControlVisibleEx(string setup, bool forcetoken)
        {
            LayoutControlItem buttonItem = dicCallback.GetItemByName(setup) as LayoutControlItem;
            if (buttonItem != null && buttonItem.Control != null)
            {
                dicCallback.SetControlVisibleEx(buttonItem.Control, forcetoken);
                return true;
            }
            return false;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool PerformClick(string spec)
        {
            LayoutControlItem buttonItem = dicCallback.GetItemByName(spec) as LayoutControlItem;
            if (buttonItem != null && buttonItem.Control != null)
            {
                if (buttonItem.Control.InvokeRequired)
                {
                    buttonItem.Control.Invoke(new Action(() =>
                    {
                        if (buttonItem.Control.Visible && buttonItem.Control.Enabled)
                        {
                            // Clicks only when the control is visible and enabled, and only for
                            // the exact types SimpleButton or DropDownButton. Subclasses fail the
                            // GetType comparison and are skipped.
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
        public EmptySpaceItem NewEmptySpaceItem(int min_item = 0, int length_second = 24)
        {
            EmptySpaceItem spaceItem = new EmptySpaceItem();
            spaceItem.Size = new Size(min_item, length_second);
            spaceItem.SizeConstraintsType = SizeConstraintsType.Custom;
            spaceItem.MinSize = new Size(min_item, length_second);
            spaceItem.MaxSize = new Size(min_item, length_second);
            return spaceItem;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EmptySpaceItem NewEmptySpaceItem(int initend, int colPosition, int ID_util)
        {
            EmptySpaceItem spaceItem = new EmptySpaceItem();
            spaceItem.Name = "distanceBetween" + colPosition.ToString() + "_" + ID_util.ToString();
            spaceItem.Size = new Size(initend, 24);
            spaceItem.SizeConstraintsType = SizeConstraintsType.Custom;
            spaceItem.MinSize = new Size(initend, 24);
            spaceItem.MaxSize = new Size(initend, 24);
            return spaceItem;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EmptySpaceItem NewEmptySpaceItem(int res_start)
        {
            EmptySpaceItem spaceItem = new EmptySpaceItem();
            spaceItem.Name = res_start.ToString() + "_" + "emptyItem";
            spaceItem.Size = new Size(0, 24);
            spaceItem.SizeConstraintsType = SizeConstraintsType.Custom;
            spaceItem.MinSize = new Size(0, 24);
            spaceItem.MaxSize = new Size(0, 24);
            return spaceItem;
        }
        #endregion
        #region 生成新的ButtonEditEx

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ButtonEditEx NewButtonEditEx(string task, string reg)
        {
            ButtonEditEx buttonEditEx = new ButtonEditEx();
            buttonEditEx.Name = task + reg;
            buttonEditEx.Visible = true;
            buttonEditEx.Size = new Size(113, 24);
            buttonEditEx.MinimumSize = new Size(113, 24);
            return buttonEditEx;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ButtonEditEx NewButtonEditEx(string prefix, string cfg, Size filter, Size config2, Size first3)
        {
            ButtonEditEx buttonEditEx = new ButtonEditEx();
            buttonEditEx.Name = prefix + cfg;
            buttonEditEx.Visible = true;
            buttonEditEx.Size = filter;
            buttonEditEx.MinimumSize = config2;
            buttonEditEx.MaximumSize = first3;
            return buttonEditEx;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ButtonEditEx NewButtonEditEx(string i, string ord, LayoutControlItem filter)
        {
            return NewButtonEditEx(i, ord, filter.Size, filter.MinSize, filter.MaxSize);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ButtonEditEx NewButtonEditEx(string info, string second, int indexOf_filter)
        {
            return NewButtonEditEx(info, second, new Size(113, 24), new Size(113, 24), new Size(indexOf_filter, 24));
        }

        #endregion

        #region 生成新的LineEditEx

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LineEditEx NewLineEditEx(string task, string b)
        {
            LineEditEx buttonEditEx = new LineEditEx();
            buttonEditEx.Name = task + b;
            buttonEditEx.Visible = true;
            buttonEditEx.Size = new Size(113, 24);
            buttonEditEx.MinimumSize = new Size(113, 24);
            return buttonEditEx;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LineEditEx NewLineEditEx(string param, string attr, Size filter, Size task2, Size cust3)
        {
            LineEditEx lineEditEx = new LineEditEx();
            lineEditEx.Name = param + attr;
            lineEditEx.Visible = true;
            lineEditEx.Size = filter;
            lineEditEx.MinimumSize = task2;
            lineEditEx.MaximumSize = cust3;
            return lineEditEx;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LineEditEx NewLineEditEx(string key, string cfg, LayoutControlItem res)
        {
            return NewLineEditEx(key, cfg, res.Size, res.MinSize, res.MaxSize);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LineEditEx NewLineEditEx(string v, string b, int idxserv)
        {
            return NewLineEditEx(v, b, new Size(113, 24), new Size(113, 24), new Size(idxserv, 24));
        }

        #endregion
        #region 生成新的LabelControl

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LabelControl NewLabelControl(string v, string col, int tempend = 75)
        {
            LabelControl labelControl = new LabelControl();
            labelControl.Name = v + col;
            labelControl.Visible = true;
            labelControl.Size = new Size(tempend, 24);
            labelControl.MinimumSize = new Size(tempend, 24);
            return labelControl;
        }

        #endregion
        #region 生成新的SimpleButton

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SimpleButton NewSimpeButton(string last, string cust, int mean_pool = 75)
        {
            SimpleButton simpleButton = new SimpleButton();
            simpleButton.Name = last + cust;
            simpleButton.Visible = true;
            simpleButton.Size = new Size(mean_pool, 24);
            simpleButton.MinimumSize = new Size(mean_pool, 24);
            return simpleButton;
        }

        #endregion

        #region 生成新的DropDownButton　

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DropDownButton NewDropDownButton(string param, string pred, int proc_length = 75)
        {
            DropDownButton dropDownButton = new DropDownButton();
            dropDownButton.Name = param + pred;
            dropDownButton.Visible = true;
            dropDownButton.Size = new Size(proc_length, 24);
            dropDownButton.MinimumSize = new Size(proc_length, 24);
            return dropDownButton;
        }

        #endregion
        #region 生成其他控件

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LayoutControlItem NewOtherControl(Control key, string pol, Control proc)
        {
            LayoutControlItem item = new LayoutControlItem();
            item.Control = proc;
            item.Name = key.Name + pol;
            item.Visibility = LayoutVisibility.Always;
            item.SizeConstraintsType = SizeConstraintsType.Custom;
            Size minSize = key.MinimumSize;
            item.MinSize = new Size(minSize.Width, 24);
            item.Size = new Size(item.MinSize.Width * 2, 24);
            item.TextSize = new Size(0, 24);
            item.TextLocation = DevExpress.Utils.Locations.Bottom;
            item.TextVisible = false;
            return item;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LayoutControlItem NewOtherControl(Control config, string selection, LayoutControlItem util)
        {
            return NewOtherControl(config, selection, util.Control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LayoutControlItem NewOtherControl(Control setup, string cust, Size res, Size pred2, Size spec3)
        {
            return NewDefaultItem(setup.Name + cust, setup, res, pred2, spec3);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LayoutControlItem NewOtherControl(Control def, string selection, int temp_X)
        {
            return NewOtherControl(def, selection, new Size(0, 24), new Size(temp_X, 24), new Size(temp_X, 24));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LayoutControlItem NewDefaultItem(string param, Control reg, Size res, Size pol2, Size item3)
        {
            LayoutControlItem layout_item = new LayoutControlItem();
            layout_item.Control = reg;
            layout_item.Name = param;
            layout_item.Visibility = LayoutVisibility.Always;
            layout_item.SizeConstraintsType = SizeConstraintsType.Custom;
            layout_item.Size = res;
            layout_item.MinSize = pol2;
            layout_item.MaxSize = item3;
            layout_item.TextVisible = false;
            return layout_item;
        }
        #endregion
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DoCreate(bool appendconfig, Action visitor)
        {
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
            PatchVisitor = null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PushVisitor()
        {
        }
    }
}
