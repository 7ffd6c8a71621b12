using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using Newtonsoft.Json;
using DevExpress.XtraGrid;
using DevExpress.XtraLayout;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    /// <summary>
    /// Holds the tree list passed to the constructor plus two caller-supplied callbacks. One takes
    /// a node with a flag, the other a list of ints with a flag.
    /// </summary>
    public class TreeListAutoRelSelector
    {
        DevExpress.XtraTreeList.TreeList _TreeList;

        Action<TreeListNode, bool> setterCallback;//节点选中状态设置
        Action<List<int>, bool> m_ValueCallback = null;
        /// <summary>
        /// Created at construction and public, so callers can read or add ids without a null check.
        /// Adding an id twice leaves one entry.
        /// </summary>
        public HashSet<int> _IdSet = new HashSet<int>();
        /// <summary>
        /// NoInlining keeps each of these methods as a separate frame, so it appears in stack
        /// traces and is never merged into its caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TreeListAutoRelSelector(DevExpress.XtraTreeList.TreeList tree, Action<TreeListNode, bool> nodeCallback, Action<List<int>, bool> valueCallback)
        {
            setterCallback = nodeCallback;
            m_ValueCallback = valueCallback;
            
            _TreeList = tree;
        }
        /// <summary>
        /// Checking a node checks or unchecks its related nodes with it: its descendants take its
        /// state and each ancestor follows its children (checked when all are, indeterminate when
        /// some are). Each node that changes goes to the node callback; the checked node's F values
        /// go to the value callback.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BindEvent_AutoSelectRelNodes()
        {
            _TreeList.BindEvent_AutoSelectRelNodes(CheckRelatedNodes, m_ValueCallback);
            _TreeList.AfterCheckNode += CollectCheckedIds;
        }
        /// <summary>
        /// The related nodes of a node that is being checked (isChecked true) or unchecked (false).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckRelatedNodes(TreeListNode node, bool isChecked)
        {
            SetSubtreeState(node, isChecked);
            UpdateAncestorsState(node.ParentNode, isChecked);
        }
        /// <summary>
        /// The node and all its descendants take the state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetSubtreeState(DevExpress.XtraTreeList.Nodes.TreeListNode node, bool isChecked)
        {
            SetState(node, isChecked ? CheckState.Checked : CheckState.Unchecked);
            foreach (TreeListNode child in node.Nodes)
                SetSubtreeState(child, isChecked);
        }
        /// <summary>
        /// The node and its ancestors follow their children.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateAncestorsState(DevExpress.XtraTreeList.Nodes.TreeListNode node, bool isChecked)
        {
            if (node == null)
                return;
            bool all = node.Nodes.All(o => o.CheckState == CheckState.Checked);
            bool none = node.Nodes.All(o => o.CheckState == CheckState.Unchecked);
            SetState(node, all ? CheckState.Checked : none ? CheckState.Unchecked : CheckState.Indeterminate);
            UpdateAncestorsState(node.ParentNode, isChecked);
        }
        /// <summary>
        /// After a check the id set holds the ids of the tree's checked nodes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CollectCheckedIds(object sender, NodeEventArgs e)
        {
            _IdSet.Clear();
            foreach (TreeListNode node in _TreeList.GetAllCheckedNodes())
                _IdSet.Add(node.Id);
        }

        private void SetState(TreeListNode node, CheckState state)
        {
            if (node.CheckState == state)
                return;
            node.CheckState = state;
            if (setterCallback != null)
                setterCallback(node, state != CheckState.Unchecked);
        }
    }

    public static class TreeListExtensions_BestFit
    {
        /// <summary>
        /// 展示数据: like the grid's BestShow, the tree fits its columns to their captions on
        /// BestSmoothFit.Reflect and scales them to the running job's configuration on Run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BestShow(this DevExpress.XtraTreeList.TreeList tree)
        {
            EventHandler reflect = (i, j) => { tree.FastFit(); };
            EventHandler run = (o, j) => { tree.BestFitScale(JobInitHelper.GetParam()); };
            BestSmoothFit.ReflectEvent += reflect;
            BestSmoothFit.RunEvent += run;
            // As the grid's, the handlers leave the static events when the tree is disposed.
            tree.Disposed += (o, j) =>
            {
                BestSmoothFit.ReflectEvent -= reflect;
                BestSmoothFit.RunEvent -= run;
            };
        }
        /// <summary>
        /// 自适应算法-中等效果, as the grid's: state 100 makes the columns total totalWidth + 100, any
        /// other positive state widens the first column by state, zero or less makes the total
        /// totalWidth.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BestFitEx(this DevExpress.XtraTreeList.TreeList tree, int totalWidth = 400, int state = 30)
        {
            if (tree.Columns.Count == 0)
                return;
            int width = tree.Columns.Sum(i => i.Width);
            if (state == 100)
                tree.Columns[0].Width = tree.Columns[0].Width + totalWidth + state - width;
            else if (state > 0)
                tree.Columns[0].Width = tree.Columns[0].Width + state;
            else
                tree.Columns[0].Width = tree.Columns[0].Width + (totalWidth - width);
        }
        /// <summary>
        /// 契合TreeList的比例, as the grid's: the columns fill the tree's width less a margin and,
        /// past 14 rows of fixed height, the scroll bar; with no configuration each column takes
        /// its caption's width and the first the rest.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BestFitScale(this DevExpress.XtraTreeList.TreeList tree, IGridConfBase conf)
        {
            if (tree.Columns.Count == 0)
                return;
            if (conf == null)
            {
                tree.FastFit();
                tree.BestFitEx(tree.Width, 0);
                return;
            }
            int widthf = tree.OptionsBehavior.AutoNodeHeight == false && tree.VisibleNodesCount > 14 ? SystemInformation.VerticalScrollBarWidth + 1 : 0;
            widthf += 6;
            tree.BestFitEx(tree.Width - widthf, 0);
        }

        private static void FastFit(this DevExpress.XtraTreeList.TreeList tree)
        {
            foreach (DevExpress.XtraTreeList.Columns.TreeListColumn column in tree.Columns)
                column.Width = TextRenderer.MeasureText(column.Caption ?? "", tree.Font).Width + 20;
        }
    }
    public static class TreeListExtensions_CheckboxSelectorColumn
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetXPCheckboxSelectorColumn(this DevExpress.XtraTreeList.TreeList tree)
        {
            // Each node gets a check box, and checking picks several nodes.
            tree.BeginUpdate();
            tree.OptionsView.ShowCheckBoxes = true;
            tree.OptionsSelection.MultiSelect = true;
            tree.EndUpdate();
        }
    }
    public static class TreeListExtensions_ClearSession
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// 清除会话中特定记录, as the grid's: removes the node at that index (-1 the last, 0 the
        /// first), counting shown nodes with usefilter and all nodes, parents first, without, and
        /// returns the index.
        /// </summary>
        public static int ClearSession(this DevExpress.XtraTreeList.TreeList tree, int index, bool usefilter)
        {
            List<TreeListNode> nodes = new List<TreeListNode>();
            if (usefilter)
                nodes.AddRange(Enumerable.Range(0, tree.AllNodesCount).Select(tree.GetNodeByVisibleIndex).TakeWhile(o => o != null));
            else
                tree.NodesIterator.DoOperation(o => nodes.Add(o));
            if (index == -1)
                index = nodes.Count - 1;
            if (index >= 0 && index < nodes.Count)
                tree.DeleteNode(nodes[index]);
            return index;
        }

    }
    public static class TreeListExtensions_Models
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T GetFocusedModelEx<T>(this DevExpress.XtraTreeList.TreeList tree) where T : class
        {
            // The focused node's data record; null when no node is focused or it holds no T.
            T r = tree.FocusedNode == null ? null : tree.GetDataRecordByNode(tree.FocusedNode) as T;

            return r;
        }
    }
    public static class TreeListExtensions_PreOrderScan
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// Visits every node, each parent before its children, with its level and its place in
        /// the visit (from 0).
        /// </summary>
        public static void PreOrderScan(this DevExpress.XtraTreeList.TreeList tree, Action<TreeListNode, int, int> visit)
        {
            int index = 0;
            tree.NodesIterator.DoOperation(o => visit(o, o.Level, index++));
        }
    }
}
