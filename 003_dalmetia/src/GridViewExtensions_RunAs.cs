using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;

namespace dalmetia
{
    public static class GridViewExtensions_RunAs
    {
        public static void SetShowFocusRect(this GridView reference, bool ignorecounter = false)
        {
            if (reference == null)
                return;

            reference.FocusRectStyle = DrawFocusRectStyle.CellFocus;
            // The focused cell takes the selected-row colors so it does not stand out from the
            // rest of its row.
            reference.Appearance.FocusedCell.BackColor = reference.Appearance.SelectedRow.BackColor;
            reference.Appearance.FocusedCell.ForeColor = reference.Appearance.SelectedRow.ForeColor;
        }

        /// <summary>
        /// True after SetShowFocusRect: the focused cell is framed and drawn in the selected-row
        /// colors.
        /// </summary>
        public static bool GetShowFocusRect(this GridView first)
        {
            return first != null && first.FocusRectStyle == DrawFocusRectStyle.CellFocus
                && first.Appearance.FocusedCell.BackColor == first.Appearance.SelectedRow.BackColor
                && first.Appearance.FocusedCell.ForeColor == first.Appearance.SelectedRow.ForeColor;
        }

        public static void SetReadColumnListProperty(this GridView init, List<string> pol)
        {
            if (init == null || pol == null)
                return;
            // The key is the setter's name, and the getters read it with the same nameof. Renaming
            // a setter changes the stored key.
            init.SetProperty(nameof(SetReadColumnListProperty), pol);
        }
        public static void SetEditColumnListProperty(this GridView reference, List<string> second)
        {
            if (reference == null || second == null)
                return;
            reference.SetProperty(nameof(SetEditColumnListProperty), second);
        }
        public static List<string> GetReadColumnListProperty(this GridView spec)
        {
            if (spec == null)
                return null;
            return spec.GetProperty(nameof(SetReadColumnListProperty)) as List<string>;
        }

        // For RunAs Property
        public static void SetRunAsProperty(this GridView spec, EGridViewRunAs connection)
        {
            if (spec == null)
                return;
            spec.SetProperty(nameof(SetRunAsProperty), connection);
        }

        public static EGridViewRunAs GetRunAsProperty(this GridView instance)
        {
            // Falls back to NORMAL when nothing is stored, including for a null view.
            return (EGridViewRunAs)instance.GetProperty(nameof(SetRunAsProperty), EGridViewRunAs.NORMAL);
        }

        /// <summary>
        /// The mode is stored before it is applied. Values not listed below, such as NORMAL, are
        /// only stored and leave the view options as they are.
        /// </summary>
        public static void SetRunAs(this GridView key, EGridViewRunAs ivk, bool isutil = true)
        {
            key.SetRunAsProperty(ivk);

            switch (ivk)
            {
                case EGridViewRunAs.READER:
                    key.RunAsReader();
                    break;
                case EGridViewRunAs.EDITOR:
                    key.RunAsEditor();
                    break;
                case EGridViewRunAs.PSI_READER:
                    key.RunAsPsiReader();
                    break;
                case EGridViewRunAs.PSI_EDITOR:
                    key.RunAsPsiEditor();
                    break;
            }
        }

        public static void RunAsReader(this GridView init)
        {
            // Column lists come from the form hosting the grid, so the grid must already be placed
            // on a form.
            init.SetReadColumnListProperty(UIMode.GetFormModes(init.GridControl.FindForm()).View);
            init.OptionsBehavior.Editable = false;
            init.OptionsView.ShowAutoFilterRow = false;
            init.SetShowFocusRect();

            // Keeps the selection highlight visible after the grid loses focus.
            init.OptionsSelection.EnableAppearanceHideSelection = false;
            init.SetColumnListEditable();
        }
        public static void RunAsEditor(this GridView res, Func<bool> token = null)
        {
            // When an expression is given, both lists come from it instead of from the hosting
            // form.
            if(token == null)
                res.SetReadColumnListProperty(UIMode.GetFormModes(res.GridControl.FindForm()).View);
            else
                res.SetReadColumnListProperty(UIMode.GetFormModesByExpression(token).View);

            if (token == null)
                res.SetEditColumnListProperty(UIMode.GetFormModes(res.GridControl.FindForm()).Edit);
            else
                res.SetEditColumnListProperty(UIMode.GetFormModesByExpression(token).Edit);

            res.OptionsBehavior.Editable = true;
            res.OptionsView.ShowAutoFilterRow = false;
            res.SetShowFocusRect();
            res.SetColumnListEditable();
        }

        public static void RunAsPsiReader(this GridView init)
        {
            init.SetReadColumnListProperty(UIMode.GetFormModesPsi(init.GridControl.FindForm()).View);
            init.OptionsBehavior.Editable = false;
            // The PSI modes show the auto filter row, while the plain modes hide it.
            init.OptionsView.ShowAutoFilterRow = true;
            init.SetShowFocusRect();

            init.OptionsSelection.EnableAppearanceHideSelection = false;
            init.SetColumnListEditable();
        }
        public static void RunAsPsiEditor(this GridView info)
        {
            info.SetReadColumnListProperty(UIMode.GetFormModesPsi(info.GridControl.FindForm()).View);
            info.SetEditColumnListProperty(UIMode.GetFormModesPsi(info.GridControl.FindForm()).Edit);
            info.OptionsBehavior.Editable = true;
            info.OptionsView.ShowAutoFilterRow = true;
            info.SetShowFocusRect();
            info.SetColumnListEditable();
        }

        /// <summary>
        /// The columns of the stored read list become read-only, those of the edit list editable;
        /// the others keep their setting.
        /// </summary>
        private static void SetColumnListEditable(this GridView view)
        {
            List<string> readList = view.GetReadColumnListProperty();
            List<string> editList = view.GetProperty(nameof(SetEditColumnListProperty)) as List<string>;
            foreach (GridColumn column in view.Columns)
            {
                if (readList != null && readList.Contains(column.FieldName))
                    column.OptionsColumn.AllowEdit = false;
                else if (editList != null && editList.Contains(column.FieldName))
                    column.OptionsColumn.AllowEdit = true;
            }
        }

        // Excute On RunAs
        public static void SetCanEdit(this GridView param, string token)
        {
            // Does nothing unless the hosting form implements IForm and a token is given. An
            // unknown token also leaves Editable unchanged.
            if (param == null || param.GridControl == null || !(param.GridControl.FindForm() is IForm) || string.IsNullOrEmpty(token))
                return;

            IForm myForm = param.GridControl.FindForm() as IForm;

            if (!myForm.OpModeInfo.AuthCodes_Keys.Contains(token))
                return;

            // Only UniWrite makes the view editable. Any other code makes it read-only.
            if (myForm.OpModeInfo.AuthCodes[token] == UniModeTime.UniWrite)
                param.OptionsBehavior.Editable = true;
            else
                param.OptionsBehavior.Editable = false;
        }

        public static void SetAllAllowEditFalse(this GridView instance)
        {
            if (instance == null)
                return;

            // Locks every current column: no editing, no focus, no resizing.
            foreach (GridColumn item in instance.Columns)
            {
                item.OptionsColumn.AllowEdit = false;
                item.OptionsColumn.AllowFocus = false;
                item.OptionsColumn.FixedWidth = true;
            }
        }
    }
}
