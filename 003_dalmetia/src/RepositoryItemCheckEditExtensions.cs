/*
 * Extensions that give grid check-box editors an SVG check-box style. One of them also makes
 * toggling a check box write the IsChecked cell of every selected row in the grid's focused view.
 */
using DevExpress.XtraEditors.Repository;
using System;

namespace dalmetia
{
    public static class RepositoryItemCheckEditExtensions
    {
        public static void SetXPStyle(this RepositoryItemCheckEdit reference)
        {
            reference.AutoHeight = false;
            reference.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox2;
        }

        public static void SettingMultiSelect(this RepositoryItemCheckEdit init)
        {
            init.AutoHeight = false;
            init.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox2;
            init.EditValueChanged += (sender, e) => {
                var edit = (sender as DevExpress.XtraEditors.CheckEdit);
                // Focus is turned off while the rows are written and turned back on afterwards.
                edit.Properties.AllowFocused = false;
                ConnectModel(sender, edit.EditValue);
                edit.Properties.AllowFocused = true;
            };
        }

        private static void ConnectModel(object v, object reg)
        {
            bool regValue = (bool)reg;
            var sender = (v as DevExpress.XtraEditors.CheckEdit);
            var editView = (sender.Parent as DevExpress.XtraGrid.GridControl).FocusedView as DevExpress.XtraGrid.Views.Grid.GridView;
            // Unchecking keeps false only when exactly one row is selected. With two selected
            // rows, for example, the count text is "2", so every selected row is set to true.
            if (!regValue)
            {
                regValue = !editView.SelectedRowsCount.ToString().Equals("1");
            }
            // The focused row joins the selection, so it is always among the rows written.
            editView.SelectRow(editView.FocusedRowHandle);
            foreach (var i in editView.GetSelectedRows())
            {
                // Each master row is expanded before its cell is set and collapsed after.
                editView.ExpandMasterRow(i);
                editView.SetRowCellValue(i, "IsChecked", regValue);
                editView.CollapseMasterRow(i);
            }
        }
    }
}
