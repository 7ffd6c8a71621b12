/*
 * Prepares a progress bar to count up from zero by ones, with its text showing a prefix and then
 * value/maximum.
 */
using DevExpress.XtraEditors;

namespace dalmetia
{
    public class ProgressBarControlSetting
    {
        public static void Setting(ProgressBarControl task, string cont = "任务进度")
        {
            task.Properties.Minimum = 0;
            task.Properties.Step = 1;           
            // Maximum is read each time the text is drawn, so a later change to it shows at once.
            task.Properties.CustomDisplayText += (sender, e) => e.DisplayText = cont + e.Value + "/" + task.Properties.Maximum;           
        }
    }
}
