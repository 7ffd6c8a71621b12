using System.Windows.Forms;

namespace ixnotia.Common.ExHelper
{
    /// <summary>
    /// 消息提示框。
    /// </summary>
    public class MessageOk
    {
        public static void MessageShowError(string text)
        {
            // The box is modal and blocks until the user closes it.
            MessageBox.Show(text, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
