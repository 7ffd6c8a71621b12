// Stand-in for the DevExpress WinForms grid (DevExpress.XtraGrid), built on System.Windows.Forms
// from the project's callers; this is not the vendor's code. A GridControl shows its MainView's
// rows in an inner DataGridView bound to DataSource; a row handle is the DataGridView row index.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public class ViewCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views) { foreach (BaseView v in views) Add(v); }
    }

    public class EmbeddedNavigator
    {
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; }
    }

    /// <summary>A footer summary of a column: SummaryType over its rows, shown through DisplayFormat.</summary>
    public class GridColumnSummaryItem
    {
        public DevExpress.Data.SummaryItemType SummaryType { get; set; } = DevExpress.Data.SummaryItemType.None;
        public string DisplayFormat { get; set; }
    }

    /// <summary>The grid: an inner DataGridView shows the rows of DataSource through MainView.</summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        readonly DataGridView _table;
        readonly Panel _footer = new Panel { Dock = DockStyle.Bottom, Height = 22, Visible = false };
        object _dataSource;
        BaseView _mainView;

        /// <summary>The handle of no row.</summary>
        public const int InvalidRowHandle = int.MinValue;

        public GridControl()
        {
            _table = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                RowHeadersWidth = 30,
                BackgroundColor = SystemColors.Window,
                BindingContext = new BindingContext(),
            };
            Controls.Add(_table);
            Controls.Add(_footer);
            // The grid's own mouse events come from the rows it shows (the table fills it from 0,0).
            _table.MouseDown += (s, e) => OnMouseDown(e);
            _table.MouseMove += (s, e) => OnMouseMove(e);
            _table.MouseUp += (s, e) => OnMouseUp(e);
            _table.Click += (s, e) => OnClick(e);
            _table.DoubleClick += (s, e) => OnDoubleClick(e);
        }

        /// <summary>The DataGridView that shows the rows.</summary>
        public DataGridView Table { get { return _table; } }
        /// <summary>The strip under the rows that shows the column summaries (OptionsView.ShowFooter).</summary>
        internal Panel Footer { get { return _footer; } }

        public BaseView MainView
        {
            get
            {
                if (_mainView == null) MainView = new GridView();
                return _mainView;
            }
            set
            {
                _mainView = value;
                if (value != null && value.GridControl != this) value.GridControl = this;
                if (value != null && !ViewCollection.Contains(value)) ViewCollection.Add(value);
            }
        }
        public BaseView DefaultView { get { return MainView; } }
        /// <summary>
        /// Setting FocusedView does nothing in this stub, and reading it always gives MainView; in
        /// DevExpress the setter moves focus to the given view.
        /// </summary>
        public BaseView FocusedView { get { return MainView; } set { } }
        public ViewCollection ViewCollection { get; } = new ViewCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public EmbeddedNavigator EmbeddedNavigator { get; } = new EmbeddedNavigator();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public string DataMember { get; set; }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                (MainView as ColumnView)?.OnDataSourceChanged();
                DataSourceChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public new event EventHandler DataSourceChanged;

        public void RefreshDataSource() { (MainView as ColumnView)?.RefreshData(); }
        public void BeginUpdate() { _table.SuspendLayout(); }
        public void EndUpdate() { _table.ResumeLayout(); (MainView as ColumnView)?.RefreshData(); }
        public void ForceInitialize() { (MainView as ColumnView)?.RefreshData(); }
        public void BeginInit() { }
        public void EndInit() { (MainView as ColumnView)?.RefreshData(); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left, Right }

    public class OptionsColumn
    {
        bool _allowEdit = true, _readOnly;
        internal Action Changed;
        public bool AllowEdit { get { return _allowEdit; } set { if (_allowEdit == value) return; _allowEdit = value; Changed?.Invoke(); } }
        public bool ReadOnly { get { return _readOnly; } set { if (_readOnly == value) return; _readOnly = value; Changed?.Invoke(); } }
        public DefaultBoolean Printable { get; set; }
        public bool AllowFocus { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool TabStop { get; set; } = true;
    }

    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
    }

    /// <summary>A grid column: FieldName names the property or data column it shows.</summary>
    public class GridColumn : ISupportInitialize
    {
        bool _visible;
        int _visibleIndex = -1;
        int _width = 75;
        string _caption;

        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get { return _caption ?? FieldName; } set { _caption = value; Changed(); } }
        public string ToolTip { get; set; }
        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                if (value && _visibleIndex < 0) _visibleIndex = View != null ? View.Columns.Count(c => c._visibleIndex >= 0) : 0;
                if (!value) _visibleIndex = -1;
                Changed();
            }
        }
        public int VisibleIndex
        {
            get { return _visibleIndex; }
            set { _visibleIndex = value; _visible = value >= 0; Changed(); }
        }
        public int Width { get { return _width; } set { _width = value; Changed(); } }
        /// <summary>Takes the width the inner grid already shows, without rebuilding it.</summary>
        internal void SetWidth(int width) { _width = width; }
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public int AbsoluteIndex { get { return View != null ? View.Columns.IndexOf(this) : -1; } }
        public object Tag { get; set; }
        public FixedStyle Fixed { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public GridColumnSummaryItem SummaryItem { get; } = new GridColumnSummaryItem();
        public GridColumn() { OptionsColumn.Changed = () => View?.OptionsChanged(); }
        public ColumnView View { get; internal set; }
        /// <summary>Made by PopulateColumns; such columns give way when the caller adds its own.</summary>
        internal bool Populated { get; set; }
        public Type ColumnType { get; internal set; }
        public void BestFit() { if (View != null) View.BestFitColumn(this); }
        public void BeginInit() { }
        public void EndInit() { }
        void Changed() { View?.ColumnsChanged(); }
        public override string ToString() { return Caption; }
    }

    /// <summary>The columns of a view.</summary>
    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly ColumnView _view;
        internal GridColumnCollection(ColumnView view) { _view = view; }
        public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName); } }
        public GridColumn ColumnByFieldName(string fieldName) { return this.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.Ordinal)); }
        public GridColumn ColumnByName(string name) { return this.FirstOrDefault(c => c.Name == name); }
        public GridColumn AddField(string fieldName) { GridColumn c = new GridColumn { FieldName = fieldName, Name = "col" + fieldName }; Add(c); return c; }
        public GridColumn AddVisible(string fieldName) { GridColumn c = AddField(fieldName); c.Visible = true; return c; }
        public GridColumn AddVisible(string fieldName, string caption) { GridColumn c = AddVisible(fieldName); c.Caption = caption; return c; }
        public void AddRange(GridColumn[] columns) { _view.BeginUpdate(); foreach (GridColumn c in columns) Add(c); _view.EndUpdate(); }
        protected override void InsertItem(int index, GridColumn item)
        {
            if (!item.Populated)
                for (int i = Count - 1; i >= 0; i--) if (this[i].Populated) { this[i].View = null; base.RemoveItem(i); if (i < index) index--; }
            item.View = _view;
            base.InsertItem(Math.Min(index, Count), item);
            _view.ColumnsChanged();
        }
        protected override void RemoveItem(int index) { this[index].View = null; base.RemoveItem(index); _view.ColumnsChanged(); }
        protected override void ClearItems() { foreach (GridColumn c in this) c.View = null; base.ClearItems(); _view.ColumnsChanged(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility { Never, Always, Auto }

    /// <summary>A view of a grid.</summary>
    public class BaseView : Component, ISupportInitialize
    {
        GridControl _grid;
        public string Name { get; set; }
        public GridControl GridControl
        {
            get { return _grid; }
            set { _grid = value; if (value != null && value.MainView != this && !value.ViewCollection.Contains(this)) value.MainView = this; OnGridControlSet(); }
        }
        protected virtual void OnGridControlSet() { }
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
        public virtual void BeginUpdate() { }
        public virtual void EndUpdate() { }
        public virtual void RefreshData() { }
        public void Invalidate() { _grid?.Invalidate(true); }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; private set; }
        public int FocusedRowHandle { get; private set; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class ColumnEventArgs : EventArgs
    {
        public ColumnEventArgs(GridColumn column) { Column = column; }
        public GridColumn Column { get; private set; }
    }
    public delegate void ColumnEventHandler(object sender, ColumnEventArgs e);

    public class FocusedRowObjectChangedEventArgs : EventArgs
    {
        public FocusedRowObjectChangedEventArgs(int rowHandle, object row) { FocusedRowHandle = rowHandle; Row = row; }
        public int FocusedRowHandle { get; private set; }
        public object Row { get; private set; }
    }
    public delegate void FocusedRowObjectChangedEventHandler(object sender, FocusedRowObjectChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public GridColumn Column { get; internal set; }
        public object Value { get; internal set; }
        public string DisplayText { get; set; }
        public int ListSourceRowIndex { get; internal set; }
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    /// <summary>Arguments of the custom-draw events: where to draw and whether it was drawn.</summary>
    public class CustomDrawEventArgs : EventArgs
    {
        public CustomDrawEventArgs(Graphics graphics, Rectangle bounds, AppearanceObject appearance)
        {
            Graphics = graphics; Bounds = bounds; Appearance = appearance ?? new AppearanceObject();
            Cache = new DevExpress.Utils.Drawing.GraphicsCache(graphics);
        }
        public Graphics Graphics { get; private set; }
        public Rectangle Bounds { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public DevExpress.Utils.Drawing.GraphicsCache Cache { get; private set; }
        public bool Handled { get; set; }
    }
    public delegate void CustomDrawEventHandler(object sender, CustomDrawEventArgs e);

    public class RowCellCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowCellCustomDrawEventArgs(Graphics g, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, object cellValue, string displayText)
            : base(g, bounds, appearance) { RowHandle = rowHandle; Column = column; CellValue = cellValue; DisplayText = displayText; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public string DisplayText { get; set; }
    }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    /// <summary>A view that has columns, rows, a focused row and a selection.</summary>
    public class ColumnView : BaseView
    {
        int _update;
        bool _building;
        int _focused = GridControl.InvalidRowHandle;

        public ColumnView() { Columns = new GridColumnCollection(this); OptionsBehavior.Changed = OptionsChanged; }

        /// <summary>Passes changed options on to the inner grid at once.</summary>
        internal virtual void OptionsChanged()
        {
            DataGridView t = Table;
            if (t == null) return;
            t.ReadOnly = !Editable;
            foreach (DataGridViewColumn dc in t.Columns) if (dc.Tag is GridColumn c) dc.ReadOnly = !ColumnEditable(c);
        }

        bool ColumnEditable(GridColumn c) { return c.OptionsColumn.AllowEdit && !c.OptionsColumn.ReadOnly && Editable; }

        public GridColumnCollection Columns { get; private set; }
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridColumn FocusedColumn
        {
            get
            {
                DataGridView t = Table;
                if (t?.CurrentCell != null) return t.Columns[t.CurrentCell.ColumnIndex].Tag as GridColumn;
                return VisibleColumns.FirstOrDefault();
            }
            set
            {
                DataGridView t = Table;
                if (t == null || value == null || FocusedRowHandle < 0) return;
                foreach (DataGridViewColumn c in t.Columns) if (c.Tag == value && c.Visible) { t.CurrentCell = t.Rows[FocusedRowHandle].Cells[c.Index]; return; }
            }
        }
        public List<GridColumn> VisibleColumns { get { return Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList(); } }
        public object DataSource { get { return GridControl?.DataSource; } }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event DevExpress.Data.SelectionChangedEventHandler SelectionChanged;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event EventHandler DataSourceChanged;
        public event EventHandler ColumnFilterChanged;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        /// <summary>Raised when the user drags a column to a new width.</summary>
        public event ColumnEventHandler ColumnWidthChanged;

        /// <summary>The inner DataGridView of the grid, or null before the view has a grid.</summary>
        protected internal DataGridView Table { get { return GridControl?.Table; } }

        protected override void OnGridControlSet()
        {
            DataGridView t = Table;
            if (t == null || t.Tag == this) return;
            t.Tag = this;
            t.CurrentCellChanged += (s, e) => CheckFocus();
            t.SelectionChanged += (s, e) => SelectionChanged?.Invoke(this, new DevExpress.Data.SelectionChangedEventArgs());
            t.CellValueChanged += (s, e) =>
            {
                if (_building || e.RowIndex < 0 || e.ColumnIndex < 0) return;
                GridColumn col = t.Columns[e.ColumnIndex].Tag as GridColumn;
                CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, col, t.Rows[e.RowIndex].Cells[e.ColumnIndex].Value));
            };
            t.CellFormatting += (s, e) => FormatCell(e);
            t.CellPainting += (s, e) => PaintCell(e);
            t.RowPostPaint += (s, e) => PaintRowHeader(e);
            t.CellBeginEdit += (s, e) => { CancelEventArgs c = new CancelEventArgs(); ShowingEditor?.Invoke(this, c); e.Cancel = c.Cancel; if (!c.Cancel) ShownEditor?.Invoke(this, EventArgs.Empty); };
            t.CellEndEdit += (s, e) => HiddenEditor?.Invoke(this, EventArgs.Empty);
            t.KeyDown += (s, e) => KeyDown?.Invoke(this, e);
            t.KeyUp += (s, e) => KeyUp?.Invoke(this, e);
            t.KeyPress += (s, e) => KeyPress?.Invoke(this, e);
            t.MouseDown += (s, e) => { MouseDown?.Invoke(this, e); OnMouseDownCore(e); };
            t.MouseUp += (s, e) => MouseUp?.Invoke(this, e);
            t.MouseMove += (s, e) => MouseMove?.Invoke(this, e);
            t.Click += (s, e) => Click?.Invoke(this, e);
            t.DoubleClick += (s, e) => DoubleClick?.Invoke(this, e);
            t.DataBindingComplete += (s, e) => CheckFocus();
            t.ColumnWidthChanged += (s, e) =>
            {
                GridColumn col = e.Column.Tag as GridColumn;
                if (_building || col == null || col.Width == e.Column.Width) return;
                col.SetWidth(e.Column.Width);
                ColumnWidthChanged?.Invoke(this, new ColumnEventArgs(col));
            };
            OnDataSourceChanged();
        }

        protected virtual void OnMouseDownCore(MouseEventArgs e) { }
        protected virtual void FormatCell(DataGridViewCellFormattingEventArgs e) { }
        protected virtual void PaintCell(DataGridViewCellPaintingEventArgs e) { }
        protected virtual void PaintRowHeader(DataGridViewRowPostPaintEventArgs e) { }

        internal void OnDataSourceChanged()
        {
            DataGridView t = Table;
            if (t == null) return;
            object ds = GridControl.DataSource;
            if (ds != null && Columns.Count == 0) PopulateColumns(true);
            _building = true;
            try
            {
                t.DataSource = null;
                t.DataMember = "";
                BuildColumns();
                t.DataSource = ds;
                if (!string.IsNullOrEmpty(GridControl.DataMember)) t.DataMember = GridControl.DataMember;
            }
            finally { _building = false; }
            DataSourceChanged?.Invoke(this, EventArgs.Empty);
            CheckFocus();
        }

        /// <summary>Rebuilds the DataGridView columns from Columns.</summary>
        internal void ColumnsChanged()
        {
            if (_update > 0 || Table == null) return;
            _building = true;
            try { BuildColumns(); }
            finally { _building = false; }
        }

        void BuildColumns()
        {
            DataGridView t = Table;
            if (t == null) return;
            t.Columns.Clear();
            foreach (GridColumn c in Columns.OrderBy(c => c.Visible ? c.VisibleIndex : int.MaxValue))
            {
                DataGridViewColumn dc;
                if (c.ColumnEdit is RepositoryItemCheckEdit || c.ColumnType == typeof(bool)) dc = new DataGridViewCheckBoxColumn();
                else if (c.ColumnEdit is RepositoryItemPictureEdit) dc = new DataGridViewImageColumn();
                else dc = new DataGridViewTextBoxColumn();
                dc.DataPropertyName = c.FieldName;
                dc.Name = c.Name ?? c.FieldName;
                dc.HeaderText = c.Caption;
                dc.Visible = c.Visible;
                dc.Width = Math.Max(c.Width, 5);
                dc.ReadOnly = !ColumnEditable(c);
                dc.SortMode = c.OptionsColumn.AllowSort ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
                if (!string.IsNullOrEmpty(c.DisplayFormat.FormatString)) dc.DefaultCellStyle.Format = c.DisplayFormat.FormatString.Replace("{0:", "").Replace("}", "");
                dc.Tag = c;
                t.Columns.Add(dc);
            }
            t.ReadOnly = !Editable;
        }

        protected virtual bool Editable { get { return OptionsBehavior.Editable && !OptionsBehavior.ReadOnly; } }

        /// <summary>Makes one column for each property or data column of DataSource.</summary>
        public void PopulateColumns() { PopulateColumns(false); }

        void PopulateColumns(bool implicitly)
        {
            BeginUpdate();
            Columns.Clear();
            foreach (PropertyDescriptor p in GetItemProperties())
            {
                GridColumn c = new GridColumn { FieldName = p.Name, Name = "col" + p.Name, ColumnType = p.PropertyType, Populated = implicitly };
                Columns.Add(c);
                c.Visible = true;
            }
            EndUpdate();
        }

        /// <summary>
        /// The dataSource argument is ignored in this stub, and the columns come from
        /// GridControl.DataSource; DevExpress builds them from the given object.
        /// </summary>
        public void PopulateColumns(object dataSource) { PopulateColumns(); }

        PropertyDescriptorCollection GetItemProperties()
        {
            object ds = GridControl?.DataSource;
            if (ds is DataSet set) ds = string.IsNullOrEmpty(GridControl.DataMember) ? (set.Tables.Count > 0 ? set.Tables[0] : null) : set.Tables[GridControl.DataMember];
            if (ds is IListSource src) ds = src.GetList();
            if (ds is ITypedList typed) return typed.GetItemProperties(null);
            if (ds is IList list)
            {
                Type item = ds.GetType().GetInterfaces().Concat(new[] { ds.GetType() })
                    .Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>)).Select(i => i.GetGenericArguments()[0]).FirstOrDefault();
                if (item != null) return TypeDescriptor.GetProperties(item);
                if (list.Count > 0 && list[0] != null) return TypeDescriptor.GetProperties(list[0]);
            }
            return new PropertyDescriptorCollection(new PropertyDescriptor[0]);
        }

        public override void BeginUpdate() { _update++; }
        public override void EndUpdate() { if (_update > 0) _update--; ColumnsChanged(); }

        public override void RefreshData()
        {
            DataGridView t = Table;
            if (t == null) return;
            if (t.DataSource != GridControl.DataSource) { OnDataSourceChanged(); return; }
            CurrencyManager cm = t.DataSource != null && t.BindingContext != null ? (CurrencyManager)t.BindingContext[t.DataSource, t.DataMember] : null;
            cm?.Refresh();
            t.Invalidate();
        }
        public void RefreshRow(int rowHandle) { Table?.InvalidateRow(rowHandle); }

        public int RowCount { get { return Table != null ? Table.Rows.Count : 0; } }
        public int DataRowCount { get { return RowCount; } }
        public bool IsValidRowHandle(int rowHandle) { return rowHandle >= 0 && rowHandle < RowCount; }
        public bool IsEmpty { get { return RowCount == 0; } }

        public int FocusedRowHandle
        {
            get { DataGridView t = Table; return t?.CurrentCell != null ? t.CurrentCell.RowIndex : (RowCount > 0 && _focused >= 0 && _focused < RowCount ? _focused : GridControl.InvalidRowHandle); }
            set
            {
                DataGridView t = Table;
                if (t == null || !IsValidRowHandle(value)) return;
                int col = t.CurrentCell != null ? t.CurrentCell.ColumnIndex : t.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Index).DefaultIfEmpty(-1).First();
                if (col < 0) { _focused = value; CheckFocus(); return; }
                try { t.CurrentCell = t.Rows[value].Cells[col]; } catch (InvalidOperationException) { }
                t.Rows[value].Selected = true;
                CheckFocus();
            }
        }

        void CheckFocus()
        {
            int now = FocusedRowHandle;
            if (now == _focused) return;
            int prev = _focused;
            _focused = now;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, now));
            OnFocusedRowChanged(now);
        }

        protected virtual void OnFocusedRowChanged(int rowHandle) { }

        public void MoveFirst() { FocusedRowHandle = 0; }
        public void MoveLast() { FocusedRowHandle = RowCount - 1; }

        /// <summary>The data item of a row (a DataRowView for tables).</summary>
        public object GetRow(int rowHandle) { return IsValidRowHandle(rowHandle) ? Table.Rows[rowHandle].DataBoundItem : null; }
        /// <summary>
        /// This stub gives back the row handle unchanged, so sorting the inner DataGridView can
        /// make it differ from the item's place in the list; DevExpress maps the handle to the data
        /// source index.
        /// </summary>
        public int GetDataSourceRowIndex(int rowHandle) { return rowHandle; }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            object row = GetRow(rowHandle);
            if (row == null || fieldName == null) return null;
            if (row is DataRowView drv) return drv.DataView.Table.Columns.Contains(fieldName) ? drv[fieldName] : null;
            PropertyDescriptor p = TypeDescriptor.GetProperties(row).Find(fieldName, false);
            return p?.GetValue(row);
        }
        public object GetRowCellValue(int rowHandle, GridColumn column) { return column == null ? null : GetRowCellValue(rowHandle, column.FieldName); }
        public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(FocusedRowHandle, fieldName); }
        public object GetFocusedRowCellValue(GridColumn column) { return GetRowCellValue(FocusedRowHandle, column); }
        public string GetRowCellDisplayText(int rowHandle, string fieldName) { return GetRowCellDisplayText(rowHandle, Columns[fieldName]); }
        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            if (column == null) return "";
            object v = GetRowCellValue(rowHandle, column);
            return DisplayText(column, v, rowHandle);
        }
        public string GetFocusedRowCellDisplayText(GridColumn column) { return GetRowCellDisplayText(FocusedRowHandle, column); }
        public string GetFocusedRowCellDisplayText(string fieldName) { return GetRowCellDisplayText(FocusedRowHandle, fieldName); }

        /// <summary>The text a cell shows: the column format, then CustomColumnDisplayText.</summary>
        protected string DisplayText(GridColumn column, object value, int rowHandle)
        {
            string text;
            if (value == null || value is DBNull) text = "";
            else if (!string.IsNullOrEmpty(column.DisplayFormat.FormatString))
            {
                string f = column.DisplayFormat.FormatString;
                try { text = f.Contains("{") ? string.Format(f, value) : (value as IFormattable)?.ToString(f, null) ?? value.ToString(); }
                catch (FormatException) { text = value.ToString(); }
            }
            else text = column.ColumnEdit is RepositoryItemTextEdit edit ? edit.GetDisplayText(value) : value.ToString();
            if (CustomColumnDisplayText != null)
            {
                // ListSourceRowIndex gets the row handle here, not the data source index that
                // DevExpress passes.
                CustomColumnDisplayTextEventArgs e = new CustomColumnDisplayTextEventArgs { Column = column, Value = value, DisplayText = text, ListSourceRowIndex = rowHandle };
                CustomColumnDisplayText(this, e);
                text = e.DisplayText;
            }
            return text;
        }
        protected bool HasCustomDisplayText { get { return CustomColumnDisplayText != null; } }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            object row = GetRow(rowHandle);
            if (row == null) return;
            if (row is DataRowView drv) drv[fieldName] = value ?? DBNull.Value;
            else TypeDescriptor.GetProperties(row).Find(fieldName, false)?.SetValue(row, value);
            Table.InvalidateRow(rowHandle);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, Columns[fieldName], value));
        }
        public void SetRowCellValue(int rowHandle, GridColumn column, object value) { if (column != null) SetRowCellValue(rowHandle, column.FieldName, value); }
        public void SetFocusedRowCellValue(string fieldName, object value) { SetRowCellValue(FocusedRowHandle, fieldName, value); }
        public void SetFocusedRowCellValue(GridColumn column, object value) { SetRowCellValue(FocusedRowHandle, column, value); }

        /// <summary>Removes a row from the data source.</summary>
        public void DeleteRow(int rowHandle)
        {
            object row = GetRow(rowHandle);
            if (row is DataRowView drv) drv.Delete();
            else if (row != null) (Table.DataSource as IList ?? (Table.DataSource as IListSource)?.GetList())?.Remove(row);
            RefreshData();
        }

        public int[] GetSelectedRows()
        {
            DataGridView t = Table;
            if (t == null) return new int[0];
            HashSet<int> rows = new HashSet<int>(t.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index));
            foreach (DataGridViewCell c in t.SelectedCells) rows.Add(c.RowIndex);
            return rows.OrderBy(i => i).ToArray();
        }
        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }
        public void SelectRow(int rowHandle) { if (IsValidRowHandle(rowHandle)) Table.Rows[rowHandle].Selected = true; }
        public void UnselectRow(int rowHandle) { if (IsValidRowHandle(rowHandle)) Table.Rows[rowHandle].Selected = false; }
        public bool IsRowSelected(int rowHandle) { return GetSelectedRows().Contains(rowHandle); }
        public void ClearSelection() { Table?.ClearSelection(); }
        public void SelectAll() { Table?.SelectAll(); }
        public void SelectRange(int start, int end) { for (int i = Math.Min(start, end); i <= Math.Max(start, end); i++) SelectRow(i); }

        public void CloseEditor() { Table?.EndEdit(); }
        public bool PostEditor() { return Table == null || Table.EndEdit(); }
        public void ShowEditor() { Table?.BeginEdit(true); }
        public void HideEditor() { Table?.CancelEdit(); }

        internal void BestFitColumn(GridColumn column)
        {
            DataGridView t = Table;
            if (t == null) return;
            foreach (DataGridViewColumn c in t.Columns) if (c.Tag == column) { c.AutoFitWidth(); column.Width = c.Width; }
        }
    }

    internal static class DataGridViewColumnExtensions
    {
        internal static void AutoFitWidth(this DataGridViewColumn c)
        {
            if (c.DataGridView != null && c.DataGridView.IsHandleCreated) c.DataGridView.AutoResizeColumn(c.Index, DataGridViewAutoSizeColumnMode.AllCells);
        }
    }
}

