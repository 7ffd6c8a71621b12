/*
 * Extensions for DevExpress RadioGroup that apply skin presets and read or change items. Items are
 * found by comparing their Value with Equals, and the first match wins. The enable and add helpers
 * catch exceptions and return false. The selection getters catch nothing, so their errors reach
 * the caller.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout.Implementation;
using System;
using System.Drawing;
using System.Linq;

namespace dalmetia
{
    public static class RadioGroupExtensions
    {
        /// <summary>
        /// 功能描述:设置为win7风格
        /// </summary>
        public static void SetWin7Style(this RadioGroup instance)
        {
            instance.Appearance.BackColor = Color.Transparent;
            // Turns off the default look-and-feel so that the skin named on the next line applies
            // to this control alone. The font is set at 10.8 points.
            instance.LookAndFeel.UseDefaultLookAndFeel = false;
            instance.LookAndFeel.SkinName = "Whiteprint";
            instance.Appearance.Font = new Font(new FontFamily("微软雅黑"), 10.8f);
        }

        /// <summary>
        /// 设置为XP风格
        /// </summary>
        /// <param name="config"></param>
        /// <param name="havepol"></param>
        public static void SetXpStyle(this RadioGroup config, bool havepol=true)
        {
            if(havepol)
            {
                // The background is the system ControlDark colour as resolved for this control's
                // look-and-feel. Setting UseBackColor to true below makes the colour take effect.
                config.Appearance.BackColor = Color.FromArgb(LookAndFeelHelper.GetSystemColorEx(config.LookAndFeel, SystemColors.ControlDark).ToArgb());
                config.BorderStyle = BorderStyles.HotFlat;
                config.LookAndFeel.UseWindowsXPTheme = true;
                config.LookAndFeel.SkinName = "Black";
                config.Appearance.Options.UseBackColor = true;
                return;
            }
            // With havepol false, the control gets the Win7 preset instead.
            config.SetWin7Style();
        }

        /// <summary>
        /// 获取选择项的文本
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static string GetSelectedTextEx(this RadioGroup param)
        {
            // SelectedIndex is -1 when nothing is selected, and the indexer then throws to the
            // caller.
            return param.Properties.Items[param.SelectedIndex].Description;
        }

        /// <summary>
        /// 获取选择值
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static object GetSelectedValueEx(this RadioGroup param)
        {
            // Same lookup as the text getter, returning the item's Value object instead of its
            // Description.
            return param.Properties.Items[param.SelectedIndex].Value;
        }

        /// <summary>
        /// 按照值来选择
        /// </summary>
        /// <param name="param"></param>
        /// <param name="col"></param>
        /// <returns>是否成功</returns>
        public static bool SelectedItemByValue(this RadioGroup param, object col)
        {
            // Equals is called on each item's Value, so the types must match: an int 1 does not
            // equal a long 1 or the string "1".
            var item = param.Properties.Items.Where(p => p.Value.Equals(col)).FirstOrDefault();
            if (item != null)
                param.SelectedIndex = param.Properties.Items.IndexOf(item);
            // With no match, the selection is left unchanged and false is returned.
            return item != null;
        }

        /// <summary>
        /// 设置item可用状态
        /// </summary>
        /// <param name="setup"></param>
        /// <param name="second_High"></param>
        /// <param name="updateutil"></param>
        /// <returns></returns>
        public static bool SetInt32ItemEnabled(this RadioGroup setup, int second_High, bool updateutil)
        {
            try
            {
                // An out-of-range index throws, which is caught below and gives false.
                setup.Properties.Items[second_High].Enabled = updateutil;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 设置item可用状态
        /// </summary>
        /// <param name="def"></param>
        /// <param name="map"></param>
        /// <param name="isrule"></param>
        /// <returns></returns>
        public static bool SetStringItemEnabled(this RadioGroup def, string map, bool isrule)
        {
            try
            {
                // The search compares against a string, so only items with string Values can
                // match. With no match, a is null, the Enabled assignment throws, and false is
                // returned.
                var  a = def.Properties.Items.Where(j => j.Value.Equals(map)).FirstOrDefault();
                a.Enabled = isrule;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 添加项
        /// </summary>
        /// <param name="res"></param>
        /// <param name="token"></param>
        /// <param name="field"></param>
        /// <returns></returns>
        public static bool AddItem(this RadioGroup res, string token, object @field)
        {
            try
            {
                var  a = res.Properties.Items.Where(o => o.Value.Equals(@field)).FirstOrDefault();
                // Values are kept unique: a duplicate value returns false and leaves the items
                // unchanged, while descriptions may repeat.
                if (a != null)//已存在
                {
                    return false;

                }
                else//添加 item
                {
                    RadioGroupItem item = new RadioGroupItem();
                    item.Description = token;
                    item.Value = field;
                    res.Properties.Items.Add(item);
                }

                // True after the new item is appended at the end of the list.
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
