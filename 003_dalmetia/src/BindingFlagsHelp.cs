/*
 * Returns a BindingFlags mask that combines public, non-public, instance and static members, so a
 * reflection lookup with it covers all of them.
 */
using System.Reflection;
namespace dalmetia
{
    /// <summary>
    /// 绑定枚举辅助处理
    /// </summary>
    public class BindingFlagsHelp
    {
        /// <summary>
        /// 得到全部绑定枚举信息
        /// </summary>
        public static BindingFlags GetAllBindingFlags()
        {
            return BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
        }
    }
}
