namespace ShopLinkApp.Items
{
    /// <summary>
    /// Obfuscator machinery: the static constructors of the forms call these. They do nothing, so
    /// repeated calls are harmless.
    /// </summary>
    internal class ObserverRefItem
    {
        internal static void RestartModel()
        {
        }

        internal static void RateContainer()
        {
        }
    }
}
