using System;

namespace dalmetia
{
    /// <summary>
    /// 分页信息，由Pager同步
    /// </summary>
    public class PagerInfo
    {
        public int PageSize { get; set; }
        public int PageCount { get; set; }
        public int RecordCount { get; set; }
        public int CurrentPageIndex { get; set; }
    }

    /// <summary>
    /// 页面改变事件参数，页索引从0开始
    /// </summary>
    public class PageChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The index is fixed at construction because the property has no setter.
        /// </summary>
        private int m_currentPageIndex;

        /// <summary>
        /// The index is not range-checked, so a negative or out-of-range value passes through.
        /// </summary>
        public PageChangedEventArgs(int currentPageIndex)
        {
            m_currentPageIndex = currentPageIndex;
        }

        public int CurrentPageIndex
        {
            get { return m_currentPageIndex; }
        }
    }

    public delegate void PageChangedEventHandler(object sender, PageChangedEventArgs e);

    public delegate void ExportCurrentEventHandler(object sender, EventArgs e);

    public delegate void ExportAllEventHandler(object sender, EventArgs e);
}
