/*
 * Applies a shared setup to a DevExpress combo box repository item: drop-down on a single click,
 * auto-complete, select-all on click, a flat first button and default value-change firing. When
 * isselection is true, it also makes the text box impossible to type into.
 */
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace dalmetia
{
    public class RepositoryItemComboBoxEditSetting
    {
        public static void Setting(RepositoryItemComboBox def, bool isselection = true)
        {
            //控件属性设置
            def.ShowDropDown = ShowDropDown.SingleClick;
            def.AutoComplete = true;
            def.SelectAllItemOnClick = true;

            // Requires at least one button in Buttons, or the index throws.
            def.Buttons[0].ButtonStyle = BorderStyles.Flat;  //控件按钮样式

            def.EditValueChangedFiringMode = EditValueChangedFiringMode.Default;  //注意：*******控件值改变事件触发模式必须设置为:EditValueChangedFiringMode.Default********

            def.Appearance.Options.UseTextOptions = true;

            //控件值不在下拉列表中，不允许输入
            if (isselection)
            {
                def.TextEditStyle = TextEditStyles.DisableTextEditor;
            }
        }
    }
}
