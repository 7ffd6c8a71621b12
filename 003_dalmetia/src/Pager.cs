/*
 * Provides a paging bar with first, previous, next and last buttons, a page-number box, a
 * page-size list and two export buttons. The host supplies a record total through InitPageInfo or
 * RefreshData, which work out the page count from the chosen page size. Setting CurrentPageIndex
 * then enables or disables the navigation buttons, writes the page text, copies the index into
 * PagerInfo and raises PageChanged so the host can load that page. Every navigation path (the
 * buttons, a typed page number and a page-size change) goes through that setter. The export
 * buttons only raise ExportCurrent and ExportAll; the subscriber does the exporting.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dalmetia
{ 
    public class Pager : XtraUserControl
    {
        private PageChangedEventHandler m_pageChangedHandler = null;
        private ExportCurrentEventHandler m_exportCurrentHandler = null;
        private ExportAllEventHandler m_exportAllHandler = null;
        private int m_pageSize = 50;//每页显示的记录数，也是每个页面最多容纳的记录数
        private int m_pageCount = 1; //总页数，默认为1
        private int m_recordCount = 0;//总记录数，默认为0
        private int m_currentPageIndex = 0;//当前页面编号
        //是否显示导出按钮
        private bool m_showExportButton = true;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton bt_exportCurrent;
        private DevExpress.XtraEditors.SimpleButton bt_exportAll;
        private DevExpress.XtraEditors.ComboBoxEdit comboBox_pageSize;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        /// <summary>
        /// Holds the page size, count, total and index for the host. UpdatePagerInfo refreshes all
        /// four, while the index setter updates only the index.
        /// </summary>
        private PagerInfo m_pagerInfo;
        private System.ComponentModel.Container components = null;


        #region 公共事件

        [Description("页面改变事件"), Category("自定义")]
        public event PageChangedEventHandler PageChanged
        {
            add
            {
                m_pageChangedHandler += value;
            }
            remove
            {
                m_pageChangedHandler -= value;
            }
        }


        [Description("导出当前页事件"), Category("自定义")]
        public event ExportCurrentEventHandler ExportCurrent
        {
            add
            {
                m_exportCurrentHandler += value;
            }
            remove
            {
                m_exportCurrentHandler -= value;
            }
        }

        [Description("导出全部页事件"), Category("自定义")]
        public event ExportAllEventHandler ExportAll
        {
            add
            {
                m_exportAllHandler += value;
            }
            remove
            {
                m_exportAllHandler -= value;
            }
        }
        #endregion

        #region 自定义属性
        public PagerInfo PagerInfo
        {
            get
            {
                return this.m_pagerInfo;
            }
        }
        # endregion

        #region 类属性注册
        /// <summary>
        /// Copies the four paging fields into the given object. Called at construction and after
        /// every page-count calculation.
        /// </summary>
        private void UpdatePagerInfo(PagerInfo pagerInfo)
        {
            pagerInfo.PageSize = m_pageSize;
            pagerInfo.PageCount = m_pageCount;
            pagerInfo.RecordCount = m_recordCount;
            pagerInfo.CurrentPageIndex = m_currentPageIndex;
        }
        #endregion


        #region 构造函数
        public Pager()
        {
            //
            // Windows Forms 设计器支持所必需的
            //
            InitializeComponent();

            m_pagerInfo = new PagerInfo();
            // PagerInfo exists from construction with the defaults: size 50, one page, no records,
            // index 0.
            UpdatePagerInfo(m_pagerInfo);

            //加载页大小
            comboBox_pageSize.Properties.Items.Add(10);
            comboBox_pageSize.Properties.Items.Add(15);
            comboBox_pageSize.Properties.Items.Add(20);
            comboBox_pageSize.Properties.Items.Add(30);
            comboBox_pageSize.Properties.Items.Add(50);
            comboBox_pageSize.Properties.Items.Add(75);
            comboBox_pageSize.Properties.Items.Add(100);
            // The list holds only these seven sizes and text editing is turned off, so
            // InitPageInfo and RefreshData can parse the combo box text as an integer.
            comboBox_pageSize.Text = "50";
        }
        #endregion

        #region 覆盖原有方法

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //组件设计器生成的代码
        private void InitializeComponent()
        {
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.comboBox_pageSize = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.bt_exportCurrent = new DevExpress.XtraEditors.SimpleButton();
            this.bt_exportAll = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // simpleButton5
            // 
            this.simpleButton5.Location = new Point(3, 3);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new Size(60, 23);
            this.simpleButton5.TabIndex = 0;
            this.simpleButton5.Text = "首页";
            this.simpleButton5.Click += new EventHandler(this.GoFirst_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new Point(66, 3);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new Size(60, 23);
            this.simpleButton1.TabIndex = 1;
            this.simpleButton1.Text = "上一页";
            this.simpleButton1.Click += new EventHandler(this.GoPrevious_Click);
            // 
            // textEdit3
            // 
            this.textEdit3.Location = new Point(129, 4);
            this.textEdit3.Name = "textEdit3";
            this.textEdit3.Size = new Size(120, 20);
            this.textEdit3.TabIndex = 2;
            this.textEdit3.KeyDown += new KeyEventHandler(this.PageInput_KeyDown);
            // 
            // simpleButton3
            // 
            this.simpleButton3.Location = new Point(252, 3);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new Size(60, 23);
            this.simpleButton3.TabIndex = 3;
            this.simpleButton3.Text = "下一页";
            this.simpleButton3.Click += new EventHandler(this.GoNext_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new Point(315, 3);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new Size(60, 23);
            this.simpleButton2.TabIndex = 4;
            this.simpleButton2.Text = "尾页";
            this.simpleButton2.Click += new EventHandler(this.GoLast_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new Point(382, 7);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(24, 14);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "每页";
            // 
            // comboBox_pageSize
            // 
            this.comboBox_pageSize.Location = new Point(410, 4);
            this.comboBox_pageSize.Name = "comboBox_pageSize";
            this.comboBox_pageSize.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboBox_pageSize.Size = new Size(60, 20);
            this.comboBox_pageSize.TabIndex = 6;
            this.comboBox_pageSize.EditValueChanged += new EventHandler(this.PageSize_Changed);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new Point(474, 7);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(12, 14);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = "条";
            // 
            // bt_exportCurrent
            // 
            this.bt_exportCurrent.Location = new Point(492, 3);
            this.bt_exportCurrent.Name = "bt_exportCurrent";
            this.bt_exportCurrent.Size = new Size(80, 23);
            this.bt_exportCurrent.TabIndex = 8;
            this.bt_exportCurrent.Text = "导出当前页";
            this.bt_exportCurrent.Click += new EventHandler(this.ExportCurrent_Click);
            // 
            // bt_exportAll
            // 
            this.bt_exportAll.Location = new Point(575, 3);
            this.bt_exportAll.Name = "bt_exportAll";
            this.bt_exportAll.Size = new Size(80, 23);
            this.bt_exportAll.TabIndex = 9;
            this.bt_exportAll.Text = "导出全部";
            this.bt_exportAll.Click += new EventHandler(this.ExportAll_Click);
            // 
            // Pager
            // 
            this.Controls.Add(this.simpleButton5);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.textEdit3);
            this.Controls.Add(this.simpleButton3);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.comboBox_pageSize);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.bt_exportCurrent);
            this.Controls.Add(this.bt_exportAll);
            this.Name = "Pager";
            this.Size = new Size(660, 30);
            this.ResumeLayout(false);
        }
        #endregion

        #region 页面改变事件
        /// <summary>
        /// 当页面改变时激发的的事件
        /// </summary>
        protected virtual void OnPageChanged(EventArgs e)
        {
            if (m_pageChangedHandler != null)
            {
                // The EventArgs parameter is not passed on. Subscribers get a new
                // PageChangedEventArgs built from the current index.
                m_pageChangedHandler(this, new PageChangedEventArgs(this.CurrentPageIndex));
            }
        }

        /// <summary>
        /// 是否显示导出按钮。
        /// </summary>
        [Category("自定义"), DefaultValue(true), Description("是否显示导出按钮。")]
        public bool ShowExportButton
        {
            get
            {
                return this.m_showExportButton;
            }
            set
            {
                // Shows or hides both export buttons together, and the field records the choice.
                this.m_showExportButton = value;
                this.bt_exportCurrent.Visible = value;
                this.bt_exportAll.Visible = value;
            }
        }

        /// <summary>
        /// 设置或获取一页中显示的记录数目
        /// </summary>
        [Category("自定义"), DefaultValue(50), Description("设置或获取一页中显示的记录数目")]
        public int PageSize
        {
            get
            {
                return m_pageSize;

            }
            set
            {
                // Does not recalculate the page count or PagerInfo. That happens in InitPageInfo,
                // RefreshData and when a size is picked in the combo box.
                m_pageSize = value;
            }
        }

        /// <summary>
        /// 获取记录总页数
        /// </summary>
        [Category("自定义"), DefaultValue(0), Description("获取记录总页数")]
        public int PageCount
        {
            get
            {

                return m_pageCount;
            }

        }

        /// <summary>
        /// 设置或获取记录总数
        /// </summary>
        [Category("自定义"), Description("设置或获取记录总数")]
        public int RecordCount
        {
            get
            {

                return m_recordCount;
            }
            set
            {

                // Like PageSize, this only stores the total. The page count changes when
                // CalculatePageCount runs.
                m_recordCount = value;
            }
        }

        /// <summary>
        /// 当前的页面索引, 开始为0
        /// </summary>
        [Browsable(false), Category("自定义"), DefaultValue(0), Description("当前的页面索引, 开始为0")]
        public int CurrentPageIndex
        {

            get
            {
                return m_currentPageIndex;
            }
            set
            {
                m_currentPageIndex = value;

                //页码验证，进行下限校正
                if (m_currentPageIndex < 0)
                {
                    // A negative value becomes 0, e.g. the -1 from GoLast_Click when there are no
                    // pages. Nothing limits the value from above here; the callers keep the index
                    // below the page count.
                    m_currentPageIndex = NameSpaceEx.FirstPageId;//最小页号为0（表示第一页）
                }
                //属性赋值，即使指定的当前页索引和原来一样，仍然使用新指定的值
                m_pagerInfo.CurrentPageIndex = m_currentPageIndex;
                //到第一页
                bool firstFlag = false;
                //到上一页
                bool previousFlag = false;
                //到下一页
                bool nextFlag = false;
                //到最后一页
                bool lastFlag = false;
                if (m_currentPageIndex == NameSpaceEx.FirstPageId)
                {
                    //到第一页
                    firstFlag = false;
                    //到上一页
                    previousFlag = false;
                }
                else if (m_currentPageIndex > 0)
                {
                    //到第一页
                    firstFlag = true;
                    //到上一页
                    previousFlag = true;
                }

                // Next and last are disabled on the last page or when there are no pages. With 3
                // pages, index 2 disables them and index 1 enables them.
                if (m_currentPageIndex == m_pageCount - 1 || m_pageCount == 0)
                {
                    //到下一页
                    nextFlag = false;
                    //到最后一页
                    lastFlag = false;
                }
                else if (m_currentPageIndex < m_pageCount - 1)
                {
                    //到下一页
                    nextFlag = true;
                    //到最后一页
                    lastFlag = true;
                }

                //启用或禁用上一页
                if (previousFlag == false)
                {
                    simpleButton1.ImageIndex = 0;

                    //不可用
                    simpleButton1.Enabled = false;
                }
                else
                {
                    //可用
                    simpleButton1.Enabled = true;
                }
                //启用或禁用下一页
                if (nextFlag == false)
                {
                    //不可用
                    simpleButton3.Enabled = false;
                }
                else
                {
                    //可用
                    simpleButton3.Enabled = true;
                }

                //启用或禁用第一页
                if (firstFlag == false)
                {
                    simpleButton5.ImageIndex = 0;

                    //不可用
                    simpleButton5.Enabled = false;
                }
                else
                {
                    //可用
                    simpleButton5.Enabled = true;
                }

                //启用或禁用最后一页
                if (lastFlag == false)
                {
                    //不可用				
                    simpleButton2.Enabled = false;
                }
                else
                {
                    //可用
                    simpleButton2.Enabled = true;
                }

                //设置页面索引和总页数
                this.textEdit3.Text =
                    "第:" + (m_currentPageIndex + 1)
                    + "页/共:" + PageCount + "页";
                //触发事件
                OnPageChanged(new EventArgs());
            }
        }
        #endregion

        #region 翻页控制

        #region 公共方法
        //初始化当前的总页码，条数
        public void InitPageInfo(int recordCount)
        {
            // This only recomputes the page count. The index, buttons and page text are refreshed
            // when CurrentPageIndex is next set, so a caller that needs them current assigns it
            // afterwards, which also raises PageChanged.
            this.RecordCount = recordCount;
            this.PageSize = int.Parse(this.comboBox_pageSize.Text);
            CalculatePageCount();

        }

        //计算总页数
        private void CalculatePageCount()
        {
            if (m_pageSize > 0)
            {
                // Decimal division keeps the fraction for Ceiling. 101 records at 50 per page give
                // 2.02, rounded up to 3 pages; 100 records give exactly 2; 0 records give 0 pages.
                m_pageCount = (int)Math.Ceiling((Decimal)m_recordCount / (Decimal)m_pageSize);
            }
            else
            {
                // A page size of 0 or less gives no pages instead of dividing by zero.
                m_pageCount = 0;
            }
            UpdatePagerInfo(m_pagerInfo);
        }

        /// <summary>
        ///刷新当前窗体数据
        /// </summary>

        public void RefreshData(int recordCount)
        {
            // The current index is kept while it is within the new page count, and PageChanged is
            // not raised then. Only the page text is rewritten.
            this.RecordCount = recordCount;
            this.PageSize = int.Parse(this.comboBox_pageSize.Text);
            m_pagerInfo.PageSize = int.Parse(this.comboBox_pageSize.Text);
            
            CalculatePageCount();
            // Fewer records can leave the index past the last page: it moves back to the last
            // page (the first when there is none), which raises PageChanged.
            if (m_currentPageIndex > 0 && m_currentPageIndex >= m_pageCount)
                this.CurrentPageIndex = m_pageCount - 1;

            // When there are 0 pages the index stays 0, so the text reads page 1 of 0.
            this.textEdit3.Text =
                "第:" + (m_currentPageIndex + 1)
                + "页/共:" + PageCount + "页";
        }
        #endregion

        #region  按钮事件

        //到首页
        private void GoFirst_Click(object sender, EventArgs e)
        {
            this.CurrentPageIndex = NameSpaceEx.FirstPageId;
        }

        //到上一页
        private void GoPrevious_Click(object sender, EventArgs e)
        {
            if (CurrentPageIndex > 0)
            {
                // The decrement goes through the setter, so the buttons, the text and PageChanged
                // follow it.
                this.CurrentPageIndex--;
            }
        }

        //到下一页
        private void GoNext_Click(object sender, EventArgs e)
        {
            // The bounds match the button states. With 3 pages, next from index 2 does nothing.
            if (CurrentPageIndex < PageCount - 1)
            {
                this.CurrentPageIndex++;
            }
        }

        //到尾页
        private void GoLast_Click(object sender, EventArgs e)
        {
            // With no pages this assigns -1, which the setter turns into 0.
            this.CurrentPageIndex = this.PageCount - 1;
        }


        //导出当前页数据
        private void ExportCurrent_Click(object sender, EventArgs e)
        {
            if (m_exportCurrentHandler != null)
            {
                // Only raises the event; what gets exported is up to the subscriber.
                m_exportCurrentHandler(this, new EventArgs());
            }
        }
        private void PageInput_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int pageNumber;
                // The box normally shows text like "第:2页/共:5页", which does not parse. The page
                // changes only after the user replaces it with a plain number, and anything that
                // does not parse is ignored.
                if (this.textEdit3.Text != null && int.TryParse(this.textEdit3.Text.Trim(), out pageNumber))
                {
                    // Typed numbers count from 1. With 5 pages, 7 goes to index 4, 3 goes to index
                    // 2, and 0 or a negative number goes to the first page.
                    if (pageNumber > PageCount)
                    {

                        this.CurrentPageIndex = this.PageCount - 1;


                    }
                    else if (pageNumber > 0)
                    {
                        this.CurrentPageIndex = pageNumber - 1;
                    }
                    else
                    {
                        this.CurrentPageIndex = NameSpaceEx.FirstPageId;
                    }

                }
            }

        }


        /// <summary>
        /// 导出全部数据
        /// </summary>
        private void ExportAll_Click(object sender, EventArgs e)
        {

            if (m_exportAllHandler != null)
            {
                m_exportAllHandler(this, new EventArgs());
            }
        }

        //改变页大小
        private void PageSize_Changed(object sender, EventArgs e)
        {
            // Text editing is disabled on the combo box, so only the listed sizes reach int.Parse.
            // The page count and PagerInfo follow the new size, and the first page is shown.
            this.PageSize = int.Parse(this.comboBox_pageSize.Text);
            CalculatePageCount();
            // The index is set after the count so that the button states and the page text use the
            // new count.
            this.CurrentPageIndex = NameSpaceEx.FirstPageId;
        }
        #endregion
        #endregion

        /// <summary>
        /// Nested holder for the first page index, 0. The pager uses it wherever it resets or
        /// corrects the index.
        /// </summary>
        public class NameSpaceEx
        {
            //第一页的页码
            public const int FirstPageId = 0;
        }
    }
}
