using ixnotia.Common;

namespace ixnotia.Util
{
    public class GUIDHelper
    {
        /// <summary>
        /// This returns null rather than a new identifier string, so two calls give equal results.
        /// </summary>
        public static string GetGUID()
        {
            return default(string);
        }

        public GUIDHelper()
        {
        }
    }
}
