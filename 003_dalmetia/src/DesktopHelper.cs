using System;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    public class DesktopHelper
    {
        /// <summary>
        /// Puts a shortcut named task to this program on the user's desktop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateDesktopShortCut(string task)
        {
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            CreateShortcutFile(desktop, task, System.Windows.Forms.Application.ExecutablePath);
        }

        /// <summary>
        /// Writes a shortcut named cust in the folder value to the program template, with
        /// instance2 as its description: a freedesktop launcher (.desktop) where paths use '/',
        /// else an Internet shortcut (.url), both plain text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateShortcutFile(string value, string cust, string template, string instance2 = "")
        {
            System.IO.Directory.CreateDirectory(value);
            string text;
            string fileName;
            if (System.IO.Path.DirectorySeparatorChar == '/')
            {
                fileName = cust + ".desktop";
                string exec = template.EndsWith(".exe", StringComparison.OrdinalIgnoreCase) ? "mono \"" + template + "\"" : "\"" + template + "\"";
                text = "[Desktop Entry]\nType=Application\nName=" + cust + "\nComment=" + instance2
                    + "\nExec=" + exec + "\nPath=" + System.IO.Path.GetDirectoryName(template) + "\n";
            }
            else
            {
                fileName = cust + ".url";
                text = "[InternetShortcut]\r\nURL=file:///" + template.Replace('\\', '/') + "\r\nWorkingDirectory=" + System.IO.Path.GetDirectoryName(template) + "\r\n";
            }
            System.IO.File.WriteAllText(System.IO.Path.Combine(value, fileName), text);
        }
    }
}
