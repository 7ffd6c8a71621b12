namespace alvonor
{
    /// <summary>
    /// Named by the query and base classes' using static lines; it holds nothing.
    /// </summary>
    public static class BWhith
    {
    }
}

namespace alvonor.Resolver
{
}

namespace alvonor.L3
{
    /// <summary>
    /// Keeps the namespace that FrmMain names by a using line; it holds nothing.
    /// </summary>
    internal static class L3Marker
    {
    }
}
