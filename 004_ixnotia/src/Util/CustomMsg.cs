/*
 * Numbers custom window messages and passes a BigParam between windows as JSON text inside an
 * SLParam struct given by reference to Win32 SendMessage. SendBigMsg converts the BigParam with
 * ToJson and sends it; the receiving window's handler calls GetBigMsg, which copies the struct out
 * of lParam and rebuilds the BigParam with ToBigParam. SendMessage returns only after the handler
 * finishes, so GetBigMsg must run inside that handler.
 */
using System;
using System.Media;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ixnotia.Util
{
    public class CustomMsgDefine
    {
        /// <summary>
        /// 0 + 1111 + 513 gives 1624.
        /// </summary>
        public const int APP_MSGROOM_MIN = 0x0000 + 1111 + 513;
        public const int WM_LOG_MSG = 1111 + 19;
        public const int WM_NEED_LOGIN_SYSTEM = 1111 + 114;
        public const int WM_OPEN_SERVICE_QQ = 1111 + 115;
        public const int WM_PLAY_POPUP_SOUND = 1111 + 116;
        /// <summary>
        /// WM_PLAY_POPUP_SOUND is 1111 + 116 = 1227, so these three follow as 1230, 1231 and 1232.
        /// </summary>
        public const int WM_COLLECT_START_REQ = CustomMsgDefine.WM_PLAY_POPUP_SOUND + 3 + 0;
        public const int WM_LOGIN_SUBMIT = CustomMsgDefine.WM_PLAY_POPUP_SOUND + 3 + 1;
        public const int WM_EXPORT_EXCEL_REQ = CustomMsgDefine.WM_PLAY_POPUP_SOUND + 3 + 2;
    }

    public class CustomMsgPush
    {
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, ref SLParam lParam);

        /// <summary>
        /// Sends message msgId to hWnd with the parameters of msg as JSON; GetBigMsg reads them
        /// back as a BigParam (an empty one when msg is null).
        /// </summary>
        public static void SendBigMsg(IntPtr hWnd, int msgId, BigParam msg = null)
        {
            SLParam param = new SLParam();
            param.MsgId = msgId;
            param.JsnStr = ToJson(msg ?? new BigParam()).ToString(Formatting.None);
            SendMessage(hWnd, msgId, 0, ref param);
        }

        public static BigParam GetBigMsg(Message m)
        {
            SLParam param = (SLParam)m.GetLParam(typeof(SLParam));
            return ToBigParam(JObject.Parse(param.JsnStr));
        }

        /// <summary>
        /// A nested BigParam becomes a nested object, a string value a string.
        /// </summary>
        public static JObject ToJson(BigParam msg)
        {
            JObject obj = new JObject();
            foreach (var pair in msg.Items)
            {
                // A value that is neither a BigParam nor a string becomes a JSON null, since the
                // as-cast gives null.
                obj[pair.Key] = pair.Value is BigParam nested ? ToJson(nested) : new JValue(pair.Value as string);
            }
            return obj;
        }

        public static BigParam ToBigParam(JObject obj)
        {
            BigParam result = new BigParam();
            foreach (var prop in obj.Properties())
            {
                if (prop.Value is JObject nested)
                {
                    result.Add(prop.Name, ToBigParam(nested));
                }
                else
                {
                    // Any non-object value, a number included, is read back as its string form.
                    result.Add(prop.Name, (string)prop.Value);
                }
            }
            return result;
        }
        }
}
