using System;
using System.Media;
using System.Runtime.InteropServices;

namespace ixnotia.Util
{
    public class ProcessHelper
    {
        /// <summary>
        /// With fAltTab true, the window is activated as if chosen by Alt+Tab.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SwitchToThisWindow", CharSet = CharSet.Auto)]
        private static extern bool SwitchToThisWindow(IntPtr hWnd, bool fAltTab);

        public static void SwitchToOldWindow()
        {
            
        }
    }
}
