/*
 * Switches a GridView between read and edit modes and decides which columns may be edited.
 * SetRunAs stores the mode in the property store and calls one RunAs method. Each RunAs method
 * takes read and edit field-name lists from UIMode, stores them, and sets view-wide editing, the
 * auto-filter row and the focus-cell look. SetColumnListEditable then applies the stored lists to
 * the columns. SetCanEdit and SetAllAllowEditFalse override editing afterwards, from the form's
 * auth codes or for every column.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;

namespace dalmetia
{
    public static class GridViewExtensions_RunAs
    {
        public static void SetShowFocusRect(this GridView view, bool ignorecounter = false)
        {
            if (view == null)
                return;

            // The focused cell gets the selected-row colors as they are now; if those change
            // later, GetShowFocusRect returns false until this runs again.
            view.FocusRectStyle = DrawFocusRectStyle.CellFocus;
            view.Appearance.FocusedCell.BackColor = view.Appearance.SelectedRow.BackColor;
            view.Appearance.FocusedCell.ForeColor = view.Appearance.SelectedRow.ForeColor;
        }

        /// <summary>
        /// True after SetShowFocusRect: the focused cell is framed and drawn in the selected-row
        /// colors.
        /// </summary>
        public static bool GetShowFocusRect(this GridView view)
        {
            return view != null && view.FocusRectStyle == DrawFocusRectStyle.CellFocus
                && view.Appearance.FocusedCell.BackColor == view.Appearance.SelectedRow.BackColor
                && view.Appearance.FocusedCell.ForeColor == view.Appearance.SelectedRow.ForeColor;
        }

        public static void SetReadColumnListProperty(this GridView view, List<string> fieldNames)
        {
            // A null list is ignored and the list stored earlier stays in effect.
            if (view == null || fieldNames == null)
                return;
            // The key is the method name string; GetReadColumnListProperty and
            // SetColumnListEditable read with the same key.
            view.SetProperty(nameof(SetReadColumnListProperty), fieldNames);
        }
        public static void SetEditColumnListProperty(this GridView view, List<string> fieldNames)
        {
            if (view == null || fieldNames == null)
                return;
            view.SetProperty(nameof(SetEditColumnListProperty), fieldNames);
        }
        public static List<string> GetReadColumnListProperty(this GridView view)
        {
            if (view == null)
                return null;
            return view.GetProperty(nameof(SetReadColumnListProperty)) as List<string>;
        }

        // For RunAs Property
        public static void SetRunAsProperty(this GridView view, EGridViewRunAs runAs)
        {
            if (view == null)
                return;
            view.SetProperty(nameof(SetRunAsProperty), runAs);
        }

        public static EGridViewRunAs GetRunAsProperty(this GridView view)
        {
            // Without a stored mode, or for a null view, this returns NORMAL.
            return (EGridViewRunAs)view.GetProperty(nameof(SetRunAsProperty), EGridViewRunAs.NORMAL);
        }

        public static void SetRunAs(this GridView view, EGridViewRunAs runAs, bool isutil = true)
        {
            view.SetRunAsProperty(runAs);

            // Modes without a case, NORMAL among them, are only stored and change no view options.
            switch (runAs)
            {
                case EGridViewRunAs.READER:
                    view.RunAsReader();
                    break;
                case EGridViewRunAs.EDITOR:
                    view.RunAsEditor();
                    break;
                case EGridViewRunAs.PSI_READER:
                    view.RunAsPsiReader();
                    break;
                case EGridViewRunAs.PSI_EDITOR:
                    view.RunAsPsiEditor();
                    break;
            }
        }

        public static void RunAsReader(this GridView view)
        {
            view.SetReadColumnListProperty(UIMode.GetFormModes(view.GridControl.FindForm()).View);
            view.OptionsBehavior.Editable = false;
            view.OptionsView.ShowAutoFilterRow = false;
            view.SetShowFocusRect();

            // Reader modes keep selected rows drawn as selected when the grid loses focus; the
            // editor modes leave this option as it is.
            view.OptionsSelection.EnableAppearanceHideSelection = false;
            view.SetColumnListEditable();
        }
        public static void RunAsEditor(this GridView view, Func<bool> expression = null)
        {
            // With an expression, both lists come from GetFormModesByExpression instead of the
            // owning form.
            if(expression == null)
                view.SetReadColumnListProperty(UIMode.GetFormModes(view.GridControl.FindForm()).View);
            else
                view.SetReadColumnListProperty(UIMode.GetFormModesByExpression(expression).View);

            if (expression == null)
                view.SetEditColumnListProperty(UIMode.GetFormModes(view.GridControl.FindForm()).Edit);
            else
                view.SetEditColumnListProperty(UIMode.GetFormModesByExpression(expression).Edit);

            view.OptionsBehavior.Editable = true;
            view.OptionsView.ShowAutoFilterRow = false;
            view.SetShowFocusRect();
            view.SetColumnListEditable();
        }

        public static void RunAsPsiReader(this GridView view)
        {
            view.SetReadColumnListProperty(UIMode.GetFormModesPsi(view.GridControl.FindForm()).View);
            view.OptionsBehavior.Editable = false;
            // The Psi modes show the auto-filter row; the others hide it.
            view.OptionsView.ShowAutoFilterRow = true;
            view.SetShowFocusRect();

            view.OptionsSelection.EnableAppearanceHideSelection = false;
            view.SetColumnListEditable();
        }
        public static void RunAsPsiEditor(this GridView view)
        {
            view.SetReadColumnListProperty(UIMode.GetFormModesPsi(view.GridControl.FindForm()).View);
            view.SetEditColumnListProperty(UIMode.GetFormModesPsi(view.GridControl.FindForm()).Edit);
            view.OptionsBehavior.Editable = true;
            view.OptionsView.ShowAutoFilterRow = true;
            view.SetShowFocusRect();
            view.SetColumnListEditable();
        }

        /// <summary>
        /// The columns of the stored read list become read-only, those of the edit list editable;
        /// the others keep their setting.
        /// </summary>
        private static void SetColumnListEditable(this GridView view)
        {
            // Lists left by an earlier mode stay stored: after RunAsEditor then RunAsReader,
            // fields in the old edit list and not in the new read list get AllowEdit true again.
            List<string> readList = view.GetReadColumnListProperty();
            List<string> editList = view.GetProperty(nameof(SetEditColumnListProperty)) as List<string>;
            foreach (GridColumn column in view.Columns)
            {
                // The read list wins: a field in both lists becomes read-only.
                if (readList != null && readList.Contains(column.FieldName))
                    column.OptionsColumn.AllowEdit = false;
                else if (editList != null && editList.Contains(column.FieldName))
                    column.OptionsColumn.AllowEdit = true;
            }
        }

        // Excute On RunAs
        public static void SetCanEdit(this GridView view, string token)
        {
            // Without an owning IForm, a token or a matching auth code, Editable is left
            // unchanged.
            if (view == null || view.GridControl == null || !(view.GridControl.FindForm() is IForm) || string.IsNullOrEmpty(token))
                return;

            IForm myForm = view.GridControl.FindForm() as IForm;

            if (!myForm.OpModeInfo.AuthCodes_Keys.Contains(token))
                return;

            // Whichever of SetCanEdit and a RunAs method runs last decides
            // OptionsBehavior.Editable.
            if (myForm.OpModeInfo.AuthCodes[token] == UniModeTime.UniWrite)
                view.OptionsBehavior.Editable = true;
            else
                view.OptionsBehavior.Editable = false;
        }

        public static void SetAllAllowEditFalse(this GridView view)
        {
            if (view == null)
                return;

            // Only columns present now are changed; a later SetColumnListEditable can turn
            // AllowEdit back on for edit-list fields but leaves AllowFocus and FixedWidth as set
            // here.
            foreach (GridColumn item in view.Columns)
            {
                item.OptionsColumn.AllowEdit = false;
                item.OptionsColumn.AllowFocus = false;
                item.OptionsColumn.FixedWidth = true;
            }
        }
    }
}
