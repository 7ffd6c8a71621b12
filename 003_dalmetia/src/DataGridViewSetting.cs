/*
 * Applies a fixed read-only look to a WinForms DataGridView: users cannot add, delete or
 * multi-select rows, columns fill the width, and rows and headers size themselves. Header and cell
 * styles take their colors from GlobalVars. A RowPostPaint handler draws a one-based row number on
 * each painted row, and Clear empties a grid whether it was bound or filled by hand. Each call to
 * Setting adds another RowPostPaint handler, so it should run once per grid.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using System.Drawing;

namespace dalmetia
{
    /// <summary>
    /// DataGridView控件规范化统一处理机制模块，可按照此模块进行加工
    /// </summary>
    public class DataGridViewSetting
    {
        // 初始值假如有改动，请通知相关设计人员更新MiniMap
        public static void Setting(DataGridView item) {
            item.AllowUserToAddRows = false;
            item.AllowUserToDeleteRows = false;
            // With row headers hidden, the row numbers drawn in RowPostPaint land over the left
            // part of the first column instead of in a header cell.
            item.RowHeadersVisible = false;
            item.MultiSelect = false;
            item.BorderStyle = BorderStyle.FixedSingle;
            item.AutoSize = true;
            // Fill stretches the columns so together they take the grid's whole width.
            item.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // DisplayedCells sizes only rows currently on screen, so rows scrolled out of view
            // keep their old height until shown.
            item.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            item.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            item.ReadOnly = true;

            // 设置表头样式
            item.ColumnHeadersDefaultCellStyle = new DataGridViewCellStyle()
            {
                BackColor = GlobalVars.HEADER_BACK_COLOR,
                ForeColor = Color.Wheat,
                SelectionBackColor = GlobalVars.HEADER_SELECTION_BACK_COLOR,
                SelectionForeColor = Color.Yellow,
                Font = new Font("微软雅黑", 10F, FontStyle.Bold)
            };

            // 设置表格样式
            item.DefaultCellStyle = new DataGridViewCellStyle() {
                BackColor = Color.White,     // 设置表格背景色
                ForeColor = Color.Black,     // 设置表格前景色
                SelectionBackColor = GlobalVars.SELECTION_BACK_COLOR,       // 选中时背景色
                SelectionForeColor = Color.Black,       // 选中时文字颜色
                Font = new Font("微软雅黑", 10F, FontStyle.Regular)        // 设定字体
            };

            // 添加边框颜色
            item.AdvancedColumnHeadersBorderStyle.All = DataGridViewAdvancedCellBorderStyle.Single;
            item.AdvancedColumnHeadersBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;
            item.AdvancedColumnHeadersBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.Single;
            item.AdvancedColumnHeadersBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.Single;
            item.AdvancedColumnHeadersBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.Single;


            /*
		     * 依照单据的RowIndex，转成行数
		     * 适用于：DataGridView类
		     */
            item.RowPostPaint += (sender, e) => {
                // The using block disposes the brush after every row paint.
                using (SolidBrush brush = new SolidBrush(item.RowHeadersDefaultCellStyle.ForeColor))
                {
                    e.Graphics.DrawString("序号", item.Font, brush, new PointF(e.RowBounds.Location.X + 5, e.RowBounds.Location.Y + 5));
                    // RowIndex is zero-based, so the first row shows "1", drawn 30 pixels right of
                    // and 5 pixels below the row's top-left corner.
                    e.Graphics.DrawString((e.RowIndex + 1).ToString(), item.Font, brush, new PointF(e.RowBounds.Location.X + 30, e.RowBounds.Location.Y + 5));
                }
            };
        }

        /// <summary>
        /// 清空表格中的数据
        /// </summary>
        /// <param name="key">需要清空的DataGridView</param>
        public static void Clear(DataGridView key) {
            // The binding is dropped first because Rows.Clear throws InvalidOperationException on
            // a data-bound grid.
            key.DataSource = null;
            key.Rows.Clear();
        }
    }
}