namespace DevExpress.Data
{
    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs() { }
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow) { Action = action; ControllerRow = controllerRow; }
        public CollectionChangeAction Action { get; private set; }
        public int ControllerRow { get; private set; }
    }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>Drawing helpers over a Graphics.</summary>
    public class GraphicsCache : IDisposable
    {
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; private set; }
        public Brush GetSolidBrush(Color color) { return new SolidBrush(color); }
        public void DrawString(string text, Font font, Brush brush, Rectangle bounds, StringFormat format) { Graphics?.DrawString(text, font, brush, bounds, format); }
        public void FillRectangle(Brush brush, Rectangle bounds) { Graphics?.FillRectangle(brush, bounds); }
        public void FillRectangle(Color color, Rectangle bounds) { using (SolidBrush b = new SolidBrush(color)) Graphics?.FillRectangle(b, bounds); }
        public void DrawRectangle(Pen pen, Rectangle bounds) { Graphics?.DrawRectangle(pen, bounds); }
        public void Dispose() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum NewItemRowPosition { None, Top, Bottom }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }
    public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }
    public enum GridMenuType { User, Summary, Column, Group, Row }

    /// <summary>The options that the inner grid shows; a change reaches it at once.</summary>
    public class GridOptionsView
    {
        bool _showIndicator = true, _showFooter, _showColumnHeaders = true, _columnAutoWidth = true;
        internal Action Changed;
        public bool ShowIndicator { get { return _showIndicator; } set { _showIndicator = value; Changed?.Invoke(); } }
        public bool ShowFooter { get { return _showFooter; } set { _showFooter = value; Changed?.Invoke(); } }
        public bool ShowColumnHeaders { get { return _showColumnHeaders; } set { _showColumnHeaders = value; Changed?.Invoke(); } }
        public bool ShowAutoFilterRow { get; set; }
        public bool ColumnAutoWidth { get { return _columnAutoWidth; } set { _columnAutoWidth = value; Changed?.Invoke(); } }
        public bool RowAutoHeight { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public GroupFooterShowMode GroupFooterShowMode { get; set; }
    }

    public class GridOptionsBehavior
    {
        bool _editable = true, _readOnly;
        internal Action Changed;
        public bool Editable { get { return _editable; } set { _editable = value; Changed?.Invoke(); } }
        public bool ReadOnly { get { return _readOnly; } set { _readOnly = value; Changed?.Invoke(); } }
        public bool AutoPopulateColumns { get; set; } = true;
        public DevExpress.XtraEditors.Controls.EditorShowMode EditorShowMode { get; set; }
    }

    public class GridOptionsSelection
    {
        bool _multiSelect;
        GridMultiSelectMode _multiSelectMode;
        internal Action Changed;
        public bool MultiSelect { get { return _multiSelect; } set { _multiSelect = value; Changed?.Invoke(); } }
        public GridMultiSelectMode MultiSelectMode { get { return _multiSelectMode; } set { _multiSelectMode = value; Changed?.Invoke(); } }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
        public bool InvertSelection { get; set; }
    }

    public class GridOptionsCustomization
    {
        bool _allowColumnMoving = true, _allowColumnResizing = true;
        internal Action Changed;
        public bool AllowColumnMoving { get { return _allowColumnMoving; } set { _allowColumnMoving = value; Changed?.Invoke(); } }
        public bool AllowColumnResizing { get { return _allowColumnResizing; } set { _allowColumnResizing = value; Changed?.Invoke(); } }
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
    }

    public class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
    }

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; private set; }
        public bool Handled { get; set; }
    }
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class RowCellClickEventArgs : RowClickEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs e, int rowHandle, GridColumn column) : base(e, rowHandle) { Column = column; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; internal set; }
    }
    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, object cellValue) { RowHandle = rowHandle; Column = column; CellValue = cellValue; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; private set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridHitInfo hitInfo, Point point) { HitInfo = hitInfo; Point = point; }
        public GridHitInfo HitInfo { get; private set; }
        public Point Point { get; private set; }
        public GridMenuType MenuType { get; set; }
        public DevExpress.Utils.Menu.DXPopupMenu Menu { get; set; }
        public bool Allow { get; set; } = true;
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    /// <summary>What a custom-draw handler may change about an indicator or footer cell.</summary>
    public class CellDrawInfo
    {
        public string DisplayText { get; set; }
        public string Caption { get; set; }
        public int ImageIndex { get; set; } = -1;
        public bool IsRowIndicator { get; internal set; }
        public Rectangle Bounds { get; internal set; }
    }

    /// <summary>Draws a cell's background (the default look of the cell).</summary>
    public class CellPainter
    {
        readonly Graphics _g;
        internal CellPainter(Graphics g) { _g = g; }
        public void DrawObject(CellDrawInfo info)
        {
            if (_g == null || info == null) return;
            _g.FillRectangle(SystemBrushes.Control, info.Bounds);
            if (!string.IsNullOrEmpty(info.DisplayText)) TextRenderer.DrawText(_g, info.DisplayText, Control.DefaultFont, info.Bounds, SystemColors.ControlText);
        }
    }

    public class RowIndicatorCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowIndicatorCustomDrawEventArgs(Graphics g, Rectangle bounds, int rowHandle) : base(g, bounds, null)
        {
            RowHandle = rowHandle;
            Info = new CellDrawInfo { IsRowIndicator = true, Bounds = bounds };
            Painter = new CellPainter(g);
        }
        public int RowHandle { get; private set; }
        public CellDrawInfo Info { get; private set; }
        public CellPainter Painter { get; private set; }
    }
    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    public class FooterCellCustomDrawEventArgs : CustomDrawEventArgs
    {
        public FooterCellCustomDrawEventArgs(Graphics g, Rectangle bounds, AppearanceObject appearance, GridColumn column, string text) : base(g, bounds, appearance)
        {
            Column = column;
            Info = new CellDrawInfo { DisplayText = text, Bounds = bounds };
            Painter = new CellPainter(g);
        }
        public GridColumn Column { get; private set; }
        public int RowHandle { get; internal set; }
        public CellDrawInfo Info { get; private set; }
        public CellPainter Painter { get; private set; }
    }
    public delegate void FooterCellCustomDrawEventHandler(object sender, FooterCellCustomDrawEventArgs e);

    public class ColumnHeaderCustomDrawEventArgs : CustomDrawEventArgs
    {
        public ColumnHeaderCustomDrawEventArgs(Graphics g, Rectangle bounds, AppearanceObject appearance, GridColumn column) : base(g, bounds, appearance)
        {
            Column = column;
            Info = new CellDrawInfo { DisplayText = column?.Caption, Caption = column?.Caption, Bounds = bounds };
            Painter = new CellPainter(g);
        }
        public GridColumn Column { get; private set; }
        public CellDrawInfo Info { get; private set; }
        public CellPainter Painter { get; private set; }
    }
    public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);

    /// <summary>A user control that a grid can use as its edit form.</summary>
    public class EditFormUserControl : UserControl { }

    public class GridOptionsEditForm
    {
        public EditFormUserControl CustomEditFormLayout { get; set; }
    }

    /// <summary>The table view: rows and columns, shown by the grid's DataGridView.</summary>
    public class GridView : ColumnView
    {
        public GridView() { OptionsView.Changed = OptionsSelection.Changed = OptionsCustomization.Changed = OptionsChanged; }
        public GridView(GridControl grid) : this() { GridControl = grid; }

        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsEditForm OptionsEditForm { get; } = new GridOptionsEditForm();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public int IndicatorWidth { get; set; } = -1;
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public ScrollVisibility HorzScrollVisibility { get; set; } = ScrollVisibility.Auto;
        public ScrollVisibility VertScrollVisibility { get; set; } = ScrollVisibility.Auto;
        public int RowHeight { get; set; } = -1;
        public int ColumnPanelRowHeight { get; set; } = -1;
        public int FooterPanelHeight { get; set; } = -1;
        public string ViewCaption { get; set; }
        public int TopRowIndex
        {
            get { return Table != null && Table.Rows.Count > 0 ? Table.FirstDisplayedScrollingRowIndex : 0; }
            set { if (Table != null && value >= 0 && value < Table.Rows.Count) Table.FirstDisplayedScrollingRowIndex = value; }
        }

        public event RowClickEventHandler RowClick;
        public event RowCellClickEventHandler RowCellClick;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowStyleEventHandler RowStyle;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event CustomDrawEventHandler CustomDrawEmptyForeground;
        public event FooterCellCustomDrawEventHandler CustomDrawFooterCell;
        public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event FocusedRowObjectChangedEventHandler FocusedRowObjectChanged;

        protected override void OnFocusedRowChanged(int rowHandle)
        {
            FocusedRowObjectChanged?.Invoke(this, new FocusedRowObjectChangedEventArgs(rowHandle, GetRow(rowHandle)));
        }


        protected override void OnGridControlSet()
        {
            base.OnGridControlSet();
            DataGridView t = Table;
            if (t == null) return;
            ApplyOptions();
            t.Paint += (s, e) =>
            {
                GridControl.Footer.Invalidate();
                if (t.Rows.Count > 0 || CustomDrawEmptyForeground == null) return;
                // The empty area is the rows' area, under the column headers.
                Rectangle rows = t.DisplayRectangle;
                if (t.ColumnHeadersVisible) { rows.Y += t.ColumnHeadersHeight; rows.Height -= t.ColumnHeadersHeight; }
                CustomDrawEmptyForeground(this, new CustomDrawEventArgs(e.Graphics, rows, Appearance.Empty));
            };
            GridControl.Footer.Paint += (s, e) => PaintFooter(e.Graphics);
        }

        /// <summary>Draws each shown column's summary under it, through CustomDrawFooterCell.</summary>
        void PaintFooter(Graphics g)
        {
            DataGridView t = Table;
            Panel footer = GridControl.Footer;
            foreach (DataGridViewColumn dc in t.Columns)
            {
                Rectangle cell = dc.Visible ? t.GetColumnDisplayRectangle(dc.Index, false) : Rectangle.Empty;
                if (!(dc.Tag is GridColumn c) || cell.Width <= 0) continue;
                FooterCellCustomDrawEventArgs a = new FooterCellCustomDrawEventArgs(g, new Rectangle(cell.Left, 0, cell.Width, footer.Height - 1), Appearance.FooterPanel, c, SummaryText(c));
                CustomDrawFooterCell?.Invoke(this, a);
                if (!a.Handled) a.Painter.DrawObject(a.Info);
            }
        }

        /// <summary>The column's summary over all rows, or "" when it has none.</summary>
        public string SummaryText(GridColumn column)
        {
            DevExpress.Data.SummaryItemType type = column.SummaryItem.SummaryType;
            if (type == DevExpress.Data.SummaryItemType.None || type == DevExpress.Data.SummaryItemType.Custom) return "";
            List<decimal> values = new List<decimal>();
            for (int r = 0; r < RowCount; r++) { decimal d; if (decimal.TryParse(Convert.ToString(GetRowCellValue(r, column)), out d)) values.Add(d); }
            object result;
            if (type == DevExpress.Data.SummaryItemType.Count) result = RowCount;
            else if (values.Count == 0) return "";
            else if (type == DevExpress.Data.SummaryItemType.Sum) result = values.Sum();
            else if (type == DevExpress.Data.SummaryItemType.Min) result = values.Min();
            else if (type == DevExpress.Data.SummaryItemType.Max) result = values.Max();
            else result = values.Average();
            return string.Format(string.IsNullOrEmpty(column.SummaryItem.DisplayFormat) ? "{0}" : column.SummaryItem.DisplayFormat, result);
        }

        internal override void OptionsChanged() { ApplyOptions(); }

        /// <summary>Applies the grid's settings to the DataGridView.</summary>
        internal void ApplyOptions()
        {
            DataGridView t = Table;
            if (t == null) return;
            t.RowHeadersVisible = OptionsView.ShowIndicator;
            if (IndicatorWidth > 3) t.RowHeadersWidth = IndicatorWidth;
            t.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            t.MultiSelect = OptionsSelection.MultiSelect;
            t.SelectionMode = OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
            t.AllowUserToResizeColumns = OptionsCustomization.AllowColumnResizing;
            t.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            t.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            if (RowHeight > 0) t.RowTemplate.Height = RowHeight;
            base.OptionsChanged();
            GridControl.Footer.Visible = OptionsView.ShowFooter;
            bool h = HorzScrollVisibility != ScrollVisibility.Never, v = VertScrollVisibility != ScrollVisibility.Never;
            t.ScrollBars = h && v ? ScrollBars.Both : h ? ScrollBars.Horizontal : v ? ScrollBars.Vertical : ScrollBars.None;
        }

        public override void RefreshData() { ApplyOptions(); base.RefreshData(); }
        public override void EndInit() { ApplyOptions(); }

        protected override void OnMouseDownCore(MouseEventArgs e)
        {
            GridHitInfo hit = CalcHitInfo(e.Location);
            if (hit.InRow)
            {
                RowCellClickEventArgs args = new RowCellClickEventArgs(e, hit.RowHandle, hit.Column);
                RowClick?.Invoke(this, args);
                if (hit.Column != null) { args.CellValue = GetRowCellValue(hit.RowHandle, hit.Column); RowCellClick?.Invoke(this, args); }
            }
            if (e.Button == MouseButtons.Right && PopupMenuShowing != null)
                PopupMenuShowing(this, new PopupMenuShowingEventArgs(hit, e.Location) { MenuType = hit.InRow ? GridMenuType.Row : hit.InColumn ? GridMenuType.Column : GridMenuType.User });
        }

        /// <summary>What lies at a point of the grid.</summary>
        public GridHitInfo CalcHitInfo(Point point)
        {
            GridHitInfo info = new GridHitInfo { HitPoint = point, RowHandle = GridControl.InvalidRowHandle };
            DataGridView t = Table;
            if (t == null) return info;
            DataGridView.HitTestInfo h = t.HitTest(point.X, point.Y);
            if (h.ColumnIndex >= 0) info.Column = t.Columns[h.ColumnIndex].Tag as GridColumn;
            switch (h.Type)
            {
                case DataGridViewHitTestType.Cell: info.RowHandle = h.RowIndex; info.HitTest = GridHitTest.RowCell; break;
                case DataGridViewHitTestType.RowHeader: info.RowHandle = h.RowIndex; info.HitTest = GridHitTest.RowIndicator; break;
                case DataGridViewHitTestType.ColumnHeader: info.HitTest = GridHitTest.Column; break;
                case DataGridViewHitTestType.TopLeftHeader: info.HitTest = GridHitTest.ColumnPanel; break;
                default: info.HitTest = GridHitTest.EmptyRow; break;
            }
            return info;
        }
        public GridHitInfo CalcHitInfo(int x, int y) { return CalcHitInfo(new Point(x, y)); }

        protected override void FormatCell(DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            DataGridView t = Table;
            GridColumn col = t.Columns[e.ColumnIndex].Tag as GridColumn;
            if (col == null) return;
            if (HasCustomDisplayText || col.ColumnEdit is RepositoryItemTextEdit) { e.Value = DisplayText(col, e.Value, e.RowIndex); e.FormattingApplied = true; }
            if (RowStyle != null)
            {
                RowStyleEventArgs rs = new RowStyleEventArgs(e.RowIndex);
                RowStyle(this, rs);
                Apply(rs.Appearance, e.CellStyle);
            }
            Apply(col.AppearanceCell, e.CellStyle);
            AppearanceObject chosen = e.RowIndex == FocusedRowHandle && !Appearance.FocusedRow.ForeColor.IsEmpty ? Appearance.FocusedRow : Appearance.SelectedRow;
            if (!chosen.ForeColor.IsEmpty) e.CellStyle.SelectionForeColor = chosen.ForeColor;
            if (RowCellStyle != null)
            {
                RowCellStyleEventArgs cs = new RowCellStyleEventArgs(e.RowIndex, col, GetRowCellValue(e.RowIndex, col));
                RowCellStyle(this, cs);
                Apply(cs.Appearance, e.CellStyle);
            }
        }

        static void Apply(AppearanceObject a, DataGridViewCellStyle style)
        {
            if (!a.BackColor.IsEmpty) style.BackColor = a.BackColor;
            if (!a.ForeColor.IsEmpty) style.ForeColor = a.ForeColor;
            if (a.Options.UseFont) style.Font = a.Font;
            if (a.TextOptions.HAlignment == HorzAlignment.Center) style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            else if (a.TextOptions.HAlignment == HorzAlignment.Far) style.Alignment = DataGridViewContentAlignment.MiddleRight;
            else if (a.TextOptions.HAlignment == HorzAlignment.Near) style.Alignment = DataGridViewContentAlignment.MiddleLeft;
        }

        protected override void PaintCell(DataGridViewCellPaintingEventArgs e)
        {
            DataGridView t = Table;
            if (e.ColumnIndex >= 0 && e.RowIndex < 0 && CustomDrawColumnHeader != null)
            {
                GridColumn hc = t.Columns[e.ColumnIndex].Tag as GridColumn;
                ColumnHeaderCustomDrawEventArgs ha = new ColumnHeaderCustomDrawEventArgs(e.Graphics, e.CellBounds, hc?.AppearanceHeader, hc);
                CustomDrawColumnHeader(this, ha);
                e.Handled = ha.Handled;
                if (!ha.Handled && hc != null && ha.Info.Caption != hc.Caption)
                {
                    e.PaintBackground(e.CellBounds, false);
                    string caption = System.Text.RegularExpressions.Regex.Replace(ha.Info.Caption ?? "", "<[^>]*>", "");
                    TextRenderer.DrawText(e.Graphics, caption, e.CellStyle.Font, e.CellBounds, e.CellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                    e.Handled = true;
                }
                return;
            }
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || CustomDrawCell == null) return;
            GridColumn col = t.Columns[e.ColumnIndex].Tag as GridColumn;
            AppearanceObject ap = new AppearanceObject { BackColor = e.CellStyle.BackColor, ForeColor = e.CellStyle.ForeColor, Font = e.CellStyle.Font };
            string shown = Convert.ToString(e.FormattedValue);
            RowCellCustomDrawEventArgs a = new RowCellCustomDrawEventArgs(e.Graphics, e.CellBounds, ap, e.RowIndex, col, e.Value, shown);
            CustomDrawCell(this, a);
            if (a.Handled) { e.Handled = true; return; }
            e.CellStyle.BackColor = ap.BackColor;
            e.CellStyle.ForeColor = ap.ForeColor;
            if (ap.Options.UseFont) e.CellStyle.Font = ap.Font;
            if (a.DisplayText == shown || e.Value is bool) return;
            // A handler changed the text: the cell shows that text instead of its value.
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            e.PaintBackground(e.CellBounds, selected);
            TextRenderer.DrawText(e.Graphics, a.DisplayText, e.CellStyle.Font, e.CellBounds, selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            e.Handled = true;
        }

        protected override void PaintRowHeader(DataGridViewRowPostPaintEventArgs e)
        {
            if (CustomDrawRowIndicator == null) return;
            DataGridView t = Table;
            Rectangle r = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, t.RowHeadersWidth, e.RowBounds.Height);
            RowIndicatorCustomDrawEventArgs a = new RowIndicatorCustomDrawEventArgs(e.Graphics, r, e.RowIndex);
            CustomDrawRowIndicator(this, a);
            if (!a.Handled && !string.IsNullOrEmpty(a.Info.DisplayText))
                TextRenderer.DrawText(e.Graphics, a.Info.DisplayText, t.Font, r, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }

        public void BestFitColumns() { foreach (GridColumn c in VisibleColumns) c.BestFit(); }
        public void BestFit() { BestFitColumns(); }
        /// <summary>
        /// This does nothing in this stub; in DevExpress it collapses the detail view of a master
        /// row.
        /// </summary>
        public void CollapseMasterRow(int rowHandle) { }
        /// <summary>
        /// onlyVisibleRows is ignored in this stub, and every row is measured; in DevExpress it
        /// limits the fit to the rows on screen.
        /// </summary>
        public void BestFitColumns(bool onlyVisibleRows) { BestFitColumns(); }
        /// <summary>
        /// This does nothing in this stub; in DevExpress it expands the detail view of a master
        /// row.
        /// </summary>
        public void ExpandMasterRow(int rowHandle) { }
        public void MakeRowVisible(int rowHandle) { if (IsValidRowHandle(rowHandle) && Table.IsHandleCreated) { try { Table.FirstDisplayedScrollingRowIndex = rowHandle; } catch (InvalidOperationException) { } } }
        public void InvalidateRow(int rowHandle) { RefreshRow(rowHandle); }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, EmptyRow, Row, RowCell, RowIndicator, Column, ColumnPanel, GroupPanel, Footer }

    /// <summary>What is under a point of a grid view.</summary>
    public class GridHitInfo
    {
        public Point HitPoint { get; internal set; }
        public int RowHandle { get; internal set; }
        public GridColumn Column { get; internal set; }
        public GridHitTest HitTest { get; internal set; }
        public bool InRow { get { return RowHandle >= 0; } }
        public bool InRowCell { get { return HitTest == GridHitTest.RowCell; } }
        public bool InColumn { get { return HitTest == GridHitTest.Column; } }
    }
}

