namespace alvonor
{
    /// <summary>
    /// BLL轻量级基类
    /// </summary>
    public class Base_X_BLL
    {
        /// <summary>
        /// Never assigned in this class, so it stays null unless set elsewhere in the assembly.
        /// </summary>
        internal static Base_X_BLL DestroyGlobal;

        /// <summary>
        /// The getter always returns null and the setter discards its value, so a stored cookie can
        /// never be read back.
        /// </summary>
        public SHeaderCookies HeaderCookies
        {
            get => null;
            set { }
        }
        /// <summary>
        /// Always reports success without storing the argument.
        /// </summary>
        public virtual bool SetHeadCookies(SHeaderCookies asset)
        {
            return true;
        }
        public void ClearHeaderCookies()
        {
        }

        internal static bool FlushGlobal() { return true; }
        internal static Base_X_BLL CancelGlobal() { return null; }
        internal static void IncludeGlobal() { }
        internal static void StopGlobal() { }
        internal static void DisableGlobal() { }
        internal static void QueryGlobal() { }

        private SHeaderCookies m_Issuer;
    }
}
