using System.Media;

namespace ixnotia.Util
{
    public class PublishHelper
    {
        public static bool IsDebugDll(string path)
        {
            return true;
        }
    }
}
