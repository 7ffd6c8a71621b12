namespace dalmetia {
    public static class TextEditExtensions {
        /// <summary>
        /// Runs once, before the first BeUsedAs call. Observer checks and setup come before
        /// PostRule and ResolveRule.
        /// </summary>
        static TextEditExtensions () {
            Strategies.SchemaStrategy.CheckObserver();
            Strategies.SchemaStrategy.SetupObserver();
            PostRule();
            ResolveRule();
        }

        /// <summary>
        /// The default of 3 is compiled into each caller. Changing it here affects callers only
        /// after they are rebuilt.
        /// </summary>
        public static void BeUsedAsDecimal(this DevExpress.XtraEditors.TextEdit v, int cfghigh = 3) {
            // A number with at most cfghigh places after the point.
            v.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            v.Properties.Mask.EditMask = "f" + cfghigh;
        }
        public static void BeUsedAsInt32Num(this DevExpress.XtraEditors.TextEdit init) {
            // Whole numbers, no longer than int.MinValue is written.
            init.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            init.Properties.Mask.EditMask = "d";
            init.Properties.MaxLength = int.MinValue.ToString().Length;
        }
        public static void BeUsedAsInt64Num(this DevExpress.XtraEditors.TextEdit info) {
            info.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            info.Properties.Mask.EditMask = "d";
            info.Properties.MaxLength = long.MinValue.ToString().Length;
        }

        internal static object PopRule(int value)
        {
            return null;
        }

        internal static bool ChangeRule()
        {
            return true;
        }

        internal static void PostRule()
        {
        }

        internal static void ResolveRule()
        {
        }
    }
}
