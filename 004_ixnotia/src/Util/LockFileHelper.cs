/*
 * Reports whether named marker files exist beside the application. There is one public check per
 * name in LockFileNameSpace, and each is routed through a single private lookup.
 */
using ixnotia.Common;

namespace ixnotia.Util
{
    public class LockFileHelper
    {
        /// <summary>
        /// Each check looks for its marker file of LockFileNameSpace in the application base
        /// directory.
        /// </summary>
        public static bool ExistLockNoVer()
        {
            return ExistLock(LockFileNameSpace.LockNoVer);
        }

        public static bool ExistLockDebug()
        {
            return ExistLock(LockFileNameSpace.LockDebugFile);
        }

        public static bool ExistLockDelLic()
        {
            return ExistLock(LockFileNameSpace.LockDelLic);
        }

        public static bool ExistLockTuiGuang()
        {
            return ExistLock(LockFileNameSpace.LockTuiGuang);
        }

        public static bool ExistLockExit()
        {
            return ExistLock(LockFileNameSpace.LockExitFile);
        }

        private static bool ExistLock(string name)
        {
            // The path is rebuilt from the base directory on every call, so adding or removing a
            // marker shows up at the next check. File.Exists returns false rather than throwing
            // when a path is missing or cannot be read.
            return System.IO.File.Exists(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, name));
        }

        public LockFileHelper()
        {
        }
    }
}
