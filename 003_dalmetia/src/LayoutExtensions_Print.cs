/*
 * Writes a debug dump of a layout's tree of groups and items through Debug.WriteLine, which only
 * produces output in builds with DEBUG defined. The LayoutControl overload walks the groups
 * recursively, starting at Root. It hands each control item to the LayoutItem overload, which
 * writes one line per item with its table cell, size and type.
 */
using DevExpress.XtraLayout;
using System;
using System.Diagnostics;

namespace dalmetia
{
    public static class LayoutExtensions_Print
    {
        /// <summary>
        /// 打印布局界面的信息
        /// </summary>
        /// <param name="ctlLayoutControl"></param>
        public static void PrintInfos(this LayoutControl ctlLayoutControl)
        {
            // The lambda is assigned null first so that it can refer to itself in the recursive
            // call below.
            Action<LayoutControlGroup, int> printGroup = null;
            printGroup = (group, nLevel) =>
            {
                for (int i = 0; i < group.Items.Count; i++)
                {
                    // Control items print their own line; nested groups are written indented four
                    // spaces per nesting level, with their children wrapped in braces.
                    LayoutControlItem item = group.Items[i] as LayoutControlItem;

                    // Items that are neither control items nor groups, such as empty space items,
                    // reach continue and print nothing.
                    if (item == null)
                    {
                        LayoutControlGroup childGroup = group.Items[i] as LayoutControlGroup;
                        if (childGroup != null)// 容器
                        {
                            string strTab = "";
                            // For example, a group at nLevel 2 builds an eight-space prefix, and
                            // its children are then walked at level 3.
                            for (int nTab = 0; nTab < nLevel; nTab++)
                            {
                                strTab += "    ";
                            }
                            Debug.WriteLine(strTab + childGroup.Name + "; Text = " + childGroup.Text + "; OptionsTableLayoutGroup: Column = " + childGroup.OptionsTableLayoutItem.ColumnIndex.ToString() + "; Row = " + childGroup.OptionsTableLayoutItem.RowIndex.ToString() +
                                "; ColumnSpan = " + childGroup.OptionsTableLayoutItem.ColumnSpan.ToString() + "; RowSpan = " + childGroup.OptionsTableLayoutItem.RowSpan.ToString());
                            Debug.WriteLine(strTab + "{");
                            printGroup(childGroup, nLevel + 1);
                            Debug.WriteLine(strTab + "}");
                        }
                        continue;
                    }
                    // Control items always get the fixed two-space indent from the LayoutItem
                    // overload, whatever their nesting depth.
                    item.PrintInfos();
                }
            };

            // Root itself is never printed; its direct child groups appear at level 0 with no
            // indent.
            printGroup(ctlLayoutControl.Root, 0);
        }
        /// <summary>
        /// 打印布局界面的信息
        /// </summary>
        /// <param name="item"></param>
        public static void PrintInfos(this LayoutItem item)
        {
            // Column, row and spans come from the item's table-layout options; size is written as
            // Width then Height, followed by the runtime type name.
            Debug.WriteLine("  " + item.Name + "; Text = " + item.Text + ", OptionsTableLayoutItem: Column = " + item.OptionsTableLayoutItem.ColumnIndex.ToString() + "; Row = " + item.OptionsTableLayoutItem.RowIndex.ToString() +
              "; ColumnSpan = " + item.OptionsTableLayoutItem.ColumnSpan.ToString() + "; RowSpan = " + item.OptionsTableLayoutItem.RowSpan.ToString() + ", size = " + item.Width.ToString() + ", " + item.Height.ToString() + ", " + item.GetType().ToString());
        }
    }
}
