/*
 * Extension methods that attach anonymous handlers to a DevExpress GridView. The handlers number
 * the rows in the indicator column, paint a message over an empty grid, draw footer cell text
 * left-aligned, and copy the focused cell on Ctrl+C. Each method subscribes a new delegate and
 * keeps no state beyond the arguments that delegate captures, so calling one twice on the same
 * view attaches two handlers. The methods are independent and can be called in any order after the
 * view exists.
 */
using System;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace dalmetia
{
    /// <summary>
    /// 统一扩展修改gridview呈现效果的事件
    /// </summary>
    public static class GridViewSetting_Events
    {
        /// <summary>
        /// 绑定 CustomDrawRowIndicator事件 显示行号
        /// </summary>
        /// <param name="view"></param>
        /// <param name="indicatorWidth">行号列宽度</param>
        /// <param name="format">行号格式</param>
        public static void BindEvent_CustomDrawRowIndicator(this GridView view, int indicatorWidth = 50, string format = null)
        {
            // The width is set once here; the handler below only changes what each indicator cell
            // shows.
            view.IndicatorWidth = indicatorWidth;
            view.CustomDrawRowIndicator += delegate (object sender, RowIndicatorCustomDrawEventArgs e)
            {
                // Indicator-area cells that are not row indicators are left to default drawing.
                if (!e.Info.IsRowIndicator) return;
                if (e.Info.DisplayText == "[New Row]")
                {
                    // The new-item row gets image 1 of the indicator images and keeps its text
                    // instead of a number.
                    e.Info.ImageIndex = 1;
                }
                else if (e.RowHandle < 0)
                {
                    // Negative handles, such as group rows, show their absolute value: handle -3
                    // is drawn as "3".
                    e.Info.DisplayText = (e.RowHandle * -1).ToString(format ?? "0");
                }
                else
                {
                    // Data row handles start at 0, so 1 is added: handle 0 shows "1", or "001"
                    // with format "000". A null format falls back to "0", a plain integer.
                    e.Info.DisplayText = (e.RowHandle + 1).ToString(format ?? "0");
                }
            };
        }

        /// <summary>
        /// 绑定 CustomDrawEmptyForeground事件 显示没有数据，可调整显示
        /// </summary>
        /// <param name="view"></param>
        /// <param name="emptyText">显示的文字</param>
        public static void BindEvent_CustomDrawEmptyForeground(this GridView view, string emptyText = "没有数据!")
        {
            view.CustomDrawEmptyForeground += delegate (object sender, CustomDrawEventArgs e)
            {
                var v = sender as GridView;
                if (v == null) return;
                // Nothing is painted when the view has no visible columns.
                if (v.VisibleColumns.Count == 0) return;

                var bounds = e.Bounds;
                // The text starts 10 pixels right of the empty area's left edge and is drawn in
                // red with the view's appearance font.
                bounds.Offset(10, 0);
                var str = emptyText;
                e.Graphics.DrawString(str, e.Appearance.Font, Brushes.Red, bounds);
            };
        }

        /// <summary>
        /// 绑定 CustomDrawFooterCell事件 向左对齐
        /// </summary>
        /// <param name="view"></param>
        /// <param name="alignType">列定义对齐后面默认显示一样的</param>
        /// <param name="smartAlign">部分可能外部有会带格式化智能对齐</param>
        public static void BindEvent_CustomDrawFooterCell(this GridView view, EFooterAlignType alignType = EFooterAlignType.eFooterAignSameColumn, bool smartAlign = true)
        {
            view.CustomDrawFooterCell += delegate (object sender, FooterCellCustomDrawEventArgs e)
            {
                #region 所有底部格子都自定义绘制靠左
                // The display text is saved and blanked so DrawObject paints only the cell
                // background and border in HotTrack color. The saved text is then drawn 3 pixels
                // in from the left and centred vertically.
                if (alignType == EFooterAlignType.eFooterAignAll)
                {
                    e.Appearance.BackColor = SystemColors.HotTrack;
                    var text = e.Info.DisplayText;
                    e.Info.DisplayText = string.Empty;
                    e.Painter.DrawObject(e.Info);
                    var bounds = e.Bounds;
                    bounds.Offset(3, 0);
                    using (StringFormat format = new StringFormat())
                    {
                        format.Alignment = StringAlignment.Near;
                        format.LineAlignment = StringAlignment.Center;
                        e.Cache.DrawString(text, e.Appearance.Font,
                            e.Cache.GetSolidBrush(e.Appearance.GetForeColor()),
                            bounds, format);
                    }
                    // Handled stops the grid's default footer drawing, which would otherwise paint
                    // the text a second time.
                    e.Handled = true;
                }
                #endregion

                #region 当前列 文字靠左显示
                else if (alignType == EFooterAlignType.eFooterAignSameColumn)
                {
                    // This uses the same blank-then-draw sequence without the color change or
                    // offset. A new StringFormat aligns Near horizontally by default, so the text
                    // also lands at the left edge. Any other alignType value leaves default
                    // drawing untouched.
                    var text = e.Info.DisplayText;
                    e.Info.DisplayText = string.Empty;
                    e.Painter.DrawObject(e.Info);
                    using (StringFormat format = new StringFormat())
                    {
                        format.LineAlignment = StringAlignment.Center;
                        e.Cache.DrawString(text, e.Appearance.Font,
                            e.Cache.GetSolidBrush(e.Appearance.GetForeColor()),
                            e.Bounds, format);
                    }
                    e.Handled = true;
                }
                #endregion
            };

        }

        /// <summary>
        ///  绑定 CopyToClipboard 快捷键（选中单个格子复制内容）
        /// </summary>
        /// <param name="view"></param>
        public static void BindEvent_CopyCellContent(this GridView view)
        {
            view.KeyDown += delegate (object sender, KeyEventArgs e)
            {
                // KeyData includes the modifiers, so only plain Ctrl+C matches; Ctrl+Shift+C and
                // other keys pass through.
                if (e.KeyData != ((Keys.C | Keys.Control))) return;
                var v = sender as GridView;
                StringBuilder sb = new StringBuilder();
                if (v != null)
                {
                    var row = v.GetRow(v.FocusedRowHandle);
                    if (row != null)
                    {
                        // Expects rows backed by a DataView. The value is read from the underlying
                        // DataRow by the focused column's field name; a column whose field is not in
                        // the table (an unbound column) has no value there, and nothing is copied.
                        var dt = (DataRowView)row;
                        var vn = v.FocusedColumn.FieldName;
                        var idx = dt.DataView.Table.Columns.IndexOf(vn);

                        if (idx >= 0)
                        {
                            var sval = dt.Row[idx];
                            // This gives one line such as "Name: Li" for field Name holding Li;
                            // DBNull is written as an empty value.
                            sb.AppendLine(vn + ": " + (sval == DBNull.Value ? "" : sval));
                        }
                    }
                }
                if (sb.Length > 0)
                {
                    // This drops the trailing newline added by AppendLine, so the clipboard holds
                    // just the field and value.
                    sb.Length -= Environment.NewLine.Length;
                    Clipboard.SetText(sb.ToString());
                }
                // This marks the key handled and suppresses its KeyPress for every plain Ctrl+C,
                // even when nothing was copied.
                e.SuppressKeyPress = true;
            };
        }
    }
}
