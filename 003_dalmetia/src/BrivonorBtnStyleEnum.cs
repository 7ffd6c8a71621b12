/*
 * Defines the button style options, each with a Description attribute giving its Chinese display
 * name, numbered without gaps from Empty at 0 to Pure at 11.
 */
using System.ComponentModel;

namespace dalmetia
{
    /// <summary>
    /// 按钮控件样式选择器
    /// </summary>
    public enum BrivonorBtnStyleEnum
    {
        /// <summary>
        /// 空样式
        /// </summary>
        [Description("空样式")]
        Empty = 0, 
        /// <summary>
        /// 主要样式
        /// </summary>
        [Description("主要样式")]
        Primary = 1,

        /// <summary>
        /// From here on, members have only their Description text as documentation, and each value
        /// is one more than the previous.
        /// </summary>
        [Description("蓝色样式")]
        Blue = 2, 

        [Description("深蓝样式")]
        DeepBlue = 3, 

        [Description("默认样式")]
        Default = 4, 

        [Description("成功样式")]
        Success = 5, 

        [Description("信息样式")]
        Info = 6, 

        [Description("警告样式")]
        Warning = 7, 

        [Description("危险样式")]
        Danger = 8, 

        [Description("链接样式")]
        Link = 9, 

        [Description("灰色样式")]
        Gray = 10,

        [Description("纯白样式")]
        Pure = 11
    }
}
