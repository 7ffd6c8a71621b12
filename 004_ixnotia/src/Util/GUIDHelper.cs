using ixnotia.Common;

namespace ixnotia.Util
{
    public class GUIDHelper
    {
        /// <summary>
        /// A new identifier string on each call.
        /// </summary>
        public static string GetGUID()
        {
            return System.Guid.NewGuid().ToString();
        }

        public GUIDHelper()
        {
        }
    }
}
