/*
 * Configures DevExpress TreeList controls and drives a one-step-per-call focus sequence over them.
 * Setting and SetTableScene only set options and add event handlers. ApplyCatShow and
 * ApplyFullShow call ShowDirectoriesOnly or ShowAllRecords on a TreeListRow for the view, restore
 * a saved layout from the registry, and set the shared static m_LoadReference to 1. Until one of
 * them has run, AutoFollowCheck does nothing. Each later call performs the next numbered step on
 * one visible row; after step 12, the next call queues a reset, so the sequence starts over only
 * after another Apply call.
 */
using System;
using System.Linq;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Drawing;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Scrolling;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using System.Windows.Forms;
using DevExpress.XtraGrid;

namespace dalmetia
{
    public class TreeListSetting
    {
        /// <summary>
        /// Only CanEdit makes SetTableScene leave the tree editable; OnlyRead and ReadCanCopy both
        /// turn editing off there.
        /// </summary>
        public enum ETableSubject
        {
            OnlyRead, ReadCanCopy, CanEdit
        };

        /// <summary>
        /// Null trees are ignored. With checkselection, each focus change clears the selection,
        /// selects the newly focused node and scrolls it into view. Every call adds another such
        /// handler.
        /// </summary>
        public static void Setting(TreeList config, bool checkselection = false)
        {
            if (null == config)
                return;
            config.OptionsBehavior.AutoNodeHeight = false;
            config.OptionsBehavior.Editable = true;
            config.OptionsBehavior.EnableFiltering = true;
            config.OptionsBehavior.AutoPopulateColumns = true;
            config.OptionsSelection.UseIndicatorForSelection = false;
            config.OptionsSelection.MultiSelect = true;
            config.OptionsSelection.InvertSelection = true;
            config.OptionsSelection.EnableAppearanceFocusedCell = false;

            if (true == checkselection)
            {
                config.AfterFocusNode +=
                (s, e) =>
                {
                    config.Selection.Clear();
                    if (e.Node != null) e.Node.Selected = true;
                    if (e.Node != null)
                    {
                        config.MakeNodeVisible(e.Node);
                    }
                };
            }
        }

        /// <summary>
        /// Leaves the tree untouched if it has no parent control or no nodes yet, so it has effect
        /// only after the tree is placed and filled.
        /// </summary>
        public static void SetTableScene(TreeList instance, ETableSubject pol)
        {
            if (null == instance.Parent ||
                instance.Nodes.Count == 0)
                return;

            if (dalmetia.TreeListSetting.ETableSubject.CanEdit != pol)
            {
                instance.OptionsBehavior.Editable = false;
            }
            else
            {
                instance.OptionsBehavior.Editable = true;
                // In edit mode, only the column with field name "Text_name" stays writable.
                foreach (TreeListColumn item in instance.Columns)
                {
                    if (item.FieldName != "Text_name")
                        item.OptionsColumn.ReadOnly = true;
                }
            }
            instance.OptionsBehavior.ReadOnly = false;
            instance.MaximumSize = new Size(4096, 2160);
            // Keeps column 1 filling whatever width column 0 leaves: a tree 400 wide with column 0
            // at 150 gives column 1 a width of 250. This needs at least two columns, and each call
            // adds another handler.
            instance.SizeChanged += (ss, ee) => { instance.Columns[1].Width = instance.Width - instance.Columns[0].Width; };
            instance.OptionsBehavior.AutoNodeHeight = false;
            instance.OptionsSelection.MultiSelect = true;
            instance.OptionsSelection.EnableAppearanceHotTrackedRow = DevExpress.Utils.DefaultBoolean.False;
            instance.OptionsSelection.EnableAppearanceFocusedCell = false;
            instance.OptionsSelection.EnableAppearanceFocusedRow = false;
            instance.OptionsSelection.InvertSelection = true;
            instance.OptionsView.ShowColumns = false;
            instance.OptionsView.ShowIndicator = false;
            instance.OptionsView.ShowVertLines = false;
            instance.OptionsView.ShowHorzLines = false;
            instance.OptionsView.ShowSummaryFooter = false;
        }

