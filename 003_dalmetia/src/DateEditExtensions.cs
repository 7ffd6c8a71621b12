using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace dalmetia
{
    public static class DateEditExtensions
    {
        /// <summary>
        /// 获取日期控件字符
        /// </summary>
        /// <param name="def"></param>
        /// <returns></returns>
        public static string GetDateStringEx(this DateEdit def)
        {
            // The dashes are literal, so the result is always shaped like 2024-03-05 no matter
            // which culture is active.
            return def.DateTime.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// 设置日期控件字符
        /// </summary>
        /// <param name="info"></param>
        /// <param name="second"></param>
        public static void SetDateStringEx(this DateEdit info, string second)
        {
            try
            {
                // Uses the current culture; null or unparseable input is caught and replaced by
                // the current time.
                info.DateTime = DateTime.Parse(second);
            }
            catch
            {
                info.DateTime = DateTime.Now;
            }
        }

        public static void SettingStdDateFormat(this DateEdit reference)
        {
            // HH is the 24-hour clock, so 14:05:00 is shown as is, not as 2:05.
            reference.Properties.VistaTimeProperties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            reference.Properties.VistaTimeProperties.EditFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            reference.Properties.VistaTimeProperties.EditMask = "yyyy-MM-dd HH:mm:ss";
            // The editor's own text takes the same format.
            reference.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            reference.Properties.EditFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            reference.Properties.Mask.EditMask = "yyyy-MM-dd HH:mm:ss";
        }

        public static void ReadOnly(this DateEdit key,bool ignorecol)
        {
            key.Properties.ReadOnly = ignorecol;
            key.Properties.Appearance.BackColor = System.Drawing.Color.White;
            // Without UseBackColor the White back colour set above is not applied.
            key.Properties.Appearance.Options.UseBackColor = true;
        }
    }
}
