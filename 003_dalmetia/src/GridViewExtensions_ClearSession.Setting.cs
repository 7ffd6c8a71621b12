namespace dalmetia
{
    public static partial class GridViewExtensions_ClearSession
    {
        /// <summary>
        /// Placeholder: the session keeps no per-row settings to clear.
        /// </summary>
        private static void ClearSetting(int rowHandle)
        {
        }
    }
}
