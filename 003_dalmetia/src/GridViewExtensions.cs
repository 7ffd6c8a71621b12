using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using ixnotia;
using ixnotia.Util;
using dalmetia.Infrastructures.Infrastructures;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;

namespace dalmetia
{
    public static class GridViewExtensions_FastCreate
    {
        /// <summary>
        /// Replaces the view's columns with one visible column for each model, in order; false for
        /// no view or no models.
        /// </summary>
        public static bool CreateBySimple(this GridView view, List<TColumnModel> selection)
        {
            if (view == null || selection == null || selection.Count == 0)
                return false;
            view.Columns.Clear();
            foreach (TColumnModel model in selection)
            {
                view.AddColumn((column, index) =>
                {
                    column.FieldName = model.FieldName;
                    column.Caption = RA.Lng.TR(model.Caption ?? model.FieldName);
                    if (model.Width > 0)
                        column.Width = model.Width;
                });
            }
            return true;
        }

        /// <summary>
        /// The same from two lists that pair field names with captions; false when their lengths
        /// differ.
        /// </summary>
        public static bool CreateBySimple(this GridView view, List<string> fieldNames, List<string> captions)
        {
            if (fieldNames == null || captions == null || fieldNames.Count != captions.Count)
                return false;
            return view.CreateBySimple(fieldNames.Select((o, i) => new TColumnModel { FieldName = o, Caption = captions[i] }).ToList());
        }

        internal static void SearchRecord()
        {
        }

        internal static bool CancelRecord()
        {
            return true;
        }

    }
    
    public static class GridViewExtensions_Lcs
    {
        /// <summary>
        /// Moves focus to the next visible column of the focused row; from the last one, to the
        /// first column of the next row.
        /// </summary>
        public static void MoveFocusToNearCell(this GridView view)
        {
            List<GridColumn> columns = view.VisibleColumns;
            if (columns.Count == 0 || !view.IsValidRowHandle(view.FocusedRowHandle))
                return;
            int index = columns.IndexOf(view.FocusedColumn);
            if (index < columns.Count - 1)
                view.FocusedColumn = columns[index + 1];
            else if (view.FocusedRowHandle < view.RowCount - 1)
            {
                view.FocusedRowHandle = view.FocusedRowHandle + 1;
                view.FocusedColumn = columns[0];
            }
        }

        /// <summary>
        /// Focuses the visible column of that field in the focused row; false when there is none.
        /// </summary>
        public static bool MoveFocusToColumn(this GridView view, string fieldName)
        {
            GridColumn column = view.Columns.ColumnByFieldName(fieldName);
            if (column == null || !column.Visible)
                return false;
            view.FocusedColumn = column;
            return view.FocusedColumn == column;
        }

        /// <summary>
        /// Focuses the cell of that field in the first row whose model the predicate accepts.
        /// </summary>
        public static bool FocusedToCell<T>(this GridView view, Func<T, bool> predicate, string fieldName)
        {
            for (int i = 0; i < view.RowCount; i++)
            {
                if (view.GetRow(i) is T model && predicate(model))
                    return view.FocusedToCellByXY(i, fieldName);
            }
            return false;
        }

        public static bool FocusedToCellByXY(this GridView view, int rowIndex, string fieldName)
        {
            if (!view.IsValidRowHandle(rowIndex))
                return false;
            view.FocusedRowHandle = rowIndex;
            view.MakeRowVisible(rowIndex);
            return view.MoveFocusToColumn(fieldName);
        }

        /// <summary>
        /// Focuses, in the first row whose model's property reads value, the column at
        /// columnIndex.
        /// </summary>
        public static bool FocusedToCellByModelId<T>(this GridView view, int columnIndex, string propertyName, string value)
        {
            PropertyInfo property = typeof(T).GetProperty(propertyName);
            if (property == null || columnIndex < 0 || columnIndex >= view.Columns.Count)
                return false;
            return view.FocusedToCell<T>(o => Convert.ToString(property.GetValue(o, null)) == value, view.Columns[columnIndex].FieldName);
        }

        internal static bool FindMock() { return true; }

        internal static void DeleteMock()
        {
        }
    }
    
    public static class GridViewExtensions_Models
    {
        /// <summary>
        /// The model of the focused row; default(T) when no row is focused or it holds no T.
        /// </summary>
        public static T GetFocusedModelEx<T>(this GridView view)
        {
            return view.GetModelEx<T>(view.FocusedRowHandle);
        }

        public static T GetModelEx<T>(this GridView view, int rowIndex)
        {
            return view.IsSuccRowIdEx<T>(rowIndex) ? (T)view.GetRow(rowIndex) : default(T);
        }

        /// <summary>
        /// Takes the focused model out of the grid's list (an IList of T); with refresh the grid
        /// shows the change and focuses the row that took its place.
        /// </summary>
        public static bool RemoveFocusedModelEx<T>(this GridView view, bool refresh = true)
        {
            int rowHandle = view.FocusedRowHandle;
            IList<T> list = view.DataSource as IList<T>;
            if (list == null || !view.IsSuccRowIdEx<T>(rowHandle) || !list.Remove((T)view.GetRow(rowHandle)))
                return false;
            if (refresh)
                view.BestRefreshDataSource<T>(rowHandle);
            return true;
        }

