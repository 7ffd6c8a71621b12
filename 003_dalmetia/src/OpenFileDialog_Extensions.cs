/*
 * Extension methods that set up an OpenFileDialog for .xlsx files, show it, and return a tuple of
 * whether the user confirmed plus the chosen path or paths.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// 打开文件对话框的扩展方法
    /// </summary>
    public static class OpenFileDialog_Extensions
    {
        /// <summary>
        /// 封装了打开单个excel文件的操作，返回文件全路径
        /// </summary>
        public static (bool res, string fpath) OpenOneExcel(this OpenFileDialog asset) {
            asset.Title = "请选择要打开的Excel文件";
            // The filter has one entry, so only .xlsx files are listed.
            asset.Filter = "Excel File(*.xlsx)|*.xlsx";
            if (asset.ShowDialog() == DialogResult.OK) {
                return (true, asset.FileName);
            }
            else {
                // A cancelled dialog gives an empty string here but null from OpenMultiExcel, so
                // callers should check res first.
                return (false, "");
            }
        }

        /// <summary>
        /// 封装了打开多个excel文件的操作，返回文件全路径列表
        /// </summary>
        public static (bool res, List<string> fpathes) OpenMultiExcel(this OpenFileDialog def) {
            // Reset clears settings left from earlier uses of the same dialog; OpenOneExcel does
            // not, so a Multiselect set earlier stays in effect there.
            def.Reset();
            def.Multiselect = true;
            def.Title = "请选择文件";
            def.Filter = "Excel File(*.xlsx)|*.xlsx";

            if (def.ShowDialog() == DialogResult.OK) {          // 只有正常打开文件才有后继的加工
                return (true, def.FileNames.ToList());
            }
            return (false, null);
        }
    }
}
