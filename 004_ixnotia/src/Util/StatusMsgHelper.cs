using System;
using System.Drawing;
using System.Media;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ixnotia.Util
{
    public class StatusMsgHelper
    {
        /// <summary>
        /// This is shared by every caller. It stays IntPtr.Zero until WndHandle is set.
        /// </summary>
        private static IntPtr s_hWnd;

        public static IntPtr WndHandle
        {
            get { return s_hWnd; }
            set { s_hWnd = value; }
        }

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, ref StatusMsg lParam);

        public static void SendStatusLog(string txt, string level,  bool isTag = false)
        {
            
        }

        /// <summary>
        /// Optional parameters need compile-time constants. A Color cannot be const, so the
        /// struct's default value is used instead.
        /// </summary>
        public static void SendStatusLog(string txt, Color c = new Color(), bool isStop = false)
        {
           
        }

        public static StatusMsg GetLogMsg(Message m)
        {

            return default;
        }
        }
}
