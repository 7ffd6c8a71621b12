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
        /// <param name="fieldNames"></param>
        public static void SetReadColumnListProperty(this TreeList tree, List<string> fieldNames)
        {
            // Stores the list in Tag and replaces whatever Tag held before.
            tree.Tag = fieldNames;
        }

        /// <summary>
        /// 设置TreeList列的编辑标志列表
        /// </summary>
        /// <param name="tree"></param>
        /// <param name="fieldNames"></param>
        public static void SetEditColumnListProperty(this TreeList tree, List<string> fieldNames)
        {
            // Kept in the user state, apart from the read-only list in Tag.
            tree.SetUserStateProperty("EditColumnList", fieldNames);
        }

        /// <summary>
        /// 获取TreeList列的只读标志列表
        /// </summary>
        /// <param name="tree"></param>
        /// <returns></returns>
        public static List<string> GetReadColumnListProperty(this TreeList tree)
        {
            // Returns null both when Tag was never set and when it holds some other type.
            bool boolflag = tree.Tag is List<string>;
            if (!boolflag)
                return null;
            return tree.Tag as List<string>;
        }

        /// <summary>
        /// 设置TreeList的运行方式
        /// </summary>
        /// <param name="tree"></param>
        /// <param name="runAs"></param>
        public static void SetRunAsProperty(this TreeList tree, EGridViewRunAs runAs)
        {
            tree.SetUserStateProperty("RunAs", runAs);
        }

        /// <summary>
        /// 获取TreeList的运行方式
        /// </summary>
        /// <param name="tree"></param>
        /// <returns></returns>
        public static EGridViewRunAs GetRunAsProperty(this TreeList tree)
        {
            return tree.GetUserStateProperty<EGridViewRunAs>("RunAs");
        }

        /// <summary>
        /// 转为可写模式
        /// </summary>
        /// <param name="tree"></param>
        /// <param name="runAs"></param>
        /// <param name="cascade"> 是否级联显示子目录 </param>
        public static void SetRunAs(this TreeList tree, EGridViewRunAs runAs, bool cascade = true)
        {
            // Only OnPreview maps to Review; every other mode puts the Edit display text into the
            // header suffix.
            BrivonorPsiOpenMode openMode = EGridViewRunAs.OnPreview == runAs ? BrivonorPsiOpenMode.Review : BrivonorPsiOpenMode.Edit;
            EnumHelper help = new EnumHelper(typeof(BrivonorPsiOpenMode));

            #region  title
            // With the same mode as last time it returns before captions, column editors and nodes
            // are touched, so a repeat call does not re-apply read-only flags for a newly focused
            // node. A tree with no mode yet counts as NORMAL, so its first mode is applied.
            if (tree.GetUserStateProperty<int>("RunAs", (int)EGridViewRunAs.NORMAL) == (int)runAs)
            {
                return;
            }
            else
            {
                tree.SetUserStateProperty("RunAs", (int)runAs);

                // Reader modes paint the headers green, editor modes and preview brown, and any
                // other mode gray.
                Color color;
                if (EGridViewRunAs.OnReader == runAs || EGridViewRunAs.OnPsiReader == runAs)
                    color = Color.Green;
                else if (EGridViewRunAs.OnEditor == runAs || EGridViewRunAs.OnPsiEditor == runAs)
                    color = Color.Brown;
                else if (EGridViewRunAs.OnPreview == runAs)
                    color = Color.Brown;
                else
                    color = Color.Gray;

                // Headers are relabelled only for the Psi modes and preview; OnReader and OnEditor
                // leave captions and colours as they are.
                if (EGridViewRunAs.OnPsiReader == runAs || EGridViewRunAs.OnPsiEditor == runAs || EGridViewRunAs.OnPreview == runAs)
                {
                    string caption1 = tree.GetFlagPropertyValue("Caption1", "工程名");
                    // A blank caption gets no suffix, so the mode name is appended only to real
                    // text.
                    if (!string.IsNullOrWhiteSpace(caption1))
                        caption1 += $"【{help.GetDisplay((int)openMode)}】";

                    string caption2 = tree.GetFlagPropertyValue("Caption2", "工程号");
                    if (!string.IsNullOrWhiteSpace(caption2))
                        caption2 += $"【{help.GetDisplay((int)openMode)}】";

                    // Header text and colour are written only when the caption differs from the
                    // value stored under OldCaption1 (none before the first relabelling).
                    string oldCaption1 = tree.GetUserStateProperty<string>("OldCaption1");
                    if (oldCaption1 != caption1)
                    {
                        tree.SetUserStateProperty("OldCaption1", caption1);
                        // Assumes the tree has at least three columns, because the captions go to
                        // columns 0 and 2.
                        tree.Columns[0].Caption = caption1;
                        tree.Columns[0].AppearanceHeader.BackColor = color;
                    }

                    string oldCaption2 = tree.GetUserStateProperty<string>("OldCaption2");
                    if (oldCaption2 != caption2)
                    {
                        tree.SetUserStateProperty("OldCaption2", caption2);
                        tree.Columns[2].Caption = caption2;
                        tree.Columns[2].AppearanceHeader.BackColor = color;
                    }
                }
            }
            #endregion

            // Without a focused node no column or node is updated, and the stored mode is cleared,
            // so a later call with the same mode applies it once a node is focused.
            TreeListNode node = tree.FocusedNode;
            if (null == node)
            {
                tree.SetUserStateProperty("RunAs", null);
                return;
            }

            List<string> list = tree.GetReadColumnListProperty();
            bool boolflag = null != list;

            foreach (TreeListColumn col in tree.Columns)
            {
                // A column listed in the Tag list stays read-only in every mode.
                bool issetreadflag = false;
                if (boolflag && !string.IsNullOrEmpty(col.FieldName))
                    issetreadflag = list.Contains(col.FieldName);

                bool flag;
                // A column becomes writable only in editor or preview modes, and only if it allows
                // editing, has an editor and is not listed.
                if (EGridViewRunAs.OnEditor == runAs || EGridViewRunAs.OnPsiEditor == runAs)
                    flag = col.OptionsColumn.AllowEdit && col.ColumnEdit is Object && !issetreadflag;
                else if (EGridViewRunAs.OnPreview == runAs)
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
            // With cascade every node is visited: editor and preview modes pass true to
            // SetReadOnlyFlag for nodes without children and false for parents, while reader modes
            // call SetBrowseFlag instead.
            if (cascade)
                tree.NodesIterator.DoOperation(n =>
                {
                    if (EGridViewRunAs.OnEditor == runAs || EGridViewRunAs.OnPsiEditor == runAs)
                        n.SetReadOnlyFlag(!n.HasChildren);
                    else if (EGridViewRunAs.OnPreview == runAs)
                        n.SetReadOnlyFlag(!n.HasChildren);

                    if (EGridViewRunAs.OnReader == runAs || EGridViewRunAs.OnPsiReader == runAs)
                        n.SetBrowseFlag();
                    else if (EGridViewRunAs.OnEditor == runAs || EGridViewRunAs.OnPsiEditor == runAs || EGridViewRunAs.OnPreview == runAs)
                        n.SetBrivonorStateChecked(true, false);
                });
        }

        /// <summary>
        /// TreeList转为只读模式
        /// </summary>
        /// <param name="tree"></param>
        public static void RunAsReader(this TreeList tree)
        {
            tree.SetRunAs(EGridViewRunAs.OnReader);
        }

        /// <summary>
        /// TreeList转为可写模式
        /// </summary>
        /// <param name="tree"></param>
        /// <param name="expression"></param>
        public static void RunAsEditor(this TreeList tree, Func<bool> expression = null)
        {
            // A null callback counts as approval; otherwise the mode changes only when the
            // callback returns true.
            bool flag = null == expression || expression();
            if (flag)
            {
                tree.SetRunAs(EGridViewRunAs.OnEditor);
            }
        }

        /// <summary>
        /// 转为只读模式
        /// </summary>
        /// <param name="tree"></param>
        public static void RunAsPsiReader(this TreeList tree)
        {
            tree.SetRunAs(EGridViewRunAs.OnPsiReader);
        }

        /// <summary>
        /// 转为可写模式
        /// </summary>
        /// <param name="tree"></param>
        public static void RunAsPsiEditor(this TreeList tree)
        {
            tree.SetRunAs(EGridViewRunAs.OnPsiEditor);
        }

        /// <summary>
        /// 转为可写模式
        /// </summary>
        /// <param name="tree"></param>
        /// <param name="ord"></param>
        public static void SetCanEdit(this TreeList tree, string ord)
        {
            string p = "使表格处于可写状态时，需要检查遵循的IS-STD-007，";
            p += $"按正确的{ord}，输入正确的分类码！";
            #region
            // Declining the confirmation leaves the current mode unchanged.
            if (!BrivonorDialogUtils.MessageBoxToYes($"{p}\r\n 建议关闭窗口，重新选择正确的IS-STD-007文档后再进行编辑，以免修改信息错误，甚至造成数据重大损失。\r\n 如果已经核对此信息，则请点击确定继续。"))
                return;
            #endregion
            tree.RunAsEditor();
        }
    }
}
