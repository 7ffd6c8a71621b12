// Stand-in for the DevExpress WinForms tree list (DevExpress.XtraTreeList), built on
// System.Windows.Forms from the project's callers; this is not the vendor's code. Nodes hold one
// value for each column; an inner TreeView shows each node's values, checks and expansion.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using CheckState = System.Windows.Forms.CheckState;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowFocus { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    public class TreeListColumn
    {
        bool _visible;
        int _visibleIndex = -1;
        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public bool Visible { get { return _visible; } set { _visible = value; if (value && _visibleIndex < 0) _visibleIndex = 0; if (!value) _visibleIndex = -1; } }
        public int VisibleIndex { get { return _visibleIndex; } set { _visibleIndex = value; _visible = value >= 0; } }
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public object Tag { get; set; }
        public int AbsoluteIndex { get; internal set; }
        public RepositoryItem ColumnEdit { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public FormatInfo Format { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public TreeList TreeList { get; internal set; }
        public void BestFit() { }
        public override string ToString() { return Caption ?? FieldName; }
    }

    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        readonly TreeList _tree;
        internal TreeListColumnCollection(TreeList tree) { _tree = tree; }
        public TreeListColumn this[string fieldName] { get { return ColumnByFieldName(fieldName); } }
        public TreeListColumn ColumnByFieldName(string fieldName) { return this.FirstOrDefault(c => c.FieldName == fieldName); }
        public TreeListColumn ColumnByName(string name) { return this.FirstOrDefault(c => c.Name == name); }
        public TreeListColumn Add() { TreeListColumn c = new TreeListColumn(); Add(c); return c; }
        public TreeListColumn AddField(string fieldName) { TreeListColumn c = new TreeListColumn { FieldName = fieldName, Caption = fieldName }; Add(c); return c; }
        public TreeListColumn AddVisible(string fieldName) { TreeListColumn c = AddField(fieldName); c.Visible = true; return c; }
        public TreeListColumn AddVisible(string fieldName, string caption) { TreeListColumn c = AddVisible(fieldName); c.Caption = caption; return c; }
        public void AddRange(TreeListColumn[] columns) { foreach (TreeListColumn c in columns) Add(c); }
        protected override void InsertItem(int index, TreeListColumn item)
        {
            item.TreeList = _tree;
            base.InsertItem(index, item);
            for (int i = 0; i < Count; i++) this[i].AbsoluteIndex = i;
            _tree.RefreshNodes();
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A row of a tree list: one value for each column, and child nodes.</summary>
    public class TreeListNode
    {
        readonly Dictionary<object, object> _values = new Dictionary<object, object>();
        bool _expanded;
        CheckState _check;

        internal TreeListNode(TreeList tree, TreeListNode parent, int id)
        {
            TreeList = tree;
            ParentNode = parent;
            Id = id;
            Nodes = new TreeListNodes(tree, this);
        }

        internal TreeNode View;
        public TreeList TreeList { get; private set; }
        public TreeListNode ParentNode { get; private set; }
        public TreeListNodes Nodes { get; private set; }
        public TreeListNodes Owner { get { return ParentNode != null ? ParentNode.Nodes : TreeList.Nodes; } }
        public int Id { get; private set; }
        public object Tag { get; set; }
        /// <summary>
        /// Setting this does not change the shown tree until RefreshNodes runs, for example through
        /// EndUpdate. DevExpress hides or shows the node at once.
        /// </summary>
        public bool Visible { get; set; } = true;
        public bool Selected
        {
            get { return TreeList.Selection.Contains(this); }
            set { if (value && !Selected) TreeList.Selection.Add(this); else if (!value) TreeList.Selection.Remove(this); }
        }
        public int Level { get { return ParentNode == null ? 0 : ParentNode.Level + 1; } }
        /// <summary>The place of the node among all nodes, parents before children.</summary>
        public int AbsoluteIndex { get { return TreeList.AllNodes().TakeWhile(n => n != this).Count(); } }
        public bool HasChildren { get { return Nodes.Count > 0; } }
        public int ImageIndex { get; set; } = -1;
        public TreeListNode FirstNode { get { return Nodes.FirstNode; } }
        public TreeListNode LastNode { get { return Nodes.LastNode; } }
        public TreeListNode RootNode { get { return ParentNode == null ? this : ParentNode.RootNode; } }

        public bool Expanded
        {
            get { return _expanded; }
            set { _expanded = value; if (View != null) { if (value) View.Expand(); else View.Collapse(); } }
        }

        public CheckState CheckState
        {
            get { return _check; }
            set { _check = value; if (View != null && View.Checked != (value == CheckState.Checked)) { TreeList.Syncing = true; View.Checked = value == CheckState.Checked; TreeList.Syncing = false; } }
        }
        public bool Checked { get { return _check == CheckState.Checked; } set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; } }

        static object Key(object column) { return column is TreeListColumn c ? (object)(c.FieldName ?? c.Name ?? c.AbsoluteIndex.ToString()) : column is int i ? i : (object)Convert.ToString(column); }

        object KeyFor(object column)
        {
            if (column is int index && index >= 0 && index < TreeList.Columns.Count) return Key(TreeList.Columns[index]);
            if (column is string name && TreeList.Columns.ColumnByFieldName(name) == null && TreeList.Columns.ColumnByName(name) is TreeListColumn byName) return Key(byName);
            return Key(column);
        }

        public object GetValue(object column) { object v; return _values.TryGetValue(KeyFor(column), out v) ? v : null; }
        public string GetDisplayText(object column) { return Convert.ToString(GetValue(column)); }
        internal void SetValueSilently(object column, object value) { _values[KeyFor(column)] = value; }
        public void SetValue(object column, object value) { _values[KeyFor(column)] = value; TreeList.UpdateView(this); TreeList.RaiseCellValueChanged(this, column as TreeListColumn, value); }
        public object this[object column] { get { return GetValue(column); } set { SetValue(column, value); } }

        public void ExpandAll() { Expanded = true; foreach (TreeListNode n in Nodes) n.ExpandAll(); }
        public void CollapseAll() { Expanded = false; foreach (TreeListNode n in Nodes) n.CollapseAll(); }
        public void Remove() { Owner.Remove(this); }
        public bool HasAsParent(TreeListNode node) { for (TreeListNode p = ParentNode; p != null; p = p.ParentNode) if (p == node) return true; return false; }
        public override string ToString() { return GetDisplayText(0); }
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        readonly List<TreeListNode> _list = new List<TreeListNode>();
        readonly TreeList _tree;
        internal TreeListNodes(TreeList tree, TreeListNode parent) { _tree = tree; ParentNode = parent; }
        public TreeListNode ParentNode { get; private set; }
        public int Count { get { return _list.Count; } }
        public TreeListNode this[int index] { get { return _list[index]; } }
        public TreeListNode FirstNode { get { return _list.FirstOrDefault(); } }
        public TreeListNode LastNode { get { return _list.LastOrDefault(); } }
        public int IndexOf(TreeListNode node) { return _list.IndexOf(node); }
        public bool Contains(TreeListNode node) { return _list.Contains(node); }
        internal void AddNode(TreeListNode node) { _list.Add(node); }
        public void Remove(TreeListNode node) { if (_list.Remove(node)) { node.Selected = false; _tree.OnNodeRemoved(node); } }
        public void RemoveAt(int index) { Remove(_list[index]); }
        public void Clear() { foreach (TreeListNode n in _list.ToList()) Remove(n); }
        public TreeListNode Add(object[] values) { return _tree.AppendNode(values, ParentNode); }
        public IEnumerator<TreeListNode> GetEnumerator() { return _list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    public abstract class TreeListOperation
    {
        public abstract void Execute(TreeListNode node);
        public virtual bool NeedsVisitChildren(TreeListNode node) { return true; }
    }
}

namespace DevExpress.XtraTreeList
{
    public enum TreeListMultiSelectMode { RowSelect, CellSelect }

    public class TreeListOptionsView
    {
        public bool ShowCheckBoxes { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public bool ShowColumns { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool AutoWidth { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool ShowSummaryFooter { get; set; }
    }

    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool EnableFiltering { get; set; }
        public bool AutoNodeHeight { get; set; } = true;
    }

    public class TreeListOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public TreeListMultiSelectMode MultiSelectMode { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool InvertSelection { get; set; }
        public bool UseIndicatorForSelection { get; set; } = true;
        public DefaultBoolean EnableAppearanceHotTrackedRow { get; set; }
    }

    public class TreeListOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
    }

    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
    }

    public class TreeListAppearanceCollection
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
    }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; private set; }
    }
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }
        public TreeListNode OldNode { get; private set; }
    }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class CheckNodeEventArgs : NodeEventArgs
    {
        public CheckNodeEventArgs(TreeListNode node, CheckState prev, CheckState state) : base(node) { PrevState = (DevExpress.Utils.CheckState)(int)prev; State = (DevExpress.Utils.CheckState)(int)state; }
        public DevExpress.Utils.CheckState PrevState { get; private set; }
        public DevExpress.Utils.CheckState State { get; set; }
        public bool CanCheck { get; set; } = true;
    }
    public delegate void CheckNodeEventHandler(object sender, CheckNodeEventArgs e);

    public class CellValueChangedEventArgs : NodeEventArgs
    {
        public CellValueChangedEventArgs(TreeListNode node, TreeListColumn column, object value) : base(node) { Column = column; Value = value; }
        public TreeListColumn Column { get; private set; }
        public object Value { get; private set; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class GetCustomNodeCellStyleEventArgs : NodeEventArgs
    {
        public GetCustomNodeCellStyleEventArgs(TreeListNode node, TreeListColumn column) : base(node) { Column = column; }
        public TreeListColumn Column { get; private set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);

    /// <summary>Drawing of a node's indicator cell; Info.DisplayText is the text it shows.</summary>
    public class CustomDrawNodeIndicatorEventArgs : DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs
    {
        public CustomDrawNodeIndicatorEventArgs(Graphics g, Rectangle bounds, TreeListNode node) : base(g, bounds, null) { Node = node; }
        public TreeListNode Node { get; private set; }
        public DevExpress.XtraGrid.Views.Grid.CellDrawInfo Info { get; } = new DevExpress.XtraGrid.Views.Grid.CellDrawInfo();
    }
    public delegate void CustomDrawNodeIndicatorEventHandler(object sender, CustomDrawNodeIndicatorEventArgs e);

    public enum HitInfoType { None, Cell, Button, Check, Column, Row, RowIndicator, Empty }

    public class TreeListHitInfo
    {
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
        public HitInfoType HitInfoType { get; internal set; }
        public bool InRow { get { return Node != null; } }
        public bool InRowCell { get { return Node != null && HitInfoType == HitInfoType.Cell; } }
    }

    /// <summary>A tree of nodes; each node shows its column values in an inner TreeView.</summary>
    public class TreeList : UserControl, ISupportInitialize
    {
        readonly TreeView _view = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        int _nextId;
        int _update;
        TreeListNode _focused;
        object _dataSource;
        internal bool Syncing;

        public TreeList()
        {
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this, null);
            Controls.Add(_view);
            ShowEmptyArea();
            _view.AfterSelect += (s, e) => { if (!Syncing) SetFocusedNode(e.Node?.Tag as TreeListNode); };
            _view.AfterCheck += (s, e) =>
            {
                if (Syncing || !(e.Node.Tag is TreeListNode n)) return;
                CheckState prev = n.CheckState;
                CheckNodeEventArgs before = new CheckNodeEventArgs(n, prev, e.Node.Checked ? CheckState.Checked : CheckState.Unchecked);
                BeforeCheckNode?.Invoke(this, before);
                CustomCheckNode?.Invoke(this, before);
                if (!before.CanCheck) { Syncing = true; e.Node.Checked = !e.Node.Checked; Syncing = false; return; }
                n.CheckState = (CheckState)(int)before.State;
                AfterCheckNode?.Invoke(this, new NodeEventArgs(n));
            };
            _view.AfterExpand += (s, e) => { if (e.Node.Tag is TreeListNode n) { n.Expanded = true; AfterExpand?.Invoke(this, new NodeEventArgs(n)); } };
            _view.AfterCollapse += (s, e) => { if (e.Node.Tag is TreeListNode n) { n.Expanded = false; AfterCollapse?.Invoke(this, new NodeEventArgs(n)); } };
            _view.NodeMouseClick += (s, e) => { if (e.Button == MouseButtons.Right) _view.SelectedNode = e.Node; };
            _view.MouseDown += (s, e) => OnMouseDown(e);
            _view.MouseUp += (s, e) => OnMouseUp(e);
            _view.MouseClick += (s, e) => OnMouseClick(e);
            _view.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
            _view.Click += (s, e) => OnClick(e);
            _view.DoubleClick += (s, e) => OnDoubleClick(e);
            _view.KeyDown += (s, e) => OnKeyDown(e);
            _view.KeyUp += (s, e) => OnKeyUp(e);
            _view.KeyPress += (s, e) => OnKeyPress(e);
        }

        public TreeListColumnCollection Columns { get; private set; }
        public TreeListNodes Nodes { get; private set; }
        public List<TreeListNode> Selection { get; } = new List<TreeListNode>();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsCustomization OptionsCustomization { get; } = new TreeListOptionsCustomization();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";
        public object RootValue { get; set; } = 0;
        public string DataMember { get; set; }
        public int IndicatorWidth { get; set; }
        public int RowHeight { get; set; }
        public TreeListColumn FocusedColumn { get; set; }
        public int AllNodesCount { get { return AllNodes().Count(); } }
        public int VisibleNodesCount { get { return AllNodes().Count(n => n.Visible); } }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event NodeEventHandler AfterCheckNode;
        public event CheckNodeEventHandler BeforeCheckNode;
        public event CheckNodeEventHandler CustomCheckNode;
        public event NodeEventHandler AfterExpand;
        public event NodeEventHandler AfterCollapse;
        public event CellValueChangedEventHandler CellValueChanged;
        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;
        public event NodeEventHandler AfterFocusNode;
        public event CustomDrawNodeIndicatorEventHandler CustomDrawNodeIndicator;
        public event DevExpress.XtraGrid.Views.Base.CustomDrawEventHandler CustomDrawEmptyArea;
        public event EventHandler SelectionChanged;

        internal void RaiseCellValueChanged(TreeListNode node, TreeListColumn column, object value) { CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(node, column, value)); }

        /// <summary>Every node, parents before children.</summary>
        public IEnumerable<TreeListNode> AllNodes() { return Walk(Nodes); }
        static IEnumerable<TreeListNode> Walk(TreeListNodes nodes) { foreach (TreeListNode n in nodes) { yield return n; foreach (TreeListNode c in Walk(n.Nodes)) yield return c; } }

        /// <summary>Adds a node under a parent (null for the top level) with one value for each column.</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            TreeListNode node = new TreeListNode(this, parentNode, _nextId++);
            if (nodeData is object[] values)
                for (int i = 0; i < values.Length && i < Columns.Count; i++) node.SetValueSilently(Columns[i], values[i]);
            else if (nodeData is DataRow row)
                foreach (TreeListColumn c in Columns) if (c.FieldName != null && row.Table.Columns.Contains(c.FieldName)) node.SetValueSilently(c, row[c.FieldName]);
            (parentNode != null ? parentNode.Nodes : Nodes).AddNode(node);
            if (_update == 0) { AddView(node); ShowEmptyArea(); }
            return node;
        }
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag) { TreeListNode n = AppendNode(nodeData, parentNode); n.Tag = tag; return n; }
        public TreeListNode AppendNode(object nodeData, int parentNodeId) { return AppendNode(nodeData, FindNodeByID(parentNodeId)); }

        public TreeListNode FocusedNode
        {
            get { return _focused; }
            set { SetFocusedNode(value); }
        }

        public void SetFocusedNode(TreeListNode node)
        {
            if (node == _focused) return;
            TreeListNode old = _focused;
            _focused = node;
            if (!OptionsSelection.MultiSelect) { Selection.Clear(); if (node != null) Selection.Add(node); }
            if (node?.View != null && _view.SelectedNode != node.View) { Syncing = true; _view.SelectedNode = node.View; Syncing = false; }
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, node));
            AfterFocusNode?.Invoke(this, new NodeEventArgs(node));
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The node at a row of the shown (expanded) tree, counting from 0.</summary>
        public TreeListNode GetNodeByVisibleIndex(int index)
        {
            if (index < 0) return null;
            return ShownNodes(Nodes).Skip(index).FirstOrDefault();
        }
        static IEnumerable<TreeListNode> ShownNodes(TreeListNodes nodes)
        {
            foreach (TreeListNode n in nodes)
            {
                if (!n.Visible) continue;
                yield return n;
                if (n.Expanded) foreach (TreeListNode c in ShownNodes(n.Nodes)) yield return c;
            }
        }
        /// <summary>No layout is stored here, so there is nothing to restore.</summary>
        public void RestoreLayoutFromRegistry(string path, OptionsLayoutBase options) { }

        public TreeListNode FindNodeByID(int id) { return AllNodes().FirstOrDefault(n => n.Id == id); }
        public object GetDataRecordByNode(TreeListNode node) { return node?.Tag; }
        public List<TreeListNode> GetAllCheckedNodes() { return AllNodes().Where(n => n.Checked).ToList(); }
        public void SetNodeCheckState(TreeListNode node, CheckState state) { node.CheckState = state; }
        public void SetNodeCheckState(TreeListNode node, CheckState state, bool recursive) { node.CheckState = state; if (recursive) foreach (TreeListNode c in node.Nodes) SetNodeCheckState(c, state, true); }
        public void CheckAll() { foreach (TreeListNode n in AllNodes()) n.Checked = true; }
        public void ExpandAll() { foreach (TreeListNode n in AllNodes()) n.Expanded = true; }
        public void CollapseAll() { foreach (TreeListNode n in AllNodes()) n.Expanded = false; }
        public void ClearNodes() { Nodes.Clear(); _view.Nodes.Clear(); _focused = null; Selection.Clear(); ShowEmptyArea(); }
        public void DeleteNode(TreeListNode node) { node?.Remove(); }
        public void SelectAll() { Selection.Clear(); Selection.AddRange(AllNodes()); SelectionChanged?.Invoke(this, EventArgs.Empty); }
        public void ClearSelection() { Selection.Clear(); SelectionChanged?.Invoke(this, EventArgs.Empty); }
        public void MoveFirst() { SetFocusedNode(Nodes.FirstNode); }
        public void MakeNodeVisible(TreeListNode node) { node?.View?.EnsureVisible(); }
        /// <summary>
        /// BestFitColumns, PostEditor and the editor calls below do nothing here. In DevExpress
        /// they size columns to their content and open, save or close the cell editor.
        /// </summary>
        public void BestFitColumns() { }
        public void PostEditor() { }
        public void CloseEditor() { }
        public void ShowEditor() { }
        public void HideEditor() { }
        public void RefreshDataSource() { DataSource = _dataSource; }
        public void ForceInitialize() { RefreshNodes(); }
        /// <summary>
        /// This does nothing here, and columns are made only by the DataSource setter. DevExpress
        /// makes columns from the data source's fields.
        /// </summary>
        public void PopulateColumns() { }

        /// <summary>Runs an operation on every node.</summary>
        public TreeListNodesIterator NodesIterator { get { return new TreeListNodesIterator(this); } }
        internal void Visit(TreeListNodes nodes, TreeListOperation op)
        {
            foreach (TreeListNode n in nodes.ToList()) { op.Execute(n); if (op.NeedsVisitChildren(n)) Visit(n.Nodes, op); }
        }

        public TreeListHitInfo CalcHitInfo(Point point)
        {
            TreeViewHitTestInfo h = _view.HitTest(point);
            // Column is always the first visible column here, not the one under the point as in
            // DevExpress. Check and Button come from the TreeView's state image and plus-minus
            // areas.
            TreeListHitInfo info = new TreeListHitInfo { Node = h.Node?.Tag as TreeListNode, Column = Columns.FirstOrDefault(c => c.Visible) };
            info.HitInfoType = h.Node == null ? HitInfoType.Empty : h.Location == TreeViewHitTestLocations.StateImage ? HitInfoType.Check : h.Location == TreeViewHitTestLocations.PlusMinus ? HitInfoType.Button : HitInfoType.Cell;
            return info;
        }

        /// <summary>Makes nodes from DataSource rows: KeyFieldName and ParentFieldName give the tree.</summary>
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                IList rows = value is DataTable t ? (IList)t.DefaultView : value is IListSource src ? src.GetList() : value as IList;
                if (rows == null) { ClearNodes(); return; }
                BeginUnboundLoad();
                Nodes.Clear();
                // Columns are made from the first row's properties whenever there are none,
                // whatever OptionsBehavior.AutoPopulateColumns says. DevExpress skips this when
                // that option is false.
                if (Columns.Count == 0 && rows.Count > 0)
                    foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(rows[0])) if (p.Name != KeyFieldName && p.Name != ParentFieldName) Columns.AddVisible(p.Name);
                Dictionary<string, TreeListNode> byKey = new Dictionary<string, TreeListNode>();
                List<Tuple<object, string>> pending = rows.Cast<object>().Select(r => Tuple.Create(r, Convert.ToString(Field(r, ParentFieldName)))).ToList();
                bool added = true;
                while (pending.Count > 0 && added)
                {
                    added = false;
                    foreach (Tuple<object, string> p in pending.ToList())
                    {
                        TreeListNode parent;
                        bool top = string.IsNullOrEmpty(p.Item2) || p.Item2 == Convert.ToString(RootValue) || !rows.Cast<object>().Any(r => Convert.ToString(Field(r, KeyFieldName)) == p.Item2);
                        if (!top && !byKey.TryGetValue(p.Item2, out parent)) continue;
                        parent = top ? null : byKey[p.Item2];
                        TreeListNode n = AppendNode(null, parent);
                        n.Tag = p.Item1;
                        foreach (TreeListColumn c in Columns) n.SetValueSilently(c, Field(p.Item1, c.FieldName));
                        string key = Convert.ToString(Field(p.Item1, KeyFieldName));
                        if (!byKey.ContainsKey(key)) byKey[key] = n;
                        pending.Remove(p);
                        added = true;
                    }
                }
                EndUnboundLoad();
            }
        }

        static object Field(object row, string name)
        {
            if (row == null || string.IsNullOrEmpty(name)) return null;
            if (row is DataRowView drv) return drv.DataView.Table.Columns.Contains(name) ? drv[name] : null;
            return TypeDescriptor.GetProperties(row).Find(name, false)?.GetValue(row);
        }

        public void BeginUnboundLoad() { _update++; }
        public void EndUnboundLoad() { if (_update > 0) _update--; RefreshNodes(); }
        public void BeginUpdate() { _update++; }
        public void EndUpdate() { if (_update > 0) _update--; RefreshNodes(); }
        public void BeginInit() { _update++; }
        public void EndInit() { if (_update > 0) _update--; RefreshNodes(); }

        /// <summary>Builds the inner TreeView again from the nodes.</summary>
        internal void RefreshNodes()
        {
            if (_update > 0) return;
            Syncing = true;
            _view.BeginUpdate();
            _view.CheckBoxes = OptionsView.ShowCheckBoxes;
            _view.Nodes.Clear();
            // A hidden node is left out with its children.
            foreach (TreeListNode n in AllNodes()) { n.View = null; if (n.Visible && (n.ParentNode == null || n.ParentNode.View != null)) AddView(n); }
            foreach (TreeListNode n in AllNodes()) if (n.Expanded) n.View?.Expand();
            if (_focused?.View != null) _view.SelectedNode = _focused.View;
            _view.EndUpdate();
            Syncing = false;
            ShowEmptyArea();
        }

        /// <summary>With no node shown the list itself paints its empty area (CustomDrawEmptyArea).</summary>
        void ShowEmptyArea() { _view.Visible = _view.Nodes.Count > 0; Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!_view.Visible) CustomDrawEmptyArea?.Invoke(this, new DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs(e.Graphics, ClientRectangle, Appearance.Empty));
        }

        void AddView(TreeListNode n)
        {
            TreeNode tn = new TreeNode(NodeText(n)) { Tag = n, Checked = n.Checked };
            n.View = tn;
            if (n.ParentNode == null) _view.Nodes.Add(tn);
            else if (n.ParentNode.View != null) n.ParentNode.View.Nodes.Add(tn);
            ApplyStyle(n);
        }

        string NodeText(TreeListNode n)
        {
            List<TreeListColumn> cols = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            if (cols.Count == 0) cols = Columns.Take(1).ToList();
            string text = string.Join("  |  ", cols.Select(c => n.GetDisplayText(c)));
            if (CustomDrawNodeIndicator == null) return text;
            // The event is raised with no Graphics and empty bounds, only to read
            // Info.DisplayText, which goes in front of the node text. DevExpress raises it to draw
            // the indicator cell, so a handler that draws with e.Graphics gets null here.
            CustomDrawNodeIndicatorEventArgs e = new CustomDrawNodeIndicatorEventArgs(null, Rectangle.Empty, n);
            CustomDrawNodeIndicator(this, e);
            return string.IsNullOrEmpty(e.Info.DisplayText) ? text : e.Info.DisplayText + ". " + text;
        }

        void ApplyStyle(TreeListNode n)
        {
            if (NodeCellStyle == null || n.View == null) return;
            // The event is raised once per node with the first column, and its colours go to the
            // whole row. DevExpress raises it for each cell with that cell's column.
            GetCustomNodeCellStyleEventArgs e = new GetCustomNodeCellStyleEventArgs(n, Columns.FirstOrDefault());
            NodeCellStyle(this, e);
            if (!e.Appearance.BackColor.IsEmpty) n.View.BackColor = e.Appearance.BackColor;
            if (!e.Appearance.ForeColor.IsEmpty) n.View.ForeColor = e.Appearance.ForeColor;
        }

        internal void UpdateView(TreeListNode n) { if (n.View != null) { n.View.Text = NodeText(n); ApplyStyle(n); } }

        internal void OnNodeRemoved(TreeListNode n)
        {
            n.View?.Remove();
            ShowEmptyArea();
            if (_focused == n || (_focused != null && _focused.HasAsParent(n))) SetFocusedNode(null);
        }
    }

    public class TreeListNodesIterator
    {
        readonly TreeList _tree;
        internal TreeListNodesIterator(TreeList tree) { _tree = tree; }
        public void DoOperation(TreeListOperation operation) { _tree.Visit(_tree.Nodes, operation); }
        public void DoOperation(Action<TreeListNode> operation) { foreach (TreeListNode n in _tree.AllNodes().ToList()) operation(n); }
    }
}
