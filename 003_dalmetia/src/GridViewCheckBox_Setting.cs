/*
 * Makes check-box columns and editability in a GridView depend on which row has focus, by
 * attaching handlers to the view and then best-fitting its columns. A check editor storing YES and
 * NO is registered in the grid's repository. Focus changes switch the checked and unchecked values
 * of every check-edit column, depending on whether the focused row is the top one and data row 0.
 * Focusing data source row 1 locks all columns except the first, and drawing row 1 while another
 * row is focused unlocks them. Setup failures are logged and return false.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Linq;

namespace dalmetia
{
    /// <summary>
    /// 功能描述:GridView扩展-复选框的配置
    /// </summary>
    public class GridViewCheckBox_Setting
    {
        /// <summary>
        /// 设置
        /// </summary>
        /// <param name="res"></param>
        public static bool Setting(GridView res)
        {
            try
            {
                // Checked stores the text YES and unchecked stores NO.
                RepositoryItemCheckEdit checkEdit1 = new RepositoryItemCheckEdit();
                checkEdit1.ValueChecked = "YES";
                checkEdit1.ValueUnchecked = "NO";
                res.GridControl.RepositoryItems.Add(checkEdit1);

                res.FocusedRowChanged += (sender, e) =>
                {
                    var view = sender as GridView;
                    var cols = view.Columns.ToList();
                    // Handle 0 is the top row in display order. The inner test asks whether it is
                    // also data source row 0. If it is, checked maps to NO, which reverses the
                    // meaning: a cell holding "NO" then shows as ticked. If sorting moved another
                    // record to the top, the normal YES mapping applies.
                    if(0==view.FocusedRowHandle)
                    {
                        cols.ForEach(i =>
                        {
                            if (i.ColumnEdit is RepositoryItemCheckEdit)
                            {
                                if ((0==view.GetDataSourceRowIndex(view.FocusedRowHandle)))
                                {
                                    ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)i.ColumnEdit)
                                    .ValueChecked = "NO";
                                    ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)i.ColumnEdit)
                               .ValueUnchecked = "YES";
                                }
                                else
                                {
                                    ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)i.ColumnEdit)
                                   .ValueChecked = "YES";
                                    ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)i.ColumnEdit)
                               .ValueUnchecked = "NO";
                                }
                            }
                        });
                       
                    }
                    else
                    {
                        // Any other focused row restores YES as checked and NO as unchecked.
                        cols.ForEach(i =>
                        {
                            if (i.ColumnEdit is RepositoryItemCheckEdit)
                            {
                                ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)i.ColumnEdit)
                                .ValueChecked = "YES";
                                ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)i.ColumnEdit)
                           .ValueUnchecked = "NO";

                            }
                        });
                    }
                  
                    view.FocusedRowHandle = view.FocusedRowHandle;
                }; 

                res.RowCellStyle += (sender, e) => {
                    var view = sender as GridView;
                    // Column options are column-wide, so drawing any cell of data source row 1
                    // unlocks that column for every row; while row 1 is focused, the lock of the
                    // focus handler below stays.
                    if (1 == view.GetDataSourceRowIndex(e.RowHandle) && e.RowHandle != view.FocusedRowHandle)
                    {
                        e.Column.OptionsColumn.ReadOnly = false;
                        e.Column.OptionsColumn.AllowEdit = true;
                    }
                };
                res.FocusedRowObjectChanged += (sender, e) => {
                    var view = sender as GridView;
                    // With data source row 1 focused, every column becomes read-only and not
                    // editable, and then only the first column is opened again.
                    if (1 == view.GetDataSourceRowIndex(view.FocusedRowHandle))
                    {
                        var cols = view.Columns.ToList();
                        cols.ForEach(i =>
                        {
                            i.OptionsColumn.ReadOnly = true;
                            i.OptionsColumn.AllowEdit = false;
                        });
                        view.Columns[0].OptionsColumn.ReadOnly = false;
                        view.Columns[0].OptionsColumn.AllowEdit = true;
                    }
                };
                // Sizes the columns to their content once the handlers are attached.
                res.BestFit();
                return true;
            }
            catch(Exception ex)
            {
                // Only exceptions raised during setup land here; exceptions in the handlers occur
                // later, in event calls, outside this try.
                Log.LogException(ex);
                return false;
            }
        }
    }
}
