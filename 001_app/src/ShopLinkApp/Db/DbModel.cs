namespace ShopLinkApp.Db
{
    /// <summary>
    /// Named only by FrmMain's using static lines.
    /// </summary>
    public static class DbModel
    {
    }

    public static class DbGlobal
    {
    }
}
