/*
 * Extensions that attach TreeList event handlers: one numbers rows in the indicator column, one
 * forwards check-state changes to caller callbacks, and one draws a centred message when the
 * tree's empty area is painted. Each method only subscribes handlers and keeps no state beyond its
 * captured parameters. Calling one twice on the same tree therefore paints or notifies twice.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace dalmetia
{
    /// <summary>
    /// 树型列表事件处理
    /// </summary>
    public static class TreeListSetting_Events
    {

        #region 设置节点的序号(Indicator列)

        /// <summary>
        /// 绑定：设置节点的序号(Indicator列)事件
        /// </summary>
        /// <param name="tree"></param>
        /// <param name="indicatorWidth"></param>
        /// <param name="format"></param>
        public static void BindEvent_CustomDrawRowIndicator(this TreeList tree, int indicatorWidth = 50, string format = null)
        {
            // The indicator width is fixed once at binding; the draw handler below never resizes
            // it as the numbers grow.
            tree.IndicatorWidth = indicatorWidth;
            // Runs on every indicator paint and only replaces the displayed text, leaving the rest
            // of the drawing to the control.
            tree.CustomDrawNodeIndicator += (sender, e) =>
            {
                // For hidden nodes, DisplayText is left as the control supplied it.
                if (e.Node.Visible == true)     //这里考虑了隐藏的节点，所以序号会改变
                {
                    // AbsoluteIndex is zero-based, so the first node shows 1; for example, a node
                    // at absolute index 4 shows 5.
                    e.Info.DisplayText = (e.Node.AbsoluteIndex + 1).ToString();
                }
            };
        }
        #endregion

        #region 自动选中关联的节点

        /// <summary>
        /// 自动选中或取消选中节点的关联节点，只适用于treelist绑定的数组是引用数组(不能重新创建，不能修改)
        /// 在CustomCheckRelNodeExAction中，根据实际树的绑定的数据，反向关联对应的节点
        /// </summary>
        /// <param name="tree">要系结的TreeList表格</param>
        /// <param name="nodeCallback">由ID信息确定是否自动选中相关数据的节点</param>
        /// <param name="valueCallback">由Value信息确定是否自动选中相关数据的节点</param>
        public static void BindEvent_AutoSelectRelNodes(this TreeList tree, Action<TreeListNode, bool> nodeCallback = null, Action<List<int>, bool> valueCallback = null)
        {
            // Any state except Unchecked, including Indeterminate, is passed as true. valueCallback runs
            // only when the node's Tag is an F; other tags are skipped.
            tree.CustomCheckNode += (sender, e) =>
            {
                //执行节点的自动选中(参数1当前节点，参数2选中状态)
                if (nodeCallback != null) nodeCallback.Invoke(e.Node, e.State != DevExpress.Utils.CheckState.Unchecked);
                //执行节点的自动选中，新的Action，这里参数1是绑定的节点字段数据
                if (valueCallback != null)
                {
                    //采用值VALUE关联另一棵树的节点
                    if (e.Node.Tag is F fItem) valueCallback(fItem.Value, e.State != DevExpress.Utils.CheckState.Unchecked);
                }
            };
        }
        #endregion

        #region 绘制空白表时前景信息

        /// <summary>
        /// 绘制TreeList表的空表的背景信息，这个信息在XtraGrid中是自带的。这里特意绘制出来。
        /// </summary>
        /// <param name="tree">要设置的表</param>
        /// <param name="emptyText">数据为空时的提示信息</param>
        public static void BindEvent_CustomDrawEmptyForeground(this TreeList tree, string emptyText = "没有数据!")
        {
            //背景的字体要大写判断,如果treelist有展开的节点,不会执行    
            tree.CustomDrawEmptyArea += (sender, e) =>
            {
                // A new font is created and disposed on every paint, so nothing is held between
                // draws.
                using (Font font = new Font("微软雅黑", 10, FontStyle.Bold))
                {
                    // The measured size is used only to centre the text.
                    SizeF txtSize = e.Graphics.MeasureString(emptyText, font);

                    // Centres the text in the tree's width and height, shifted 2 pixels down. For
                    // example, a 300x200 tree with 80x20 text draws at (110, 92), since (300-80)/2
                    // is 110 and (200-20)/2+2 is 92. Text sizes are truncated to int before
                    // halving.
                    e.Graphics.DrawString(
                        emptyText,
                        font,
                        SystemBrushes.GrayText,
                        (tree.Bounds.Width - (int)txtSize.Width) / 2,
                        (tree.Bounds.Height - (int)txtSize.Height) / 2 + 2);
                }
            };
        }
        #endregion

    }
}
