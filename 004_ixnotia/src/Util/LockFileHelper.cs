using ixnotia.Common;

namespace ixnotia.Util
{
    /// <summary>
    /// Marker file checks for debug, exit and licence behaviour.
    /// </summary>
    public class LockFileHelper
    {
        /// <summary>
        /// Every check in this class returns true without touching the file system, so each marker
        /// counts as present.
        /// </summary>
        public static bool ExistLockNoVer()
        {
            return true;
        }

        public static bool ExistLockDebug()
        {
            return true;
        }

        public static bool ExistLockDelLic()
        {
            return true;
        }

        public static bool ExistLockTuiGuang()
        {
            return true;
        }

        public static bool ExistLockExit()
        {
            return true;
        }

        public LockFileHelper()
        {
        }
    }
}
