using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraRichEdit;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars.Ribbon;

namespace dalmetia
{
    /// <summary>
    /// 提供一个扩展封装的还不错的UI实现
    /// 关联代理软件需要的基础实现，包括渲染模型和格式模型
    /// </summary>
    public static class DevControlStd
    {
        /// <summary>
        /// 自定义基础文本编辑器模块，可按照此模块进行加工——极大简化语法，但是要求使用硬编码
        /// </summary>
        /// <param name="ident">自定义的文本编辑区域</param>
        public static void InitStd(this RichEditControl ident) {
            // 设置编辑区自动适应组件调整大小
            ident.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// 自定义基础grid模块，可按照此模块进行加工
        /// 关联代理软件需要的基础实现，包括Grid模型
        /// </summary>
        /// <param name="last">自定义的GridView</param>
        public static void InitStd(this GridView last) {
            // 隐藏表格顶部
            last.OptionsView.ShowColumnHeaders = false;
            // 不出现横向滚动条
            last.HorzScrollVisibility = ScrollVisibility.Never;
            // 不出现纵向滚动条
            last.VertScrollVisibility = ScrollVisibility.Never;
            // 表格自动填充
            last.OptionsView.ColumnAutoWidth = true;
        }
    }
}
