using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using dalmetia;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json.Linq;
using Xunit;

namespace tests
{
    public class DalmetiaGridTests
    {
        public class Link
        {
            public int Id { get; set; }
            public string Title { get; set; }
            public decimal Price { get; set; }
            public int Sales { get; set; }
        }

        /// <summary>A grid configuration held in memory, as a job hands it to the grid.</summary>
        internal class Conf : IGridConfBase
        {
            public JArray JArrGridConf { get; set; }
            public List<string> GetShownFieldList() { return null; }
            /// <summary>
            /// The grid reads this same JArray instance, so tests can change it after binding.
            /// </summary>
            public JArray ResumeConf() { return JArrGridConf; }
            public void LoadCustomConf() { }
            public Task<bool> SaveCustomConfAsync() { return Task.FromResult(true); }
            public bool UpdateColumnWidthByUser(string v, int previous_selection) { return true; }
        }

        /// <summary>A shown form whose grid lists four links; the form names Title read-only and Price writable.</summary>
        private class GridForm : XtraForm, IForm
        {
            public readonly GridControl Grid = new GridControl { Dock = DockStyle.Fill };
            public readonly GridView View = new GridView();
            /// <summary>
            /// Rows 0 and 3 have zero Sales and row 1 has a negative Price; the zero-hiding and
            /// red-colour tests rely on these.
            /// </summary>
            public readonly List<Link> Links = new List<Link>
            {
                new Link { Id = 1, Title = "杯子", Price = 10m, Sales = 0 },
                new Link { Id = 2, Title = "键盘", Price = -5m, Sales = 3 },
                new Link { Id = 3, Title = "支架", Price = 2.5m, Sales = 7 },
                new Link { Id = 4, Title = "鼠标", Price = 20m, Sales = 0 },
            };

            public GridForm()
            {
                Size = new Size(640, 400);
                Grid.MainView = View;
                Controls.Add(Grid);
                // The RunAs tests read these codes: Title ends up in the read-column list and
                // read-only, and Price stays writable.
                OpModeInfo.AuthCodes["Title"] = UniModeTime.UniRead;
                OpModeInfo.AuthCodes["Price"] = UniModeTime.UniWrite;
                View.CreateBySimple(new List<string> { "Id", "Title", "Price", "Sales" }, new List<string> { "编号", "标题", "价格", "销量" });
                Grid.DataSource = Links;
                // The form is shown and messages pumped so handles and layout exist before tests
                // ask for cell rectangles or paint.
                Show();
                Application.DoEvents();
            }

            public FormOpModeInfo OpModeInfo { get; } = new FormOpModeInfo();

            /// <summary>Paints the rows now, so the custom-draw and style events run.</summary>
            public void Paint()
            {
                // Refresh only invalidates the table; DoEvents processes the paint messages so the
                // draw events have run before the caller asserts.
                Grid.Table.Refresh();
                Application.DoEvents();
            }
        }

