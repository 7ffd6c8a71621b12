namespace dalmetia
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraLayout;
    using System.Windows.Forms;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;
    using DevExpress.XtraNavBar;
    using ixnotia.Util;

    /// <summary>
    /// 扩展方法：TreeListExtensions_RunAs
    /// </summary>
    public static class TreeListExtensions_RunAs

    {
        /// <summary>
        /// 设置TreeList列的只读标志列表
        /// </summary>
        /// <param name="selection"></param>
        public static void SetReadColumnListProperty(this TreeList reference, List<string> selection)
        {
            // Stores the list in Tag and replaces whatever Tag held before.
            reference.Tag = selection;
        }

        /// <summary>
        /// 设置TreeList列的编辑标志列表
        /// </summary>
        /// <param name="last"></param>
        /// <param name="selection"></param>
        public static void SetEditColumnListProperty(this TreeList last, List<string> selection)
        {
            // Kept in the user state, apart from the read-only list in Tag.
            last.SetUserStateProperty("EditColumnList", selection);
        }

        /// <summary>
        /// 获取TreeList列的只读标志列表
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public static List<string> GetReadColumnListProperty(this TreeList config)
        {
            // Returns null both when Tag was never set and when it holds some other type.
            bool boolflag = config.Tag is List<string>;
            if (!boolflag)
                return null;
            return config.Tag as List<string>;
        }

        /// <summary>
        /// 设置TreeList的运行方式
        /// </summary>
        /// <param name="spec"></param>
        /// <param name="result"></param>
        public static void SetRunAsProperty(this TreeList spec, EGridViewRunAs result)
        {
            spec.SetUserStateProperty("RunAs", result);
        }

        /// <summary>
        /// 获取TreeList的运行方式
        /// </summary>
        /// <param name="first"></param>
        /// <returns></returns>
        public static EGridViewRunAs GetRunAsProperty(this TreeList first)
        {
            return first.GetUserStateProperty<EGridViewRunAs>("RunAs");
        }

        /// <summary>
        /// 转为可写模式
        /// </summary>
        /// <param name="task"></param>
        /// <param name="attr"></param>
        /// <param name="isdir"> 是否级联显示子目录 </param>
        public static void SetRunAs(this TreeList task, EGridViewRunAs attr, bool isdir = true)
        {
            // Only OnPreview maps to Review; every other mode puts the Edit display text into the
            // header suffix.
            BrivonorPsiOpenMode config = EGridViewRunAs.OnPreview == attr ? BrivonorPsiOpenMode.Review : BrivonorPsiOpenMode.Edit;
            EnumHelper help = new EnumHelper(typeof(BrivonorPsiOpenMode));

            #region  title
            // With the same mode as last time it returns before captions, column editors and nodes
            // are touched, so a repeat call does not re-apply read-only flags for a newly focused
            // node. A tree with no mode yet counts as NORMAL, so its first mode is applied.
            if (task.GetUserStateProperty<int>("RunAs", (int)EGridViewRunAs.NORMAL) == (int)attr)
            {
                return;
            }
            else
            {
                task.SetUserStateProperty("RunAs", (int)attr);

                // Reader modes paint the headers green, editor modes and preview brown, and any
                // other mode gray.
                Color color;
                if (EGridViewRunAs.OnReader == attr || EGridViewRunAs.OnPsiReader == attr)
                    color = Color.Green;
                else if (EGridViewRunAs.OnEditor == attr || EGridViewRunAs.OnPsiEditor == attr)
                    color = Color.Brown;
                else if (EGridViewRunAs.OnPreview == attr)
                    color = Color.Brown;
                else
                    color = Color.Gray;

                // Headers are relabelled only for the Psi modes and preview; OnReader and OnEditor
                // leave captions and colours as they are.
                if (EGridViewRunAs.OnPsiReader == attr || EGridViewRunAs.OnPsiEditor == attr || EGridViewRunAs.OnPreview == attr)
                {
                    string caption1 = task.GetFlagPropertyValue("Caption1", "工程名");
                    // A blank caption gets no suffix, so the mode name is appended only to real
                    // text.
                    if (!string.IsNullOrWhiteSpace(caption1))
                        caption1 += $"【{help.GetDisplay((int)config)}】";

                    string caption2 = task.GetFlagPropertyValue("Caption2", "工程号");
                    if (!string.IsNullOrWhiteSpace(caption2))
                        caption2 += $"【{help.GetDisplay((int)config)}】";

                    // Header text and colour are written only when the caption differs from the
                    // value stored under OldCaption1 (none before the first relabelling).
                    string oldCaption1 = task.GetUserStateProperty<string>("OldCaption1");
                    if (oldCaption1 != caption1)
                    {
                        task.SetUserStateProperty("OldCaption1", caption1);
                        // Assumes the tree has at least three columns, because the captions go to
                        // columns 0 and 2.
                        task.Columns[0].Caption = caption1;
                        task.Columns[0].AppearanceHeader.BackColor = color;
                    }

                    string oldCaption2 = task.GetUserStateProperty<string>("OldCaption2");
                    if (oldCaption2 != caption2)
                    {
                        task.SetUserStateProperty("OldCaption2", caption2);
                        task.Columns[2].Caption = caption2;
                        task.Columns[2].AppearanceHeader.BackColor = color;
                    }
                }
            }
            #endregion

            // Without a focused node no column or node is updated, and the stored mode is cleared,
            // so a later call with the same mode applies it once a node is focused.
            TreeListNode node = task.FocusedNode;
            if (null == node)
            {
                task.SetUserStateProperty("RunAs", null);
                return;
            }

            List<string> list = task.GetReadColumnListProperty();
            bool boolflag = null != list;

            foreach (TreeListColumn col in task.Columns)
            {
                // A column listed in the Tag list stays read-only in every mode.
                bool issetreadflag = false;
                if (boolflag && !string.IsNullOrEmpty(col.FieldName))
                    issetreadflag = list.Contains(col.FieldName);

                bool flag;
                // A column becomes writable only in editor or preview modes, and only if it allows
                // editing, has an editor and is not listed.
                if (EGridViewRunAs.OnEditor == attr || EGridViewRunAs.OnPsiEditor == attr)
                    flag = col.OptionsColumn.AllowEdit && col.ColumnEdit is Object && !issetreadflag;
                else if (EGridViewRunAs.OnPreview == attr)
                    flag = col.OptionsColumn.AllowEdit && col.ColumnEdit is Object && !issetreadflag;
                else
                    flag = false;

                if (flag)
                {
                    col.ColumnEdit.ReadOnly = false;
                    // The disabled appearance copies the cell colours, so switching modes does not
                    // change how cells look.
                    col.ColumnEdit.AppearanceDisabled.BackColor = col.AppearanceCell.BackColor;
                    col.ColumnEdit.AppearanceDisabled.ForeColor = col.AppearanceCell.ForeColor;
                }
                else
                {
                    // The editor is shared by the whole column and is made read-only only when the
                    // focused node holds a non-null value for the field; otherwise it keeps its
                    // previous ReadOnly state.
                    if (col.ColumnEdit is Object
                            && !String.IsNullOrEmpty(col.FieldName) && node is Object
                            && null != node.GetValue(col.FieldName))
                    {
                        //节点为空时不能更改ReadOnly属性
                        col.ColumnEdit.ReadOnly = true;
                        col.ColumnEdit.AppearanceDisabled.BackColor = col.AppearanceCell.BackColor;
                        col.ColumnEdit.AppearanceDisabled.ForeColor = col.AppearanceCell.ForeColor;
                    }
                }
            }
            // With isdir every node is visited: editor and preview modes pass true to
            // SetReadOnlyFlag for nodes without children and false for parents, while reader modes
            // call SetBrowseFlag instead.
            if (isdir)
                task.NodesIterator.DoOperation(n =>
                {
                    if (EGridViewRunAs.OnEditor == attr || EGridViewRunAs.OnPsiEditor == attr)
                        n.SetReadOnlyFlag(!n.HasChildren);
                    else if (EGridViewRunAs.OnPreview == attr)
                        n.SetReadOnlyFlag(!n.HasChildren);

                    if (EGridViewRunAs.OnReader == attr || EGridViewRunAs.OnPsiReader == attr)
                        n.SetBrowseFlag();
                    else if (EGridViewRunAs.OnEditor == attr || EGridViewRunAs.OnPsiEditor == attr || EGridViewRunAs.OnPreview == attr)
                        n.SetBrivonorStateChecked(true, false);
                });
        }

        /// <summary>
        /// TreeList转为只读模式
        /// </summary>
        /// <param name="asset"></param>
        public static void RunAsReader(this TreeList asset)
        {
            asset.SetRunAs(EGridViewRunAs.OnReader);
        }

        /// <summary>
        /// TreeList转为可写模式
        /// </summary>
        /// <param name="info"></param>
        /// <param name="ivk"></param>
        public static void RunAsEditor(this TreeList info, Func<bool> ivk = null)
        {
            // A null callback counts as approval; otherwise the mode changes only when the
            // callback returns true.
            bool flag = null == ivk || ivk();
            if (flag)
            {
                info.SetRunAs(EGridViewRunAs.OnEditor);
            }
        }

        /// <summary>
        /// 转为只读模式
        /// </summary>
        /// <param name="value"></param>
        public static void RunAsPsiReader(this TreeList value)
        {
            value.SetRunAs(EGridViewRunAs.OnPsiReader);
        }

        /// <summary>
        /// 转为可写模式
        /// </summary>
        /// <param name="asset"></param>
        public static void RunAsPsiEditor(this TreeList asset)
        {
            asset.SetRunAs(EGridViewRunAs.OnPsiEditor);
        }

        /// <summary>
        /// 转为可写模式
        /// </summary>
        /// <param name="spec"></param>
        /// <param name="ord"></param>
        public static void SetCanEdit(this TreeList spec, string ord)
        {
            string p = "使表格处于可写状态时，需要检查遵循的IS-STD-007，";
            p += $"按正确的{ord}，输入正确的分类码！";
            #region
            // Declining the confirmation leaves the current mode unchanged.
            if (!BrivonorDialogUtils.MessageBoxToYes($"{p}\r\n 建议关闭窗口，重新选择正确的IS-STD-007文档后再进行编辑，以免修改信息错误，甚至造成数据重大损失。\r\n 如果已经核对此信息，则请点击确定继续。"))
                return;
            #endregion
            spec.RunAsEditor();
        }
    }
}
