/*
 * Static helpers that normalise a DevExpress LayoutControl after its controls are created. Setting
 * walks each hosted control and gives its layout item custom size constraints. It picks a size per
 * editor type, using defaults for a zero width or height, and applies the layout's font and that
 * size to both the item and the control. For two-column forms it adds fixed item sizing and
 * right-aligned captions. SettingReadOnly uses reflection to set the ReadOnly flag on each
 * control's Properties object.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraLayout;

namespace dalmetia
{
    /// <summary>
    /// 窗体设计面板事件及处理等统一扩展（暂未测试像普通panel那样）
    /// </summary>
    public class LayoutControlSetting
    {
        /// <summary>
        /// 初始化（设置一些统一格式）一般用在对象初始化后设置edit控件大小
        /// </summary>
        /// <param name="layout">需设置的面板对象</param>
        /// <param name="twoColumns">是否是双列表单？需要对齐双列标签汉字对齐</param>
        public static void Setting(LayoutControl layout, bool twoColumns = false)
        {
            layout.OptionsFocus.EnableAutoTabOrder = false;

            layout.Root.CustomizationFormText = "设计面板";
            // BeginUpdate holds layout recalculation until EndUpdate, so the many size changes in
            // the loop are applied in one pass.
            layout.BeginUpdate();
            foreach (Control ctrl in layout.Controls)
            {
                if (ctrl == null) continue;
                // Controls not hosted by a LayoutControlItem are skipped unchanged.
                var itm = layout.GetItemByControl(ctrl) as LayoutControlItem;
                if (itm != null)
                {
                    itm.SizeConstraintsType = SizeConstraintsType.Custom;
                    // Earlier size limits are cleared before new ones are set. In two-column mode
                    // they are then pinned to 260 by 26, with the caption right-aligned so labels
                    // line up against their editors.
                    itm.MaxSize = new System.Drawing.Size(0, 0);
                    itm.MinSize = new System.Drawing.Size(0, 0);

                    if (twoColumns)
                    {
                        itm.MaxSize = new System.Drawing.Size(260, 26);
                        itm.MinSize = new System.Drawing.Size(260, 26);
                        itm.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;//靠右显示
                    }
                    Size setsize = new Size(0, 0);
                    if (ctrl is DevExpress.XtraEditors.LabelControl)
                    {
                        // For labels, the caption area takes the measured size of the label's own
                        // text. The control keeps its width, and a height of 0 becomes 18.
                        itm.TextSize = MyControlHelper.MeasureText(ctrl.Text, ctrl.Font);
                        setsize = new Size((ctrl.Width), (ctrl.Height == 0 ? 18 : ctrl.Height));
                    }
                    else if (ctrl is DevExpress.XtraEditors.TextEdit)
                    {
                        DevExpress.XtraEditors.TextEdit tmp = (DevExpress.XtraEditors.TextEdit)ctrl;
                        // Most branches follow this pattern: a zero width becomes 194 and a zero
                        // height becomes 18, otherwise the current value is kept. For example, a 0
                        // by 30 TextEdit ends up 194 by 30.
                        setsize = new Size((tmp.Width == 0 ? 194 : tmp.Width), (tmp.Height == 0 ? 18 : tmp.Height));
                    }
                    else if (ctrl is DevExpress.XtraEditors.RadioGroup)
                    {
                        DevExpress.XtraEditors.RadioGroup tmp = (DevExpress.XtraEditors.RadioGroup)ctrl;
                        // Radio groups always get width 194, whatever their current width, with a
                        // default height of 32.
                        setsize = new Size(194, (tmp.Height == 0 ? 32 : tmp.Height));
                    }
                    else if (ctrl is ButtonEditEx)
                    {
                        ButtonEditEx tmp = (ButtonEditEx)ctrl;
                        setsize = new Size(194, (tmp.Height == 0 ? 24 : tmp.Height));
                        if (twoColumns)
                        {
                            // In two-column forms the height is forced to 24 even when the control
                            // is taller.
                            setsize = new Size(194, 24);//重新定义以下大小，避免默认值和实际不一样
                        }
                    }
                    else if (ctrl is DevExpress.XtraEditors.MemoEdit)
                    {
                        DevExpress.XtraEditors.MemoEdit tmp = (DevExpress.XtraEditors.MemoEdit)ctrl;
                        setsize = new Size((tmp.Width == 0 ? 194 : tmp.Width), (tmp.Height == 0 ? 18 : tmp.Height));
                    }
                    else if (ctrl is DevExpress.XtraEditors.PictureEdit)
                    {
                        DevExpress.XtraEditors.PictureEdit tmp = (DevExpress.XtraEditors.PictureEdit)ctrl;
                        setsize = new Size((tmp.Width == 0 ? 194 : tmp.Width), (tmp.Height == 0 ? 18 : tmp.Height));
                    }
                    else if (ctrl is DevExpress.XtraGrid.GridControl)
                    {
                        DevExpress.XtraGrid.GridControl tmp = (DevExpress.XtraGrid.GridControl)ctrl;
                        setsize = new Size((tmp.Width == 0 ? 194 : tmp.Width), (tmp.Height == 0 ? 18 : tmp.Height));
                    }
                    else if (ctrl is DevExpress.XtraEditors.CheckedComboBoxEdit)
                    {
                        DevExpress.XtraEditors.CheckedComboBoxEdit tmp = (DevExpress.XtraEditors.CheckedComboBoxEdit)ctrl;
                        setsize = new Size((tmp.Width == 0 ? 194 : tmp.Width), (tmp.Height == 0 ? 18 : tmp.Height));
                    }
                    else if (ctrl is DevExpress.XtraEditors.ComboBoxEdit)
                    {
                        DevExpress.XtraEditors.ComboBoxEdit tmp = (DevExpress.XtraEditors.ComboBoxEdit)ctrl;
                        setsize = new Size((tmp.Width == 0 ? 194 : tmp.Width), (tmp.Height == 0 ? 18 : tmp.Height));
                    }
                    // A control of a type not listed above keeps setsize at 0 by 0, and that size
                    // is applied below like any other. MinSize is overwritten with the chosen
                    // size, replacing the 260 by 26 minimum in two-column mode, while MaxSize
                    // stays as set above.
                    itm.AppearanceItemCaption.Font = layout.Font;
                    itm.MinSize = setsize;
                    itm.Control.Font = layout.Font;
                    itm.Control.Width = setsize.Width;
                    itm.Control.Height = setsize.Height;
                    ctrl.Font = layout.Font;
                    ctrl.Width = setsize.Width;
                    ctrl.Height = setsize.Height;
                }
            }
            layout.EndUpdate();
        }

        /// <summary>
        /// 列表只读
        /// </summary>
        /// <param name="layout"></param>
        /// <param name="readOnly">模式</param>
        public static void SettingReadOnly(LayoutControl layout, bool readOnly = true)
        {
            foreach (var ctrl in layout.Controls)
            {
                if (ctrl == null) continue;
                // Only controls exposing a public Properties property, as DevExpress editors do,
                // are changed; others are skipped.
                var properttyCtrl = ctrl.GetType().GetProperty("Properties");
                if (properttyCtrl == null) continue;
                var props = properttyCtrl.GetValue(ctrl, new object[] { });
                PropertyInfo infromation = properttyCtrl.PropertyType.GetProperty("ReadOnly");
                // ReadOnly is looked up on the Properties object's type, not on the control. Only
                // direct members of layout.Controls are visited; nested containers are not
                // searched.
                infromation.SetValue(props, readOnly, null);
            }
        }
    }
}
