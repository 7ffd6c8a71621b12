using System;

namespace dalmetia
{
    /// <summary>
    /// Half is -1, so Inside (0) is the default value.
    /// </summary>
    public enum EMoveTypeEx
    {
        Half = -1, //一半位置
        Inside = 0, //前定位点
        Outside = 1, //后定位点
        Before = 2, //移到目标之前
        After = 3, //移到目标之后
    }
}
