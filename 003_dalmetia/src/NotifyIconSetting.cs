/*
 * Wires a notify icon so that double-clicking it brings the given form back: it is shown if
 * hidden, kept on top, listed in the taskbar, restored to normal size and focused.
 */
using DevExpress.XtraGrid.Columns;
using System.Windows.Forms;

namespace dalmetia
{
    public class NotifyIconSetting
    {
        public static void Setting(NotifyIcon init, Form attr,string util)
        {                     
            init.MouseDoubleClick += (sender, e) =>
            {
                if (!attr.Visible)
                {
                    attr.Visible =true;
                }
                attr.TopMost = true;
                attr.Opacity = 100;
                attr.ShowInTaskbar = true;
                attr.WindowState = FormWindowState.Normal;
                attr.Focus();               
            };                     
        }
    }
}
