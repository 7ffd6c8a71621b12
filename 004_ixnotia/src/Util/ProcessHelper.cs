/*
 * Looks up processes with the current process name and hands the main window of the first other
 * one to Win32 SwitchToThisWindow, bringing that window to the front.
 */
using System;
using System.Diagnostics;
using System.Media;
using System.Runtime.InteropServices;

namespace ixnotia.Util
{
    public class ProcessHelper
    {
        [DllImport("user32.dll", EntryPoint = "SwitchToThisWindow", CharSet = CharSet.Auto)]
        private static extern bool SwitchToThisWindow(IntPtr hWnd, bool fAltTab);

        /// <summary>
        /// Brings the window of an earlier running instance of this program to the front.
        /// </summary>
        public static void SwitchToOldWindow()
        {
            var current = Process.GetCurrentProcess();
            foreach (var process in Process.GetProcessesByName(current.ProcessName))
            {
                // Skipping its own id leaves the caller's window out; with no other match nothing
                // happens.
                if (process.Id != current.Id)
                {
                    SwitchToThisWindow(process.MainWindowHandle, true);
                    return;
                }
            }
        }
    }
}
