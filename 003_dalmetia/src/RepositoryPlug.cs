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
        private static RepositoryItemTextEdit NewMoneyPlug(int decimalPlaces)
        {
            // "n" + 2 gives "n2": group separators and two decimals, so 1234.5 shows as 1,234.50
            // with the current culture's separators.
            return NumericPlug("n" + decimalPlaces);
        }

        /// <summary>
        /// 整数输入
        /// </summary>
        private static RepositoryItemTextEdit NewIntPlug()
        {
            // "d" accepts whole numbers only.
            return NumericPlug("d");
        }

        /// <summary>
        /// 小数输入，不带千分位
        /// </summary>
        private static RepositoryItemTextEdit NewDecimalPlug(int decimalPlaces)
        {
            // "f" + 2 gives "f2", so 1234.5 shows as 1234.50 with no group separators.
            return NumericPlug("f" + decimalPlaces);
        }

        /// <summary>
        /// 下拉框，mask为0时可输入，否则只能选择
        /// </summary>
        private static RepositoryItemComboBox NewComboBoxPlug(ButtonPredefines kind, int mask)
        {
            RepositoryItemComboBox plug = new RepositoryItemComboBox();
            plug.Buttons.Clear();
            plug.Buttons.Add(new EditorButton(kind));
            // Any nonzero mask, negative as well as positive, makes the box pick-only.
            plug.TextEditStyle = mask == 0 ? TextEditStyles.Standard : TextEditStyles.DisableTextEditor;
            return plug;
        }

        /// <summary>
        /// 普通文本输入，mask大于0时为最大长度
        /// </summary>
        private static RepositoryItemTextEdit NewStringPlug(int mask)
        {
            // A mask of 0 leaves the length unlimited.
            return new RepositoryItemTextEdit { MaxLength = mask };
        }

        /// <summary>
        /// 弹出specHigh高的备注框：弹出时带入编辑框的文本，关闭时写回
        /// </summary>
        private static RepositoryItemPopupContainerEdit NewMemoEditPlug(int specHigh)
        {
            PopupContainerControl popup = new PopupContainerControl { Height = specHigh };
            MemoEdit memo = new MemoEdit { Dock = DockStyle.Fill };
            popup.Controls.Add(memo);
            RepositoryItemPopupContainerEdit plug = new RepositoryItemPopupContainerEdit { PopupControl = popup };
            // One memo is shared by every editor this item creates, so it is reloaded from the
            // opening editor on each popup.
            plug.Popup += (sender, e) => memo.Text = ((BaseEdit)sender).Text;
            plug.Closed += (sender, e) =>
            {
                // Cancel keeps the editor's value. Any other close writes the memo text back, even
                // if it is unchanged.
                if (e.CloseMode != PopupCloseMode.Cancel)
                    ((BaseEdit)sender).EditValue = memo.Text;
            };
            return plug;
        }

        private static RepositoryItemTextEdit NumericPlug(string editMask)
        {
            RepositoryItemTextEdit plug = new RepositoryItemTextEdit();
            plug.Mask.MaskType = MaskType.Numeric;
            plug.Mask.EditMask = editMask;
            // The display uses the same mask, so shown and edited text agree.
            plug.Mask.UseMaskAsDisplayFormat = true;
            return plug;
        }
    }
}