        [Fact]
        public void CreateByJson_ReadsTheLibraryColumnKeys()
        {
            GridView view = new GridControl().MainView as GridView;
            JArray conf = JArray.Parse(@"[
                {FieldName: 'PRICE', Caption: '价格', Width: 90, MinWidth: 40, MaxWidth: 200, DotRound: 2, FooterStat: 'Sum', IsFixedCol: true},
                {FieldName: 'OK', StdCaption: '有效', DataType: 'bool', IsEditCol: false, IsExported: false},
                {FieldName: 'NOTE', IsChecked: 'N'}]");

            Assert.True(view.CreateByJson(conf));

            GridColumn price = view.Columns[0];
            Assert.Equal(new object[] { "PRICE", "价格", 90, 40, 200 }, new object[] { price.FieldName, price.Caption, price.Width, price.MinWidth, price.MaxWidth });
            // DotRound 2 becomes the format string "N2".
            Assert.Equal("N2", price.DisplayFormat.FormatString);
            Assert.Equal(SummaryItemType.Sum, price.SummaryItem.SummaryType);
            // IsFixedCol true pins the column to the left; a FooterStat also turns on the view
            // footer.
            Assert.Equal(FixedStyle.Left, price.Fixed);
            // A column without IsEditCol stays editable.
            Assert.True(price.OptionsColumn.AllowEdit);
            Assert.True(view.OptionsView.ShowFooter);
            GridColumn ok = view.Columns[1];
            // With no Caption key, StdCaption is used; with neither, the FieldName is used, as
            // NOTE shows.
            Assert.Equal("有效", ok.Caption);
            Assert.IsType<RepositoryItemCheckEdit>(ok.ColumnEdit);
            Assert.False(ok.OptionsColumn.AllowEdit);
            // IsExported false turns printing off for the column.
            Assert.Equal(DefaultBoolean.False, ok.OptionsColumn.Printable);
            Assert.Equal("NOTE", view.Columns[2].Caption);
            // IsChecked 'N' hides the column.
            Assert.False(view.Columns[2].Visible);
        }

