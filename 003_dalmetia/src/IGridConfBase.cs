using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace dalmetia
{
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
}
