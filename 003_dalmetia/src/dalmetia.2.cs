using DevExpress.XtraEditors.Controls;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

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

    /// <summary>
    /// 引导步骤
    /// </summary>
    public interface IStepSubFormProc
    {
        Task<bool> DoPreProcAsync();
        Task<bool> DoPostProcAsync();
    }

    /// <summary>
    /// 通用的子窗口过程
    /// </summary>
    public interface ISubFormProc
    {
        void DoShortKeyProc(KeyEventArgs i);

        void DoStopAll();

        void DoActiveRefresh();
    }

    public interface IGridConfBase
    {
        /// <summary>
        /// 获取当前表格配置
        /// </summary>
        JArray JArrGridConf { get; set; }

        List<string> GetShownFieldList();
        /// <summary>
        /// 返回恢复出厂设置参数
        /// </summary>
        JArray ResumeConf();
        /// <summary>
        /// 加载定制view
        /// </summary>
        void LoadCustomConf();
        /// <summary>
        /// 保存定制view
        /// </summary>
        Task<bool> SaveCustomConfAsync();
        /// <summary>
        /// 检查当前列表视图的配置
        /// </summary>
        /// <param name="v">用户手动调整当前的某列的宽度</param>
        /// <param name="previous_selection">选中的变成 0：上 1：下</param>
        bool UpdateColumnWidthByUser(string v, int previous_selection);

    }

    /// <summary>
    /// Numbering starts at 1, so default(GraphDirection) is 0 and matches no named direction.
    /// </summary>
    public enum GraphDirection
    {
        Upward = 1,
        Downward = 2,
        Leftward = 3,
        Rightward = 4,
    }
}