        /// <summary>
        /// Takes the model of that row out of the grid's list and refreshes the grid; when there
        /// is none, false, after an error message if showMessage.
        /// </summary>
        public static bool RemoveModelEx<T>(this GridView view, int rowIndex, bool showMessage = true)
        {
            IList<T> list = view.DataSource as IList<T>;
            if (list == null || !view.IsSuccRowIdEx<T>(rowIndex) || !list.Remove((T)view.GetRow(rowIndex)))
            {
                if (showMessage)
                    MessageInitializer.ShowError("没有可删除的记录");
                return false;
            }
            view.BestRefreshDataSource<T>(rowIndex);
            return true;
        }

        /// <summary>
        /// True when the row holds no T: an invalid handle or another kind of row.
        /// </summary>
        public static bool IsFailedRowIdEx<T>(this GridView view, int rowIndex)
        {
            return !view.IsSuccRowIdEx<T>(rowIndex);
        }

        public static bool IsSuccRowIdEx<T>(this GridView view, int rowIndex)
        {
            return view != null && view.IsValidRowHandle(rowIndex) && view.GetRow(rowIndex) is T;
        }

        /// <summary>
        /// Focuses the row, or the last row when the handle lies past it (as after a removal);
        /// true when the focused row holds a T.
        /// </summary>
        public static bool TryAutoFocusedByRowHandle<T>(this GridView view, int rowHandle)
        {
            if (view == null || view.RowCount == 0 || rowHandle < 0)
                return false;
            int handle = Math.Min(rowHandle, view.RowCount - 1);
            view.FocusedRowHandle = handle;
            view.MakeRowVisible(handle);
            return view.IsSuccRowIdEx<T>(handle);
        }

        /// <summary>
        /// Focuses the row whose model has that id, read from propertyName or, when it is empty,
        /// from T's primary key (PrimaryKeyAttribute), else its Id.
        /// </summary>
        public static bool TryAutoFocusedByModelId<T>(this GridView view, int modelId, string propertyName = "")
        {
            string name = string.IsNullOrEmpty(propertyName) ? typeof(T).GetPrimary() ?? "Id" : propertyName;
            for (int i = 0; i < view.RowCount; i++)
            {
                if (Convert.ToString(view.GetRowCellValue(i, name)) == modelId.ToString())
                    return view.TryAutoFocusedByRowHandle<T>(i);
            }
            return false;
        }

        /// <summary>
        /// Shows the grid's list again and focuses rowHandle, or keeps the focused row for -1.
        /// </summary>
        public static void BestRefreshDataSource<T>(this GridView view, int rowHandle = -1)
        {
            int handle = rowHandle == -1 ? view.FocusedRowHandle : rowHandle;
            view.GridControl.RefreshDataSource();
            view.TryAutoFocusedByRowHandle<T>(handle);
        }

        internal static void UpdateMock()
        {
        }

        internal static void PopMock()
        {
        }

        internal static void PostMock()
        {
        }

        internal static bool FlushMock() { return true; }
    }
    
    public static class GridViewExtensions_ReadOnly
    {
        public static void SetReadOnlyStatus(this GridView view, bool editable)
        {
            view.OptionsBehavior.Editable = editable;
        }

        internal static bool EnableMock() { return true; }

        internal static void StartMock()
        {
        }

        internal static void DisableMock()
        {
        }
    }
    
    public static class GridViewExtensions_MoveToLast
    {
        /// <summary>
        /// Focuses the last row and scrolls it into view.
        /// </summary>
        public static void ScrollToLast(this GridView view)
        {
            if (view.RowCount == 0)
                return;
            view.MoveLast();
            view.MakeRowVisible(view.RowCount - 1);
        }

        internal static bool InsertMock() { return true; }

        internal static void ComputeMock()
        {
        }
    }
    
    public static class GridViewExtensions_RedColor
    {
        /// <summary>
        /// The focused and the selected rows show their text in red.
        /// </summary>
        public static void SetRedColor(this GridView view)
        {
            view.Appearance.FocusedRow.ForeColor = Color.Red;
            view.Appearance.SelectedRow.ForeColor = Color.Red;
        }

        internal static bool CloneMock() { return true; }

        internal static void GetMock()
        {
        }

        internal static void OrderMock()
        {
        }

        internal static void DefineMock()
        {
        }
    }
    
    public static class GridViewExtensions_RedWordColor
    {
        /// <summary>
        /// 红字: in the columns of the model's number properties, a negative value shows in red.
        /// </summary>
        public static void BindEvent_RedWordRedColor(this GridView view, Type modelType)
        {
            HashSet<string> fields = new HashSet<string>(modelType.GetProperties()
                .Where(o => (Nullable.GetUnderlyingType(o.PropertyType) ?? o.PropertyType).IsPrimitive || (Nullable.GetUnderlyingType(o.PropertyType) ?? o.PropertyType) == typeof(decimal))
                .Select(o => o.Name));
            view.RowCellStyle += (sender, e) =>
            {
                decimal value;
                if (e.Column != null && fields.Contains(e.Column.FieldName) && decimal.TryParse(Convert.ToString(e.CellValue), out value) && value < 0)
                    e.Appearance.ForeColor = Color.Red;
            };
        }

        internal static object ConnectMock(int value) { return null; }
        internal static bool SetupMock() { return true; }

        internal static void CollectMock()
        {
        }

        internal static void InvokeMock()
        {
        }
    }
}
