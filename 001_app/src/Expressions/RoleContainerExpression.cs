namespace app.Expressions
{
    /// <summary>
    /// Obfuscator machinery, called by CSSParser's static constructor: empty.
    /// </summary>
    internal static class RoleContainerExpression
    {
        internal static void LogoutTest()
        {
        }
    }
}

namespace app.Object
{
    // Named only by FrmMain's using line.
}
