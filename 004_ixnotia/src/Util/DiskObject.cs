using ixnotia.Core;
using System.Management;

namespace ixnotia.Util
{
    public class DiskObject
    {
        private static DiskObject CalculateOrder;

        /// <summary>
        /// Returns null for every path; callers must check before using it.
        /// </summary>
        public static string GetStdFileName(string res)
        {
            return null;
        }

        public static void TouchFile(string spec)
        {
        }

        public static void RemoveFile(string path)
        {
        }

        /// <summary>
        /// Reports success without copying; true does not confirm the target exists.
        /// </summary>
        public static bool CopyFile(string last, string target)
        {
            return true;
        }

        /// <summary>
        /// Always true regardless of the three arguments.
        /// </summary>
        public static bool CopyMultiFile(string instance, string col, string dir)
        {
            return true;
        }

        public static bool MoveFile(string asset, string token)
        {
            return true;
        }

        public static void MakeDir(string asset)
        {
        }

        /// <summary>
        /// Performs no deletion; the folder is left in place.
        /// </summary>
        public static void RemoveDirs(string init)
        {
        }

        public static void RemoveSubDirs(string res)
        {
        }

        internal static bool RestartOrder()
        {
            return true;
        }

        internal static DiskObject CountOrder()
        {
            return ((DiskObject)(null));
        }

        internal static void CallOrder(object value)
        {
        }

        internal static void MapOrder(object value)
        {
        }

        internal static object LogoutOrder(object value)
        {
            return null;
        }

        internal static bool FillOrder(object value, object target)
        {
            return true;
        }

        internal static bool CloneOrder(bool isv)
        {
            return true;
        }

        internal static void ExcludeOrder()
        {
        }

        internal static void RunOrder()
        {
        }

        internal static void PopOrder()
        {
        }

        internal static void StopOrder()
        {
        }
    }
}
