/*
 * Helpers for DevExpress DateEdit controls that read and write the date as text, apply one
 * "yyyy-MM-dd HH:mm:ss" format to both the editor and its time picker, and toggle read-only mode
 * while keeping a white background.
 */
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
            // Drops the time part, so 14:30 on the same day gives the same string as midnight.
            return def.DateTime.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// 设置日期控件字符
        /// </summary>
        /// <param name="dateEdit"></param>
        /// <param name="text"></param>
        public static void SetDateStringEx(this DateEdit dateEdit, string text)
        {
            try
            {
                // Parses with the current culture. Null or unparseable text is caught and replaced
                // by the current date and time.
                dateEdit.DateTime = DateTime.Parse(text);
            }
            catch
            {
                dateEdit.DateTime = DateTime.Now;
            }
        }

        public static void SettingStdDateFormat(this DateEdit reference)
        {
            reference.Properties.VistaTimeProperties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            reference.Properties.VistaTimeProperties.EditFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            reference.Properties.VistaTimeProperties.EditMask = "yyyy-MM-dd HH:mm:ss";
            // The editor's own text takes the same format.
            reference.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            reference.Properties.EditFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            reference.Properties.Mask.EditMask = "yyyy-MM-dd HH:mm:ss";
        }

        public static void ReadOnly(this DateEdit dateEdit,bool readOnly)
        {
            dateEdit.Properties.ReadOnly = readOnly;
            // The background is set to white whether readOnly is true or false, and UseBackColor
            // makes that colour take effect.
            dateEdit.Properties.Appearance.BackColor = System.Drawing.Color.White;
            dateEdit.Properties.Appearance.Options.UseBackColor = true;
        }
    }
}
