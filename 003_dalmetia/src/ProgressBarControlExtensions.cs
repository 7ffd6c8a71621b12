/*
 * Styles DevExpress progress bars: a solid overlay bar that shows its title text, and a prefix
 * placed before the text it displays.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit.Layout;

namespace dalmetia
{
    public static class ProgressBarControlExtensions
    {
        /// <summary>
        /// 设置为xp风格
        /// </summary>
        /// <param name="spec"></param>
        public static void SetXPStyle(this ProgressBarControl spec)
        {
            spec.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.SolidOverlay;
            spec.Properties.ShowTitle = true;
        }

        /// <summary>
        /// 设置前缀
        /// </summary>
        /// <param name="reference"></param>
        public static void SetPrefix(this ProgressBarControl reference, string ord = "进务进度")
        {
            reference.Properties.CustomDisplayText += (j, k) =>
            {
                // The prefix and a colon go before the text, so a display text of 50% with prefix
                // Job becomes Job:50%. Each call adds another handler, and each handler prefixes
                // again.
                k.DisplayText = ord + ":" + (k.DisplayText.ToString());
            };
        }
    }
}
