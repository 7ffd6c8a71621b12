using System;
using System.Runtime.InteropServices;


namespace ixnotia.Util
{
    public class ConsoleHelper
    {
        const int STD_INPUT_HANDL = -10;
        const uint ENABLE_EXTENDED_FLAGS = 0x0080;
        const uint ENABLE_QUICK_EDIT = 0x0040;

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern IntPtr GetStdHandle(int nStdHandle);

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool GetConsoleMode(IntPtr hConsoleHandle, out uint mode);

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool SetConsoleMode(IntPtr hConsoleHandle, uint mode);

        public static void Setting(string title) => Console.Title = title;

        /// <summary>
        /// Clears quick-edit so that a mouse click in the console cannot select text and pause the
        /// process.
        /// </summary>
        public static void DisableQuickEditMode()
        {
            IntPtr hStdIn = GetStdHandle(STD_INPUT_HANDL);

            GetConsoleMode(hStdIn, out uint mode);

            // Extended flags must be set for the quick-edit change to take effect. Return values
            // are ignored, so a failed call leaves the mode unchanged without any error.
            mode &= ~ENABLE_QUICK_EDIT;
            mode |= ENABLE_EXTENDED_FLAGS;

            SetConsoleMode(hStdIn, mode);
        }
    }
}
