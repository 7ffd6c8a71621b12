using DevExpress.XtraNavBar;

namespace dalmetia {
    public static class NavBarControlExtensions {
        /// <summary>
        /// Runs once, before the first ShowIt or HideIt call. CheckObserver runs before
        /// SetupObserver, and both run before MoveTemplate and RateTemplate.
        /// </summary>
        static NavBarControlExtensions() {
            Strategies.SchemaStrategy.CheckObserver();
            Strategies.SchemaStrategy.SetupObserver();
            MoveTemplate();
            RateTemplate();
        }

        public static void ShowIt(this NavBarControl i) {
            i.Visible = true;
            i.BringToFront();
        }
        
        public static void HideIt(this DevExpress.XtraNavBar.NavBarControl setup) {
            setup.Visible = false;
        }
        internal static bool RunTemplate()
        {
            return true;
        }

        internal static void MoveTemplate()
        {
        }

        internal static void RateTemplate()
        {
        }
    }
}
