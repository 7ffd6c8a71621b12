namespace dalmetia
{
    /// <summary>
    /// 控件字体大小枚举
    /// </summary>
    public enum EFontSizeType
    {
        /// <summary>
        /// 标准字体，设计规划：此字体适合平板等低分辨率小区域窗体使用
        /// </summary>
        e标准字体 = 9,
        /// <summary>
        /// 设计规划：此字体适合笔记本等1900*1080或者更低分辨率实时录入窗体使用
        /// </summary>
        e大号字体 = 10,

        e加大号字体 = 11,

        /// <summary>
        /// 设计规划：此字体适合大屏幕显示器或者当天服务器等存放独立业务运营数据使用(此字体尺寸在1080p下会导致窗体显示溢出问题)
        /// </summary>
        e特大号字体 = 12,

        /// <summary>
        /// -1 is not a point size, so callers must pick a real size before applying it.
        /// </summary>
        e推荐字号 = -1,//此字号让调用者选择
    }
}
