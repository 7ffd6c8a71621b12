using System.ComponentModel;

namespace dalmetia
{
    /// <summary>
    /// Each value is a separate single bit, so values can be combined and tested with bitwise
    /// operators. Zero matches no member, and zero is what default(TextInputType) gives.
    /// </summary>
    public enum TextInputType
    {
        [Description("不控制输入")]
        NotControl = 0x01,
        [Description("任意数字")]
        Number = 0x02,
        [Description("非负数")]
        UnsignNumber = 0x04,
        [Description("正数")]
        PositiveNumber = 0x08,
        [Description("整数")]
        Integer = 0x10,
        [Description("非负整数")]
        PositiveInteger = 0x20,
        /// <summary>
        /// This member only selects regex validation. The pattern itself is not carried by the
        /// enum.
        /// </summary>
        [Description("正则验证")]
        Regex = 0x40
    }
}
