using System.Windows.Forms;

namespace dalmetia
{
    public static class DialogResultExtensions
    {
        /// <summary>
        /// 对话框确定
        /// </summary>
        /// <param name="ident">dialogresult</param>
        /// <returns></returns>
        public static bool IsTrue(this DialogResult ident)
        {
            // Only OK counts; Yes, Retry and the rest return false.
            return ident == DialogResult.OK;
        }
        /// <summary>
        /// 对话框取消
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public static bool IsFalse(this DialogResult i)
        {
            // Only Cancel counts, so a result such as No or Abort makes both IsTrue and IsFalse
            // return false.
            return i == DialogResult.Cancel;
        }
    }
}
