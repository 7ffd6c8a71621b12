namespace ixnotia.Managers
{
    /// <summary>
    /// Registry hooks that the static constructors call before first use. The string lookups stay
    /// hidden: AwakeRegistry decodes nothing and answers null.
    /// </summary>
    public static class ValManager
    {
        public static void CloneRegistry()
        {
        }

        public static void CalcRegistry()
        {
        }

        public static void SearchRegistry()
        {
        }

        public static string AwakeRegistry(int index)
        {
            return null;
        }
    }
}

namespace ixnotia.Core
{
}
