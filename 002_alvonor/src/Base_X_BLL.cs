/*
 * Keeps one SHeaderCookies value per instance in a private field. The HeaderCookies property,
 * SetHeadCookies and ClearHeaderCookies all read or write that same field, so a value set one way
 * is seen through the others.
 */
namespace alvonor
{
    /// <summary>
    /// BLL轻量级基类
    /// </summary>
    public class Base_X_BLL
    {
        internal static Base_X_BLL DestroyGlobal;

        /// <summary>
        /// 标头的Cookies数据传入类属性
        /// </summary>
        public SHeaderCookies HeaderCookies
        {
            get => m_HeaderCookies;
            set => m_HeaderCookies = value;
        }
        /// <summary>
        /// Stores the argument as the held cookies and reports success.
        /// </summary>
        public virtual bool SetHeadCookies(SHeaderCookies pSHeaderCookies)
        {
            m_HeaderCookies = pSHeaderCookies;
            return true;
        }
        /// <summary>
        /// After this call, HeaderCookies returns null until a new value is set through the
        /// property or through SetHeadCookies.
        /// </summary>
        public void ClearHeaderCookies()
        {
            m_HeaderCookies = null;
        }

        internal static bool FlushGlobal() { return true; }
        internal static Base_X_BLL CancelGlobal() { return null; }
        internal static void IncludeGlobal() { }
        internal static void StopGlobal() { }
        internal static void DisableGlobal() { }
        internal static void QueryGlobal() { }

        private SHeaderCookies m_HeaderCookies;
    }
}
