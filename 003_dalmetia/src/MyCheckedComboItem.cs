/*
 * Holds one entry for a checked combo box: shown text, an attached value and a checked flag, with
 * ToString returning the text so list controls display it.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace dalmetia
{
    /// <summary>
    /// 自定义CheckedCombobox的填充类型更为复杂的类实体
    /// </summary>
    public class MyCheckedComboItem
    {
        /// <summary>
        /// 上抛数据
        /// </summary>
        public string sText { get; set; }

        /// <summary>
        /// 上抛数据
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// 上抛数据
        /// </summary>
        public bool bChecked { get; set; }

        public MyCheckedComboItem() {
            bChecked = false;                   // 给实例化时初始化数据
        }

        public MyCheckedComboItem(string param, object attr, bool stripcomp) {
            this.sText = param;
            this.Value = attr;
            this.bChecked = stripcomp;
        }

        /// <summary>
        /// Returns null if sText was never set, as after the parameterless constructor.
        /// </summary>
        public override string ToString() {
            return sText;
        }
    }
}
