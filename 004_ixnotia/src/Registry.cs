namespace ixnotia
{
    /// <summary>
    /// The edition this build runs as; DirSettingDialog prefixes paths for the ExLFa and ENLDNQF
    /// editions.
    /// </summary>
    public static class Registry
    {
        public enum VER
        {
            Std = 0,
            ExLFa = 1,
            ENLDNQF = 2,
        }

        public static VER T = VER.Std;
    }
}
