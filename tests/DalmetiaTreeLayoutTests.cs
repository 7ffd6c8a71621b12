using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using dalmetia;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace tests
{
    public class DalmetiaTreeLayoutTests
    {
        /// <summary>A shown form holding one control.</summary>
        private static Form Host(Control control)
        {
            // The form is shown and pumped so the control has a handle and a layout before it is
            // measured or drawn.
            Form form = new Form { Size = new Size(600, 400) };
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>A tree with the columns Name and Path; each node is named by its place.</summary>
        private static TreeList NewTree()
        {
            TreeList tree = new TreeList();
            tree.Columns.AddVisible("Name");
            tree.Columns.AddVisible("Path");
            return tree;
        }

        private static TreeListNode Add(TreeList tree, string name, TreeListNode parent = null)
        {
            return tree.AppendNode(new object[] { name, "/" + name }, parent);
        }

        /// <summary>Checks a node as the user does, through the check box the tree shows.</summary>
        private static void UserCheck(TreeList tree, TreeListNode node, bool check)
        {
            // Nodes are found in the TreeView the tree holds by matching Tag to the TreeListNode.
            // find is declared first so the lambda can call itself.
            TreeView view = tree.Controls.OfType<TreeView>().First();
            Func<TreeNodeCollection, TreeNode> find = null;
            find = nodes => nodes.Cast<TreeNode>().Select(o => o.Tag == node ? o : find(o.Nodes)).FirstOrDefault(o => o != null);
            find(view.Nodes).Checked = check;
        }

        [Fact]
        public void AutoRelSelector_ChecksChildrenAndLetsParentsFollow()
        {
            TreeList tree = NewTree();
            using (Host(tree))
            {
                TreeListNode a = Add(tree, "A"), a1 = Add(tree, "A1", a), a1a = Add(tree, "A1a", a1), a1b = Add(tree, "A1b", a1), a2 = Add(tree, "A2", a);
                // a1's tag carries 7 and 8, which the values callback must receive when a1 is
                // checked.
                a1.Tag = new F { Value = { 7, 8 } };
                tree.SetXPCheckboxSelectorColumn();
                List<string> changed = new List<string>();
                List<int> values = null;
                TreeListAutoRelSelector selector = new TreeListAutoRelSelector(tree, (n, c) => changed.Add(n.GetDisplayText(0) + (c ? "+" : "-")), (v, c) => values = v);
                selector.BindEvent_AutoSelectRelNodes();

                // Checking a1 checks both its children, and A becomes Indeterminate because A2
                // stays unchecked. The change callback runs for the node, then its children, then
                // the parent.
                UserCheck(tree, a1, true);
                Assert.True(a1a.Checked && a1b.Checked);
                Assert.Equal(CheckState.Indeterminate, a.CheckState);
                Assert.False(a2.Checked);
                Assert.Equal(new[] { "A1+", "A1a+", "A1b+", "A+" }, changed);
                Assert.Equal(new List<int> { 7, 8 }, values);
                // The id set holds the checked nodes, not the partly checked parent.
                Assert.Equal(new[] { a1.Id, a1a.Id, a1b.Id }, selector._IdSet.OrderBy(o => o));

                UserCheck(tree, a2, true);
                // With both children checked, A becomes Checked. Unchecking a1 clears its
                // children, A returns to Indeterminate, and only A2's id is left.
                Assert.Equal(CheckState.Checked, a.CheckState);
                UserCheck(tree, a1, false);
                Assert.False(a1b.Checked);
                Assert.Equal(CheckState.Indeterminate, a.CheckState);
                Assert.Equal(new[] { a2.Id }, selector._IdSet);
            }
        }

        [Fact]
        public void TreeExtensions_FitScanFocusClearAndEmptyArea()
        {
            TreeList tree = NewTree();
            using (Form form = Host(tree))
            {
                tree.Dock = DockStyle.None;
                tree.Width = 556;
                tree.Columns[0].Width = 100;
                // The total width is the two arguments added: 400 + 100 = 500, and 400 + 0 = 400.
                tree.BestFitEx(400, 100);
                Assert.Equal(500, tree.Columns.Sum(o => o.Width));
                tree.BestFitEx(400, 0);
                Assert.Equal(400, tree.Columns.Sum(o => o.Width));
                tree.BestShow();
                // The configuration is static, so it is set for the fit and reset in finally.
                JobInitHelper.SetParam(new DalmetiaGridTests.Conf());
                try
                {
                    BestSmoothFit.Run(form);
                    // The fit fills the tree less 6 pixels: a width of 556 gives 550, and after
                    // widening, 656 gives 650.
                    Assert.Equal(550, tree.Columns.Sum(o => o.Width));
                    tree.Width = 656;
                    BestSmoothFit.Run(form);
                }
                finally
                {
                    JobInitHelper.SetParam(null);
                }
                Assert.Equal(650, tree.Columns.Sum(o => o.Width));

                TreeListNode a = Add(tree, "A"), a1 = Add(tree, "A1", a), b = Add(tree, "B");
                List<string> scanned = new List<string>();
                // Pre-order: level counts from the top, while index runs over the whole tree.
                tree.PreOrderScan((node, level, index) => scanned.Add($"{node.GetDisplayText(0)}:{level}:{index}"));
                Assert.Equal(new[] { "A:0:0", "A1:1:1", "B:0:2" }, scanned);

                // The first call removes one node and leaves only A at the top. The second removes
                // A's child A1.
                Assert.Equal(1, tree.ClearSession(-1, true));
                Assert.Equal(new[] { a }, tree.Nodes);
                Assert.Equal(1, tree.ClearSession(-1, false));
                Assert.False(a.HasChildren);
                a.Tag = "model of A";
                tree.SetFocusedNode(a);
                Assert.Equal("model of A", tree.GetFocusedModelEx<string>());

                tree.ClearNodes();
                tree.BindEvent_CustomDrawEmptyForeground();
                tree.Dock = DockStyle.Fill;
                // Docking back to Fill gives a sized bitmap. With no nodes, the empty-area painter
                // must draw something unlike the background within 8 pixels of the vertical
                // centre.
                using (Bitmap shot = new Bitmap(tree.Width, tree.Height))
                {
                    tree.DrawToBitmap(shot, new Rectangle(Point.Empty, shot.Size));
                    int center = shot.Height / 2;
                    Assert.Contains(Enumerable.Range(0, shot.Width), x => Enumerable.Range(center - 8, 16).Any(y => shot.GetPixel(x, y).ToArgb() != tree.BackColor.ToArgb()));
                }
            }
            tree.Columns[0].Width = 1;
            // After the form is gone, Reflect with null must leave the width alone.
            BestSmoothFit.Reflect(null);
            Assert.Equal(1, tree.Columns[0].Width);
        }

        [Fact]
        public void TreeRunAs_FirstReaderAppliesAndListsKeepTheirOwnKeys()
        {
            TreeList tree = NewTree();
            tree.Columns.AddVisible("Code");
            using (Host(tree))
            {
                TreeListNode a = Add(tree, "A"), a1 = Add(tree, "A1", a);
                tree.Columns[0].ColumnEdit = new RepositoryItemTextEdit();
                tree.Columns[1].ColumnEdit = new RepositoryItemTextEdit();
                tree.SetFocusedNode(a1);

                // RunAsReader makes the column editors read-only and flags the focused node
                // read-only.
                tree.RunAsReader();
                Assert.True(tree.Columns[0].ColumnEdit.ReadOnly);
                Assert.True(a1.GetReadOnlyFlag());

                // Read and edit lists are stored apart, so setting the edit list leaves the read
                // list intact.
                tree.SetReadColumnListProperty(new List<string> { "Path" });
                tree.SetEditColumnListProperty(new List<string> { "Name" });
                Assert.Equal(new List<string> { "Path" }, tree.GetReadColumnListProperty());
                // RunAsEditor applies the lists: Name is editable and Path read-only. a is not
                // flagged, a1 still is, and a is checked.
                tree.RunAsEditor();
                Assert.False(tree.Columns[0].ColumnEdit.ReadOnly);
                Assert.True(tree.Columns[1].ColumnEdit.ReadOnly);
                Assert.False(a.GetReadOnlyFlag());
                Assert.True(a1.GetReadOnlyFlag());
                Assert.True(a.GetBrivonorStateChecked());
                Assert.Equal(EGridViewRunAs.OnEditor, tree.GetRunAsProperty());
            }
        }

        [Fact]
        public void TreeRunAs_PsiModeRelabelsAtOnceAndAModeSetBeforeTheNodesAppliesOnTheNextCall()
        {
            TreeList tree = NewTree();
            tree.Columns.AddVisible("Code");
            using (Host(tree))
            {
                tree.Columns[0].ColumnEdit = new RepositoryItemTextEdit();
                // With no nodes yet, the first call relabels captions and colours the third header
                // at once. Read-only editors only take effect on the call made after a node
                // exists.
                tree.RunAsPsiReader();
                Assert.StartsWith("工程名【", tree.Columns[0].Caption);
                Assert.Equal(Color.Green, tree.Columns[2].AppearanceHeader.BackColor);

                tree.SetFocusedNode(Add(tree, "A"));
                tree.RunAsPsiReader();
                Assert.True(tree.Columns[0].ColumnEdit.ReadOnly);
            }
        }

        [Fact]
        public void ApplyShow_HidesLeavesThenShowsAllAndLetsAutoFollowCheckRunItsSteps()
        {
            TreeList tree = NewTree();
            using (Host(tree))
            {
                // Shown rows: T0..T7 (0-7, no children), T8 (8), T8c (9), T9 (10), T9c (11), T10 (12),
                // N2, N3, N4 under it; steps 0-7 find nothing to focus.
                List<TreeListNode> tops = Enumerable.Range(0, 11).Select(i => Add(tree, "T" + i)).ToList();
                TreeListNode t8c = Add(tree, "T8c", tops[8]), t9c = Add(tree, "T9c", tops[9]);
                TreeListNode node2 = Add(tree, "N2", tops[10]), node3 = Add(tree, "N3", node2), node4 = Add(tree, "N4", node3);
                // Expanded so the children count as shown rows.
                tops[8].Expanded = tops[9].Expanded = tops[10].Expanded = node2.Expanded = node3.Expanded = true;

                // ApplyCatShow hides leaves under expanded parents but keeps nodes with children
                // and childless top nodes.
                TreeListSetting.ApplyCatShow(tree);
                Assert.False(t8c.Visible || node4.Visible);
                Assert.True(node2.Visible && node3.Visible && tops[0].Visible);
                TreeListSetting.ApplyFullShow(tree);
                Assert.True(t8c.Visible && node4.Visible);

                List<string> focused = new List<string>();
                for (int step = 0; step <= 13; step++)
                {
                    // Each call advances one step, and DoEvents lets queued work run between
                    // steps.
                    TreeListSetting.AutoFollowCheck(tree);
                    focused.Add(tree.FocusedNode == null ? "" : tree.FocusedNode.GetDisplayText(0));
                    Application.DoEvents();
                }

                // Step 7 focuses nothing; step 8 focuses T8c and step 10 focuses T9c.
                Assert.Equal("", focused[7]);
                Assert.Equal("T8c", focused[8]);
                Assert.Equal("T9c", focused[10]);
                Assert.Equal(Path.Combine("/N4", "N4"), node3.GetValue(1));
            }
        }

        [Fact]
        public void LayoutFactory_OrdersLinesWithButtonEditExAndPrintsItems()
        {
            LayoutControl layout = new LayoutControl();
            using (Host(layout))
            {
                LayoutControlDynamicFactoryEx factory = new LayoutControlDynamicFactoryEx(layout);
                ButtonEditEx shop = factory.NewButtonEditEx("edit", "Shop");
                SimpleButton go = factory.NewSimpeButton("btn", "Go");
                LabelControl tip = factory.NewLabelControl("lbl", "Tip");
                EmptySpaceItem space = factory.NewEmptySpaceItem(5);

                // AutoLineOrdered puts controls on one row, left to right, and the vertical form
                // stacks them. A non-control argument returns false.
                Assert.True(factory.AutoLineOrdered(shop, go));
                Assert.True(factory.AutoVerticalLineOrdered(tip, space));
                Assert.False(factory.AutoLineOrdered("not a control"));
                LayoutControlItem shopItem = layout.GetItemByControl(shop), goItem = layout.GetItemByControl(go), tipItem = layout.GetItemByControl(tip);
                Assert.Equal(shopItem.Y, goItem.Y);
                Assert.True(goItem.X > shopItem.X);
                Assert.True(tipItem.Y > goItem.Y);
                Assert.Equal(tipItem.X, space.X);
                Assert.True(space.Y > tipItem.Y);

                Assert.IsAssignableFrom<LineEditEx>(shop);
                LayoutControlSetting.Setting(layout);
                Assert.Equal(new Size(194, 24), layout.GetItemByControl(shop).MinSize);

                string written = string.Join("\n", DalmetiaHelpersTests.Traced(() => layout.PrintInfos()));
                // Items are named prefix plus text: "edit" + "Shop".
                Assert.Contains("editShop; Text = editShop", written);
                Assert.Contains("btnGo;", written);
            }
        }

        [Fact]
        public void Pager_FirstPageDisablesPreviousWithItsOwnImage()
        {
            using (Pager pager = new Pager())
            {
                pager.InitPageInfo(120);
                pager.CurrentPageIndex = 0;

                // simpleButton1 is the previous button and simpleButton3 the next one, both found
                // by name.
                SimpleButton previous = (SimpleButton)pager.Controls.Find("simpleButton1", true)[0];
                SimpleButton next = (SimpleButton)pager.Controls.Find("simpleButton3", true)[0];
                // On the first page, previous is disabled and shows image 0, while next stays
                // enabled with no image.
                Assert.False(previous.Enabled);
                Assert.Equal(0, previous.ImageIndex);
                Assert.True(next.Enabled);
                Assert.Equal(-1, next.ImageIndex);
            }
        }

        [Fact]
        public void Pager_PickedPageSizeCountsThePagesAgainAndShowsTheFirst()
        {
            using (Pager pager = new Pager())
            {
                pager.InitPageInfo(120);
                pager.CurrentPageIndex = 2;
                List<int> raised = new List<int>();
                pager.PageChanged += (sender, e) => raised.Add(e.CurrentPageIndex);

                ((ComboBoxEdit)pager.Controls.Find("comboBox_pageSize", true)[0]).EditValue = 20;
                Assert.Equal(6, pager.PageCount);
                Assert.Equal(20, pager.PagerInfo.PageSize);
                Assert.Equal(6, pager.PagerInfo.PageCount);
                Assert.Equal(new List<int> { 0 }, raised);
            }
        }

        [Fact]
        public void XtraTabControlSetting_EachControlRemembersItsOwnPage()
        {
            XtraTabControl many = new XtraTabControl(), few = new XtraTabControl();
            for (int i = 0; i < 3; i++)
                many.TabPages.Add("页" + i);
            few.TabPages.Add("页0");
            few.TabPages.Add("页1");
            XtraTabControlSetting.Setting(many);
            XtraTabControlSetting.Setting(few);
            using (Host(many))
            using (Host(few))
            {
                // few's page 1, selected and then left, keeps image 1, while many's page 2 stays
                // at -1. The two controls don't share a remembered page.
                many.SelectedTabPageIndex = 2;
                few.SelectedTabPageIndex = 1;
                few.SelectedTabPageIndex = 0;
                Assert.Equal(1, few.TabPages[1].ImageIndex);
                Assert.Equal(-1, many.TabPages[2].ImageIndex);
            }
        }

        [Fact]
        public void FlowLayoutPanel_WheelStopsAtTheTopAndTheBottom()
        {
            FlowLayoutPanel flow = new FlowLayoutPanel { AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            for (int i = 0; i < 20; i++)
                flow.Controls.Add(new Label { Text = "行" + i, Height = 40 });
            using (Host(flow))
            {
                flow.BetterSupportScroll();
                // Wheeling up at the top keeps 0, and a large turn down stops at Maximum, not
                // beyond.
                DalmetiaControlsTests.Call(flow, typeof(Control), "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
                Assert.Equal(0, flow.VerticalScroll.Value);
                DalmetiaControlsTests.Call(flow, typeof(Control), "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -4800));
                Assert.Equal(flow.VerticalScroll.Maximum, flow.VerticalScroll.Value);
            }
        }
    }
}
