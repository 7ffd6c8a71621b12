/*
 * Formats a Size as width*height text, so 800 by 600 becomes "800*600".
 */
namespace dalmetia
{
    public static class SizeExtensions
    {

        /// <summary>
        /// 获取文本信息
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetDesc(this System.Drawing.Size value)
        {
            return $"{value.Width}*{value.Height}";
        }
    }
}
