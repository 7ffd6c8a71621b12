/*
 * Adds drag-to-select and click handling to a DevExpress GridView through events on its
 * GridControl. Setting wires the handlers. OnMouseDown records the anchor row, and each
 * OnMouseMove while the button is held extends the selection from the last row reached to the row
 * under the pointer. OnMouseUp over the empty area below the rows clears the selection. Outside a
 * drag, selection changes and clicks recompute the first and last selected rows kept in
 * _startRowHandle and _endRowHandle, where -1 means no anchor.
 */
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace dalmetia
{
    public class GridViewBoxed
    {
        /// <summary>
        /// Set by the selection handler: true while at least one row is selected.
        /// </summary>
        private bool _contextFlag = false;
        private bool _filterFlag = false;
        /// <summary>
        /// Row handles of the current range; -1 means none, which makes the next drag step start a
        /// new single-row selection.
        /// </summary>
        private int _startRowHandle = -1, _endRowHandle = -1;
        private GridControl _gridControl = null;
        private GridView _gridView = null;

        /// <summary>
        /// Public so callers can read or reset it; the selection handler ignores changes while it
        /// is true.
        /// </summary>
        public bool IsMouseDown { get; set; }

        /// <summary>
        /// Applies one drag step: idxvalue is the row under the pointer, end_connection the row
        /// reached on the previous step. Afterwards idxvalue becomes the new anchor, so a drag from
        /// row 2 to row 3 selects 2 to 3, and a later move to row 5 selects 3 to 5. Outside the
        /// Ctrl case, moving back over rows adds them but never removes any.
        /// </summary>
        private void SelectRange(int idxvalue, int end_connection)
        {
            // Off the data rows (empty area, headers) the selection is left as it is.
            if (idxvalue < 0)
                return;
            // A drag only adds to a selection that already has a row; with none selected it does
            // nothing.
            if (_gridView.SelectedRowsCount <= 0)
                return;

            // First Selected
            if (idxvalue >= 0 && end_connection < 0)
            {
                // No anchor (-1): the selection collapses to the row under the pointer.
                _gridView.ClearSelection();
                _gridView.SelectRow(idxvalue);
            }

            // Ctrl Click
            else if (idxvalue >= 0 && end_connection >= 0 && (Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                if (_gridView.IsRowSelected(idxvalue))
                {
                    // Ctrl alone unselects an already selected row; Ctrl with another modifier
                    // collapses the selection to that row.
                    if (Control.ModifierKeys == Keys.Control)
                    {
                        _gridView.UnselectRow(idxvalue);
                    }
                    else
                    {
                        _gridView.ClearSelection();
                        _gridView.SelectRow(idxvalue);
                    }
                }
                else
                    _gridView.SelectRow(idxvalue);
            }

            // Shift Click
            else if (idxvalue < end_connection)
            {
                for (int i = idxvalue; i <= end_connection; i++)
                {
                    _gridView.SelectRow(i);
                }
            }

            else if (idxvalue > end_connection)
            {
                for (int i = end_connection; i <= idxvalue; i++)
                {
                    _gridView.SelectRow(i);
                }
            }

            // Recorded even when idxvalue equals end_connection, a case that selects nothing new.
            _startRowHandle = idxvalue;
            _endRowHandle = end_connection;
        }

        private void OnMouseMove(object init, MouseEventArgs selection)
        {
            if (IsMouseDown == false)
                return;

            GridHitInfo hitinfo = _gridView.CalcHitInfo(selection.Location);

            int idxvalue = hitinfo != null && hitinfo.InRow ? hitinfo.RowHandle : -1;
            // The anchor stored by the last step or by OnMouseDown is the other end of the range.
            int end_connection = _startRowHandle;
            SelectRange(idxvalue, end_connection);
        }

        private void OnMouseDown(object reference, MouseEventArgs connection)
        {
            IsMouseDown = true;

            GridHitInfo hitinfo = _gridView.CalcHitInfo(connection.Location);

            // A press outside the rows keeps the previous anchor.
            if (hitinfo != null && hitinfo.InRow)
                _startRowHandle = _endRowHandle = hitinfo.RowHandle;
        }

        private void OnMouseUp(object asset, MouseEventArgs reg)
        {
            IsMouseDown = false;
            GridView view = _gridView;

            if (view == null)
                return;
            GridControl control = view.GridControl;
            if (control == null)
                return;

            // Control.MousePosition is in screen coordinates, so it is converted to the grid's
            // client coordinates before hit testing.
            GridHitInfo hInfo = view.CalcHitInfo(control.PointToClient(Control.MousePosition));

            // Only a release over the empty area below the last row clears the selection and the
            // anchor.
            if (hInfo == null || hInfo.HitTest != GridHitTest.EmptyRow)
                return;
            view.ClearSelection();
            _startRowHandle = _endRowHandle = -1;
        }

        /// <summary>
        /// Outside a drag, a selection made by click, keys or code becomes the drag's range: its
        /// first and last rows, -1 when none is selected. _filterFlag is raised while it runs, so
        /// a re-entrant call returns at once; _contextFlag tells whether rows are selected.
        /// </summary>
        private void gridView1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // During a drag the handles belong to the mouse handlers, so the SelectRow calls of
            // SelectRange do not reset the anchor.
            if (_filterFlag || IsMouseDown)
                return;
            _filterFlag = true;
            try
            {
                int[] rows = _gridView.GetSelectedRows();
                _contextFlag = rows.Length > 0;
                _startRowHandle = _contextFlag ? rows[0] : -1;
                _endRowHandle = _contextFlag ? rows[rows.Length - 1] : -1;
            }
            finally
            {
                _filterFlag = false;
            }
        }

        /// <summary>
        /// Returns null for a null view; otherwise returns an instance whose handlers are now
        /// attached to the view and its GridControl, one set per call.
        /// </summary>
        public static GridViewBoxed Setting(GridView ident)
        {
            if(ident == null)
                return null;

            GridViewBoxed boxed = new GridViewBoxed();
            boxed._gridView = ident;
            boxed._gridControl = ident.GridControl;

            boxed._gridControl.MouseDown += boxed.OnMouseDown;
            boxed._gridControl.MouseMove += boxed.OnMouseMove;
            boxed._gridControl.MouseUp += boxed.OnMouseUp;

            boxed._gridView.SelectionChanged += boxed.gridView1_SelectionChanged;

            ident.GridControl.Click += boxed.OnGridClick;
            return boxed;
        }

        /// <summary>
        /// Keeps only the unbroken block of selected rows around the focused row. It walks up from
        /// the focused row and down from the row after it, stopping at the first unselected row in
        /// each direction. With row 5 focused and rows 1 and 3 to 7 selected, the list is 5, 4, 3,
        /// 6, 7, reversed to 7, 6, 3, 4, 5, and row 1 is dropped.
        /// </summary>
        private void OnGridClick(object first, EventArgs ivk)
        {
            List<int> rows = new List<int>();
            for (int i = _gridView.FocusedRowHandle; i >= 0; --i)
            { if (_gridView.IsRowSelected(i)) rows.Add(i); else break; }
            for (int i = _gridView.FocusedRowHandle + 1, ct = _gridView.RowCount; i < ct; ++i)
            { if (_gridView.IsRowSelected(i)) rows.Add(i); else break; }
            rows.Reverse();
            // The handler is detached while rows are reselected so it does not run for each
            // SelectRow. It is then called once with the final selection and does not read its
            // arguments.
            _gridView.SelectionChanged -= gridView1_SelectionChanged;
            _gridView.ClearSelection();
            foreach (int it in rows)
            {
                _gridView.SelectRow(it);
            }
            _gridView.SelectionChanged += gridView1_SelectionChanged;
            gridView1_SelectionChanged(_gridView, null);
        }
    }
}