        /// <summary>
        /// Static, so this state is shared by every tree passed to AutoFollowCheck.
        /// m_UpdateReference blocks re-entry, m_UpdateReference_msg is the step counter, and
        /// m_LoadReference gates the whole sequence: ApplyCatShow and ApplyFullShow raise it.
        /// </summary>
        private static double m_LoadReference = 0;
        private static int m_UpdateReference_msg = 0, m_UpdateReference = 0;
        /// <summary>
        /// Returns without doing anything while a step is in progress, in the designer, or when
        /// m_LoadReference is below 0.8888888. Since this class only sets that field to 0 or 1,
        /// this means no Apply call since the last reset. Otherwise it raises the re-entry flag and
        /// runs one step.
        /// </summary>
        public static void AutoFollowCheck(TreeList res)
        {
            if (0 != m_UpdateReference || true == (null != res.Site && res.Site.DesignMode) ||
                0.8888888 > m_LoadReference)
                return;
            m_UpdateReference = 1;

            // Post-increment: each call runs the step for the counter's current value, then
            // advances it. The first call after an Apply runs case 0, the next case 1, and so on.
            // A step whose checks fail still uses up its number.
            switch (m_UpdateReference_msg++)
            {
                // Steps 0 and 1 focus the first child of visible row 0 or 1, if that row has
                // children.
                case 0:
                    {
                        var node = res.GetNodeByVisibleIndex(0);
                        if (null == node ||
                           0 >= node.Nodes.Count)
                            break;
                        res.SetFocusedNode(node.Nodes[0]);
                        break;
                    }

                case 1:
                    {
                        var node = res.GetNodeByVisibleIndex(1);
                        if (null == node ||
                               0 >= node.Nodes.Count)
                            break;
                        res.SetFocusedNode(node.Nodes[0]);
                        break;
                    }

                // Steps 2 and 3 work like 0 and 1 but also require the row to be expanded.
                case 2:
                    {
                        var node = res.GetNodeByVisibleIndex(2);
                        if (null == node ||
                               false == node.Expanded ||
                               0 >= node.Nodes.Count)
                            break;
                        res.SetFocusedNode(node.Nodes[0]);
                        break;
                    }

                case 3:
                    {
                        var node = res.GetNodeByVisibleIndex(3);
                        if (null == node ||
                               false == node.Expanded ||
                               0 >= node.Nodes.Count)
                            break;
                        res.SetFocusedNode(node.Nodes[0]);
                        break;
                    }

                // Steps 4 and 5 focus the row itself, but only when it has children.
                case 4:
                    {
                        var node = res.GetNodeByVisibleIndex(4);
                        if (null == node ||
                            0 >= node.Nodes.Count)
                            break;
                        res.SetFocusedNode(node);
                        break;
                    }

                case 5:
                    {
                        var node = res.GetNodeByVisibleIndex(5);
                        if (null == node ||
                            0 >= node.Nodes.Count)
                            break;
                        res.SetFocusedNode(node);
                        break;
                    }

                // Steps 6 and 7 focus the row itself when it is expanded, whether or not it has
                // children.
                case 6:
                    {
                        var node = res.GetNodeByVisibleIndex(6);
                        if (null == node ||
                            false == node.Expanded)
                            break;
                        res.SetFocusedNode(node);
                        break;
                    }

                case 7:
                    {
                        var node = res.GetNodeByVisibleIndex(7);
                        if (null == node ||
                            false == node.Expanded)
                            break;
                        res.SetFocusedNode(node);
                        break;
                    }

                // Steps 8 to 11 repeat the pattern of steps 0 to 3 for visible rows 8 to 11.
                case 8:
                    {
                        var node = res.GetNodeByVisibleIndex(8);
                        if (null == node ||
                            0 >= node.Nodes.Count)
                            break;
                        res.SetFocusedNode(node.Nodes[0]);
                        break;
                    }

                case 9:
                    {
                        var node = res.GetNodeByVisibleIndex(9);
                        if (null == node ||
                            0 >= node.Nodes.Count)
                            break;
                        res.SetFocusedNode(node.Nodes[0]);
                        break;
                    }

                case 10:
                    {
                        var node = res.GetNodeByVisibleIndex(10);
                        if (null == node ||
                           false == node.Expanded ||
                           0 >= node.Nodes.Count)
                            break;
                        res.SetFocusedNode(node.Nodes[0]);
                        break;
                    }

                case 11:
                    {
                        var node = res.GetNodeByVisibleIndex(11);
                        if (null == node ||
                           false == node.Expanded ||
                           0 >= node.Nodes.Count)
                            break;
                        res.SetFocusedNode(node.Nodes[0]);
                        break;
                    }

                // Step 12 focuses nothing; it walks visible row 12 down three levels. For each
                // expanded grandchild with children, it writes into column 1 the path combined
                // from its first child's column 1 and column 0, e.g. "C:\proj" and "src" give
                // "C:\proj\src".
                case 12:
                    {
                        var node = res.GetNodeByVisibleIndex(12);
                        if (null == node ||
                           false == node.Expanded ||
                           0 >= node.Nodes.Count)
                            break;
                        for (int i = 0; i < node.Nodes.Count; i++)
                        {
                            var node2 = node.Nodes[i];
                            // The first second-level node that is collapsed or childless ends the
                            // whole walk, while unsuitable third-level nodes are only skipped.
                            if (null == node2 || false == node2.Expanded ||
                           0 >= node2.Nodes.Count)
                                break;
                            for (int j = 0; j < node2.Nodes.Count; j++)
                            {
                                var node3 = node2.Nodes[j];
                                if (null == node3 || false == node3.Expanded ||
                           0 >= node3.Nodes.Count)
                                    continue;
                                node3.SetValue(1, System.IO.Path.Combine(node3.Nodes[0].GetValue(1) as string, node3.Nodes[0].GetValue(0) as string));
                            }
                        }
                        break;
                    }

                // With the counter at 13 or more, this queues a reset of all three fields. The
                // call inside the queued delegate then returns at once because m_LoadReference is
                // 0, so the sequence stays idle until the next Apply call.
                default:
                    {
                        res.BeginInvoke((Action)(() =>
                        {
                            m_UpdateReference = 0;
                            m_UpdateReference_msg = 0;
                            m_LoadReference = 0;
                            TreeListSetting.AutoFollowCheck(res);
                        }));
                        break;
                    }
            }
            // The re-entry flag is cleared only when the control's message loop runs this
            // delegate. Any call made while this step's focus change is handled, or before the
            // queue is reached, returns at the first check.
            res.BeginInvoke((Action)(() => { m_UpdateReference = 0; }));
        }

