namespace dalmetia
{
    /// <summary>
    /// dalmetia.EditEx 扩展的输入控件专用输入数据类型限制格式标记
    /// </summary>
    public enum EPlugType
    {
        /// <summary>
        /// 标记：金额数据类型
        /// </summary>
        eMoneyPlug = 1,

        /// <summary>
        /// 标记：输入整数类型
        /// </summary>
        eIntPlug = 2,

        /// <summary>
        /// 标记：输入float类型
        /// </summary>
        eDecimalPlug = 3,

        /// <summary>
        /// 标记：输入任意字符类型(无类型限制)
        /// </summary>
        eStringPlug = 4,
    }
}