        [Fact]
        public void BindEvent_ColumnConfChanged_ConfRowsReachTheirColumnsAndRequiredHeaders()
        {
            using (GridForm form = new GridForm())
            {
                Conf conf = new Conf { JArrGridConf = JArray.Parse(@"[
                    {BUSINESS_FIELD_NAME: 'Title', FIELD_CAPTION: '标题', DISPLAY_WIDTH: 200, NullStatus: 'Required'},
                    {BUSINESS_FIELD_NAME: 'Price', FIELD_CAPTION: '价格<color #FF0000>*</color>', NullStatus: 'NotNull'}]") };
                form.View.BindEvent_ColumnConfChanged(conf);
                Dictionary<string, string> drawn = new Dictionary<string, string>();
                form.View.CustomDrawColumnHeader += (sender, e) => drawn[e.Column.FieldName] = e.Info.Caption;

                // These edits go into the same JArray the view was bound to, and the asserts below
                // expect the view to pick them up without binding again.
                conf.JArrGridConf[0]["FIELD_CAPTION"] = "商品标题";
                conf.JArrGridConf[0]["DISPLAY_WIDTH"] = 150;
                // Setting the hide flag to "Y" hides Price at once, before any refresh, and "N"
                // shows it again.
                conf.JArrGridConf[1]["HIDE_FIELD_DEFAULT_Y_N"] = "Y";
                Assert.False(form.View.Columns["Price"].Visible);
                conf.JArrGridConf[1]["HIDE_FIELD_DEFAULT_Y_N"] = "N";
                form.Grid.Table.Refresh();

                GridColumn title = form.View.Columns["Title"];
                Assert.Equal("商品标题", title.Caption);
                Assert.Equal(150, title.Width);
                Assert.True(form.View.Columns["Price"].Visible);
                // The drawn header marks the Required field with a red star after its new caption.
                // Price is NotNull and is drawn as plain "价格", even though its configured caption
                // carries the star markup.
                Assert.Equal("商品标题<color #FF0000>*</color>", drawn["Title"]);
                Assert.Equal("价格", drawn["Price"]);
                Assert.Null(conf.ItemsById("Missing", true));
                NullException error = new NullException();
                // The lookup ignores case: "title" finds the "Title" row. The cast fills in the
                // configured field name and returns the row's null status.
                Assert.Equal(ENullStatus.Required, conf.ItemsById("title", true).CastNullException(error));
                Assert.Equal("Title", error.FieldName);
            }
        }

        [Fact]
        public void GridView_DisplayHelpersMeasureAndReport()
        {
            using (GridForm form = new GridForm())
            {
                GridView view = form.View;
                view.RowHeight = 25;
                form.Grid.Dock = DockStyle.None;
                form.Grid.Size = new Size(400, 300);

                // 25 set, plus 2, gives 27 per row; a fresh view reports 21.
                Assert.Equal(27, view.GetRowHeight(2));
                Assert.Equal(21, new GridView().GetRowHeight());
                // With 27-pixel rows in a 300-pixel grid, 11 rows fit; turning on the footer costs
                // one row.
                Assert.Equal(11, view.GetViewPortRows());
                view.OptionsView.ShowFooter = true;
                Assert.Equal(10, view.GetViewPortRows());

                Assert.True(view.ColumnMoveForbid());
                Assert.False(form.Grid.Table.AllowUserToOrderColumns);
                Assert.False(view.Columns[0].OptionsColumn.AllowMove);

                Assert.False(view.GetShowFocusRect());
                view.SetShowFocusRect();
                Assert.True(view.GetShowFocusRect());

                view.SetProperty("mode", "reader");
                form.SetProperty("page", 3);
                string written = string.Join("\n", DalmetiaHelpersTests.Traced(() =>
                {
                    view.PrintUserData();
                    form.PrintUserData();
                }));
                Assert.Contains("mode = reader", written);
                Assert.Contains("page = 3", written);
            }
        }

        [Fact]
        public void BestShow_FitsOnReflectAndScalesToTheJobConfOnRun()
        {
            using (GridForm form = new GridForm())
            {
                GridView view = form.View;
                view.OptionsView.ColumnAutoWidth = false;
                form.Grid.Dock = DockStyle.None;
                form.Grid.Width = 606;
                view.BestShow();
                Assert.NotNull(view.OptionsEditForm.CustomEditFormLayout);

                BestSmoothFit.Reflect(form);
                // Reflect sizes the Id column to its caption text width plus 20 pixels.
                Assert.Equal(TextRenderer.MeasureText("编号", form.Grid.Font).Width + 20, view.Columns[0].Width);

                JobInitHelper.SetParam(new Conf());
                try
                {
                    // Title is narrowed first, so Run has to resize the columns rather than keep
                    // an earlier fit.
                    view.Columns[1].Width = 50;
                    BestSmoothFit.Run(form);
                }
                finally
                {
                    // JobInitHelper is set through a static call, so it is cleared even when Run
                    // throws, to keep the conf out of later tests.
                    JobInitHelper.SetParam(null);
                }
                // Run with a job conf set scales the columns to about 600 of the 606-pixel grid.
                // Rounding can leave the total one pixel short, hence the range.
                Assert.InRange(view.Columns.Sum(o => o.Width), 599, 600);
            }
        }

        [Fact]
        public void BestShow_LeavesTheFitEventsWithItsGridAndScaleSkipsAViewWithoutColumns()
        {
            GridView view;
            using (GridForm form = new GridForm())
            {
                view = form.View;
                view.BestShow();
            }
            // The form and its grid are disposed by now. Reflect must leave this view alone, so
            // the width of 1 survives.
            view.Columns[0].Width = 1;
            BestSmoothFit.Reflect(null);
            Assert.Equal(1, view.Columns[0].Width);

            GridView empty = new GridControl { Width = 300 }.MainView as GridView;
            empty.BestFitScale(new Conf());
            Assert.Empty(empty.Columns);
        }

        [Fact]
        public void RunAs_ReaderThenEditorTakeTheFormsColumnLists()
        {
            using (GridForm form = new GridForm())
            {
                GridView view = form.View;

                view.RunAsReader();
                Assert.False(view.OptionsBehavior.Editable);
                Assert.Equal(new List<string> { "Title" }, view.GetReadColumnListProperty());
                Assert.False(view.Columns["Title"].OptionsColumn.AllowEdit);

                view.Columns["Price"].OptionsColumn.AllowEdit = false;
                // EDITOR mode gives Price back its edit right although it was just turned off.
                // Title stays locked in the view and in the table column.
                view.SetRunAs(EGridViewRunAs.EDITOR);
                Assert.True(view.OptionsBehavior.Editable);
                Assert.False(view.Columns["Title"].OptionsColumn.AllowEdit);
                Assert.True(view.Columns["Price"].OptionsColumn.AllowEdit);
                Assert.True(form.Grid.Table.Columns["Title"].ReadOnly);
                Assert.False(form.Grid.Table.Columns["Price"].ReadOnly);

                view.RunAsPsiEditor();
                Assert.True(view.OptionsView.ShowAutoFilterRow);
                Assert.Equal(new List<string> { "Title" }, view.GetReadColumnListProperty());
            }
        }

        [Fact]
        public void GridViewBoxed_DragExtendsTheSelectionMadeBeforeAndSelectsNoneAboveOffTheRows()
        {
            using (GridForm form = new GridForm())
            {
                GridView view = form.View;
                view.OptionsSelection.MultiSelect = true;
                GridViewBoxed boxed = GridViewBoxed.Setting(view);
                DataGridView table = form.Grid.Table;
                Action<int, int> move = (x, y) => DalmetiaControlsTests.Call(table, typeof(Control), "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, x, y, 0));
                view.ClearSelection();
                view.SelectRow(0);
                view.SelectRow(1);

                boxed.IsMouseDown = true;
                Rectangle row2 = table.GetCellDisplayRectangle(1, 2, false);
                move(row2.X + 5, row2.Y + 5);
                // With the button held, moving over row 2 adds it to rows 0 and 1 chosen before
                // the drag.
                Assert.Equal(new[] { 0, 1, 2 }, view.GetSelectedRows());

                boxed.IsMouseDown = false;
                view.ClearSelection();
                view.SelectRow(2);
                boxed.IsMouseDown = true;
                // This point lies below the four rows, so the selection keeps only row 2.
                move(table.Width / 2, table.Height - 20);
                Assert.Equal(new[] { 2 }, view.GetSelectedRows());
                Rectangle row0 = table.GetCellDisplayRectangle(1, 0, false);
                move(row0.X + 5, row0.Y + 5);
                move(row0.X + 6, row0.Y + 5);
                // Dragging from row 2 up to row 0 selects the whole span between them.
                Assert.Equal(new[] { 0, 1, 2 }, view.GetSelectedRows());
            }
        }

        [Fact]
        public void CopyCellContent_ColumnOutsideTheTableCopiesNothing()
        {
            using (GridForm form = new GridForm())
            {
                System.Data.DataTable links = new System.Data.DataTable();
                links.Columns.Add("Id", typeof(int));
                links.Columns.Add("Title");
                links.Rows.Add(1, "杯子");
                form.Grid.DataSource = links.DefaultView;
                form.View.BindEvent_CopyCellContent();
                // Price is a view column but not a column of this DataTable, yet focusing it still
                // succeeds.
                Assert.True(form.View.FocusedToCellByXY(0, "Price"));

                KeyEventArgs key = new KeyEventArgs(Keys.C | Keys.Control);
                DalmetiaControlsTests.Call(form.Grid.Table, typeof(Control), "OnKeyDown", key);
                // Ctrl+C is consumed even though the focused column has no data behind it.
                Assert.True(key.SuppressKeyPress);
            }
        }

        [Fact]
        public void CheckBoxSetting_FocusedSecondRowKeepsItsLockWhenPainted()
        {
            using (GridForm form = new GridForm())
            {
                GridView view = form.View;
                GridViewCheckBox_Setting.Setting(view);
                view.FocusedRowHandle = 1;
                form.Paint();
                // With row 1 focused, Price is locked while the first column stays editable;
                // focusing row 2 unlocks Price again.
                Assert.False(view.Columns["Price"].OptionsColumn.AllowEdit);
                Assert.True(view.Columns[0].OptionsColumn.AllowEdit);

                view.FocusedRowHandle = 2;
                form.Paint();
                Assert.True(view.Columns["Price"].OptionsColumn.AllowEdit);
            }
        }

        [Fact]
        public void Models_FocusReadAndRemove()
        {
            using (GridForm form = new GridForm())
            {
                GridView view = form.View;

                Assert.True(view.TryAutoFocusedByModelId<Link>(2));
                Assert.Equal("键盘", view.GetFocusedModelEx<Link>().Title);
                Assert.Equal(3, view.GetModelEx<Link>(2).Id);
                Assert.Null(view.GetModelEx<Link>(9));
                Assert.True(view.IsFailedRowIdEx<Link>(-1));
                Assert.True(view.IsSuccRowIdEx<Link>(3));
                // The type argument must match the row model; the same handle read as string is
                // not a success.
                Assert.False(view.IsSuccRowIdEx<string>(3));

                Assert.True(view.RemoveFocusedModelEx<Link>());
                Assert.Equal(3, view.RowCount);
                Assert.Equal(3, view.GetFocusedModelEx<Link>().Id);
                // Removing through the view also removes the item from the list bound as
                // DataSource.
                Assert.DoesNotContain(form.Links, o => o.Id == 2);

                // This removes by row handle, not by id. After the first removal the rows are Id
                // 1, 3, 4, so handle 2 is Id 4, and focus stays on handle 1 (Id 3).
                Assert.True(view.RemoveModelEx<Link>(2, false));
                Assert.Equal(1, view.FocusedRowHandle);
                Assert.False(view.RemoveModelEx<Link>(7, false));
                // This fails because Id 4 was removed above.
                Assert.False(view.TryAutoFocusedByModelId<Link>(4));

                form.Links.Add(new Link { Id = 5 });
                view.BestRefreshDataSource<Link>();
                Assert.Equal(3, view.RowCount);
                // A handle past the end focuses the last row, which is handle 2 of three.
                Assert.True(view.TryAutoFocusedByRowHandle<Link>(9));
                Assert.Equal(2, view.FocusedRowHandle);
                Assert.Equal(0, view.ClearSession(0, false));
                // Between them the two calls leave only Id 3 in the backing list.
                Assert.Equal(1, view.ClearSession(-1, false));
                Assert.Equal(new[] { 3 }, form.Links.Select(o => o.Id));
            }
        }

        [Fact]
        public void Focus_MovesToCellsByRowFieldPredicateAndModelId()
        {
            using (GridForm form = new GridForm())
            {
                GridView view = form.View;

                Assert.True(view.FocusedToCellByXY(1, "Price"));
                Assert.Equal("Price", view.FocusedColumn.FieldName);
                // Near-cell moves go right along the row and wrap to the first column of the next
                // row.
                view.MoveFocusToNearCell();
                Assert.Equal("Sales", view.FocusedColumn.FieldName);
                view.MoveFocusToNearCell();
                Assert.Equal(2, view.FocusedRowHandle);
                Assert.Equal("Id", view.FocusedColumn.FieldName);
                Assert.False(view.MoveFocusToColumn("Missing"));

                Assert.True(view.FocusedToCell<Link>(o => o.Title == "鼠标", "Title"));
                Assert.Equal(3, view.FocusedRowHandle);
                Assert.True(view.FocusedToCellByModelId<Link>(2, "Id", "1"));
                Assert.Equal(0, view.FocusedRowHandle);
                Assert.Equal("Price", view.FocusedColumn.FieldName);
                Assert.False(view.FocusedToCell<Link>(o => false, "Title"));

                view.ScrollToLast();
                Assert.Equal(3, view.FocusedRowHandle);
                view.SetReadOnlyStatus(false);
                Assert.True(form.Grid.Table.ReadOnly);
                // Field and caption lists of different lengths are refused.
                Assert.False(view.CreateBySimple(new List<string> { "Id" }, new List<string>()));
            }
        }

        [Fact]
        public void DataSource_RealEmptySwitchAndRecordLists()
        {
            using (GridForm form = new GridForm())
            {
                GridView view = form.View;
                List<Link> real = new List<Link> { new Link { Id = 7 } };
                view.XC_SetRealDataSourceObj(real);
                Assert.Same(real, view.XC_GetRealDataSource<Link>());

                view.XC_SwitchDataSource<Link>();
                Assert.Same(view.XC_GetEmptyDataSource<Link>(), form.Grid.DataSource);
                Assert.Equal(0, view.RowCount);
                view.XC_SwitchDataSource<Link>();
                Assert.Same(real, form.Grid.DataSource);

                int shown = -1;
                view.XC_BestShowRecordList(new List<Link> { new Link { Id = 8 } }, form, 3, count => shown = count);
                Assert.Equal(3, shown);
                Assert.Equal(8, view.GetFocusedModelEx<Link>().Id);
                // With no record given, one default Link is shown, so its Id is 0.
                view.XC_BestShowRecord<Link>(null, null);
                Assert.Equal(1, view.RowCount);
                Assert.Equal(0, view.GetFocusedModelEx<Link>().Id);

                view.XC_BestRefreshDataSource<Link>(form);
                Assert.IsType<DateTime>(view.GetProperty(GridViewExtensions_DataSource._refresh_time));
                // The stamp is removed first, so the next assert proves that hiding the grid wrote
                // it again.
                view.RemoveProperty(GridViewExtensions_DataSource._refresh_time);
                int requests = 0;
                view.BindEvent_AjaxDataRequest(() => requests++);
                // Hiding the grid fires the bound request exactly once.
                form.Grid.Visible = false;
                Assert.Equal(1, requests);
                Assert.IsType<DateTime>(view.GetProperty(GridViewExtensions_DataSource._refresh_time));
            }
        }

        [Fact]
        public void EmptyForeground_WritesItsTextUnderTheColumnHeaders()
        {
            using (GridForm form = new GridForm())
            {
                form.Grid.DataSource = new List<Link>();
                form.View.BindEvent_CustomDrawEmptyForeground();
                DataGridView table = form.Grid.Table;
                Bitmap shot = DalmetiaControlsTests.Paint(table);
                Func<Color, bool> red = c => c.A > 0 && c.R > 200 && c.G < 80 && c.B < 80;
                int headers = table.ColumnHeadersHeight;
                // The empty-view text is drawn in red only below the header band, never over it.
                Assert.Equal(0, DalmetiaControlsTests.Pixels(shot, new Rectangle(0, 0, shot.Width, headers), red));
                Assert.True(DalmetiaControlsTests.Pixels(shot, new Rectangle(0, headers, shot.Width, shot.Height - headers), red) > 0);
            }
        }

        [Fact]
        public void CellHelpers_HideZerosAndColourRedWords()
        {
            using (GridForm form = new GridForm())
            {
                GridView view = form.View;
                view.BindEvent_ZeroIntValueNoDisplay(new List<string> { "Sales" });
                view.BindEvent_RedWordRedColor(typeof(Link));
                Dictionary<string, string> texts = new Dictionary<string, string>();
                Dictionary<string, Color> colors = new Dictionary<string, Color>();
                view.CustomDrawCell += (sender, e) => texts[e.Column.FieldName + e.RowHandle] = e.DisplayText;
                view.RowCellStyle += (sender, e) => colors[e.Column.FieldName + e.RowHandle] = e.Appearance.ForeColor;
                view.SetRedColor();

                form.Paint();

                // A zero in Sales is drawn as an empty string, while non-zero values keep their
                // text.
                Assert.Equal("", texts["Sales0"]);
                Assert.Equal("3", texts["Sales1"]);
                // Row 1 has Price -5 and is drawn red; row 0, priced 10, is not.
                Assert.Equal(Color.Red, colors["Price1"]);
                Assert.NotEqual(Color.Red, colors["Price0"]);
                Assert.Equal(Color.Red, view.Appearance.SelectedRow.ForeColor);
            }
        }
    }
}