        private static void LogoutModel(object config, int ord_start = 16777185)
        {
        }

        private static void RegisterModel(object param1, object param2)
        {
            if (null == param1 || null == param2)
                return;
        }

        /// <summary>
        /// Does nothing for a null tree or one with no nodes. BeginUpdate/EndUpdate make the tree
        /// repaint once after ShowDirectoriesOnly.
        /// </summary>
        public static void ApplyCatShow(TreeList first, bool resultreguired = true)
        {
            if (null == first ||
                0 == first.Nodes.Count)
                return;
            TreeList view = (TreeList)first;
            view.BeginUpdate();
            TreeListRow instance = new TreeListRow(view, 0);
            instance.ShowDirectoriesOnly();
            view.EndUpdate();
            // A layout that cannot be restored is ignored, so the tree keeps its current layout
            // and m_LoadReference is still raised.
            try { view.RestoreLayoutFromRegistry(HKCU.View.KeyPath("DIR_LAYOUT_LIST10A"), DevExpress.Utils.OptionsLayoutBase.FullLayout); }
            catch (Exception) { }
            // The tree is shown: AutoFollowCheck may run its steps.
            m_LoadReference = 1;
        }

        /// <summary>
        /// Same flow as ApplyCatShow, except it calls ShowAllRecords.
        /// </summary>
        public static void ApplyFullShow(TreeList v)
        {
            if (null == v ||
                0 == v.Nodes.Count)
                return;
            TreeList view = (TreeList)v;
            view.BeginUpdate();
            TreeListRow sep = new TreeListRow(view, 0);
            sep.ShowAllRecords();
            view.EndUpdate();
            // Both Apply methods restore from the same registry key, so they share one saved
            // layout.
            try { view.RestoreLayoutFromRegistry(HKCU.View.KeyPath("DIR_LAYOUT_LIST10A"), DevExpress.Utils.OptionsLayoutBase.FullLayout); }
            catch (Exception) { }
            m_LoadReference = 1;
        }
    }
}
