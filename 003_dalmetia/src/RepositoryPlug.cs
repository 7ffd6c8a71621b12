using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace dalmetia
{
    /// <summary>
    /// 表格列编辑器工厂
    /// </summary>
    public partial class RepositoryPlug
    {
        /// <summary>
        /// 千分位数字输入，保留decimalPlaces位小数
        /// </summary>
        private static RepositoryItemTextEdit MapPlug(int decimalPlaces)
        {
            return NumericPlug("n" + decimalPlaces);
        }

        /// <summary>
        /// 整数输入
        /// </summary>
        private static RepositoryItemTextEdit CloneModel()
        {
            return NumericPlug("d");
        }

        /// <summary>
        /// 小数输入，不带千分位
        /// </summary>
        private static RepositoryItemTextEdit MenuPlug(int decimalPlaces)
        {
            return NumericPlug("f" + decimalPlaces);
        }

        /// <summary>
        /// 下拉框，mask为0时可输入，否则只能选择
        /// </summary>
        private static RepositoryItemComboBox StartPlug(ButtonPredefines kind, int mask)
        {
            RepositoryItemComboBox plug = new RepositoryItemComboBox();
            plug.Buttons.Clear();
            plug.Buttons.Add(new EditorButton(kind));
            plug.TextEditStyle = mask == 0 ? TextEditStyles.Standard : TextEditStyles.DisableTextEditor;
            return plug;
        }

        /// <summary>
        /// 弹出specHigh高的备注框
        /// </summary>
        private static RepositoryItemPopupContainerEdit DisablePlug(int specHigh)
        {
            PopupContainerControl popup = new PopupContainerControl { Height = specHigh };
            popup.Controls.Add(new MemoEdit { Dock = DockStyle.Fill });
            return new RepositoryItemPopupContainerEdit { PopupControl = popup };
        }

        private static RepositoryItemTextEdit NumericPlug(string editMask)
        {
            RepositoryItemTextEdit plug = new RepositoryItemTextEdit();
            plug.Mask.MaskType = MaskType.Numeric;
            plug.Mask.EditMask = editMask;
            plug.Mask.UseMaskAsDisplayFormat = true;
            return plug;
        }
    }
}
