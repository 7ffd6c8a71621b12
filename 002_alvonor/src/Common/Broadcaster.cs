namespace alvonor.Common
{
    /// <summary>
    /// Hooks that the static constructors call before first use; they do nothing.
    /// </summary>
    public static class Broadcaster
    {
        public static void PatchRules()
        {
        }

        public static void ResetRules()
        {
        }

        public static void GetRules()
        {
        }
    }
}
