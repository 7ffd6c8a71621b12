using System.Collections.Generic;
using dalmetia;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json.Linq;
using Xunit;

namespace tests
{
    public class DalmetiaTests
    {
        /// <summary>
        /// The view is hooked to a GridControl as its MainView, with one visible column per field
        /// captioned by the field name.
        /// </summary>
        private static GridView NewGrid(params string[] fields)
        {
            GridControl grid = new GridControl();
            GridView view = new GridView();
            grid.MainView = view;
            foreach (string field in fields)
            {
                view.Columns.Add(new GridColumn { FieldName = field, Caption = field, Visible = true });
            }
            return view;
        }

        [Fact]
        public void Pager_CountsPagesAndRaisesPageChanged()
        {
            using (Pager pager = new Pager())
            {
                List<int> raised = new List<int>();
                pager.PageChanged += (sender, e) => raised.Add(e.CurrentPageIndex);

                pager.InitPageInfo(101);
                // 101 records at the default 50 per page: 50 + 50 + 1 gives 3 pages.
                Assert.Equal(3, pager.PageCount);
                Assert.Equal(50, pager.PagerInfo.PageSize);
                Assert.Equal(101, pager.PagerInfo.RecordCount);

                pager.CurrentPageIndex = pager.PageCount - 1;
                // -1 is clamped to the first page. Both assignments raise PageChanged, first with
                // 2, then with 0.
                pager.CurrentPageIndex = -1;

                Assert.Equal(new List<int> { 2, 0 }, raised);
                Assert.Equal(0, pager.PagerInfo.CurrentPageIndex);
            }
        }

        [Fact]
        public void SetColumnTextCenter_CentersOnlyListedColumns()
        {
            GridView view = NewGrid("Name", "Age", "Note");

            // Names are separated by "|". An unknown name like Missing is skipped without error,
            // and unlisted columns keep their alignment.
            view.SetColumnTextCenter("Name|Age|Missing");

            Assert.Equal(HorzAlignment.Center, view.Columns[0].AppearanceCell.TextOptions.HAlignment);
            Assert.Equal(HorzAlignment.Center, view.Columns[1].AppearanceHeader.TextOptions.HAlignment);
            Assert.NotEqual(HorzAlignment.Center, view.Columns[2].AppearanceCell.TextOptions.HAlignment);
        }

        [Fact]
        public void ComboBoxEdit_JsonItemsSelectByValueAndText()
        {
            ComboBoxEdit combo = new ComboBoxEdit();
            // Items may be [value, text] arrays or objects with id and name. The first item is
            // selected after adding.
            combo.AddItems(JArray.Parse("[[1, \"淘宝\"], [2, \"天猫\"], {\"id\": 3, \"name\": \"京东\"}]"));

            Assert.Equal("淘宝", combo.GetUserText());
            // JSON integers are kept as long, so the value is looked up as 3L.
            Assert.True(combo.SelectItemByValue(3L));
            Assert.Equal("京东", combo.GetUserText());
            Assert.True(combo.SelectItemByText("天猫"));
            Assert.Equal(2L, combo.GetUserData<long>());
            // The int 2 is not found even though the long 2 is stored.
            Assert.False(combo.SelectItemByValue(2));
        }

        [Fact]
        public void ComboBoxEdit_SetDataSourceExStripesLongLists()
        {
            ComboBoxEdit combo = new ComboBoxEdit();
            List<MyComboItem> items = new List<MyComboItem> { new MyComboItem("a", 1), new MyComboItem("b", 2), new MyComboItem("c", 3) };

            // With 1 passed, items[0] gets DarkBlue and items[1] gets no colour.
            combo.SetDataSourceEx(items, 1);

            Assert.Equal(3, combo.Properties.Items.Count);
            Assert.Equal(EditExtensions.DarkBlue, items[0].BackColor);
            Assert.Null(items[1].BackColor);
            // Null clears the items instead of throwing.
            combo.SetDataSourceEx(null);
            Assert.Equal(0, combo.Properties.Items.Count);
        }

        [Fact]
        public void CreateByJson_BuildsColumnsFromGridConf()
        {
            GridView view = NewGrid("Old");
            JArray conf = JArray.Parse(@"[
                {""BUSINESS_FIELD_NAME"": ""TITLE"", ""DISPLAY_WIDTH"": 180, ""HIDE_FIELD_DEFAULT_Y_N"": ""N"", ""ONLYSHOW"": ""Y""},
                {""BUSINESS_FIELD_NAME"": ""URL"", ""DISPLAY_WIDTH"": 0, ""HIDE_FIELD_DEFAULT_Y_N"": ""Y"", ""ONLYSHOW"": ""N""}]");
            List<int> indexes = new List<int>();

            // Existing columns are replaced, and the callback receives each new column with its
            // position.
            Assert.True(view.CreateByJson(conf, null, (column, index) => indexes.Add(index)));

            Assert.Equal(2, view.Columns.Count);
            Assert.Equal(new List<int> { 0, 1 }, indexes);
            Assert.Equal("TITLE", view.Columns[0].FieldName);
            Assert.Equal(180, view.Columns[0].Width);
            // ONLYSHOW "Y" makes the column read-only; HIDE_FIELD_DEFAULT_Y_N "Y" hides it.
            Assert.False(view.Columns[0].OptionsColumn.AllowEdit);
            Assert.False(view.Columns[1].Visible);
            Assert.False(view.CreateByJson(null));
        }

        [Fact]
        public void BrivonorTableLayoutControl_AddsRowsAndClears()
        {
            using (BrivonorTableLayoutControl control = new BrivonorTableLayoutControl())
            {
                control.AddCategory("基本");
                control.AddContent("名称", new TextEdit());

                // One category and one content line give 3 rows and 4 controls. ClearControls
                // removes them all.
                Assert.Equal(3, control.xTableLayoutPanel.RowCount);
                Assert.Equal(4, control.xTableLayoutPanel.Controls.Count);
                control.ClearControls();
                Assert.Equal(0, control.xTableLayoutPanel.Controls.Count);
            }
        }
    }
}
