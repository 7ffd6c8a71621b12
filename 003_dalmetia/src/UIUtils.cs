using System.Drawing;
using System.Windows.Forms;

namespace dalmetia
{
    public static class UIUtils
    {
        /// <summary>
        /// 主屏幕分辨率
        /// </summary>
        public static Size DesktopResolution
        {
            // Only the primary screen is measured, in pixels. Other monitors are ignored.
            get { return Screen.PrimaryScreen.Bounds.Size; }
        }
    }
}
