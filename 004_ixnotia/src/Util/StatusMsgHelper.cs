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

        /// <summary>
        /// Sends WM_LOG_MSG to the window WndHandle with the text, its colour name (such as "RED")
        /// and isTag as toRunLog; the window reads them back with GetLogMsg.
        /// </summary>
        public static void SendStatusLog(string txt, string level,  bool isTag = false)
        {
            StatusMsg msg = new StatusMsg();
            msg.LogMsg = txt;
            msg.LogColor = level;
            msg.toRunLog = isTag;
            SendMessage(s_hWnd, CustomMsgDefine.WM_LOG_MSG, 0, ref msg);
        }

        /// <summary>
        /// Optional parameters need compile-time constants. A Color cannot be const, so the
        /// struct's default value is used instead; it is sent as "BLACK", any other colour by its
        /// upper-case name.
        /// </summary>
        public static void SendStatusLog(string txt, Color c = new Color(), bool isStop = false)
        {
            SendStatusLog(txt, c.IsEmpty ? ColorEx.BlackStr : c.Name.ToUpper(), isStop);
        }

        public static StatusMsg GetLogMsg(Message m)
        {
            return (StatusMsg)m.GetLParam(typeof(StatusMsg));
        }
        }
}
