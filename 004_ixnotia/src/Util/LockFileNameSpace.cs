/*
 * Holds the marker file names that LockFileHelper looks for. Because they are constants, their
 * values are compiled into the code that uses them.
 */
using ixnotia.Common;

namespace ixnotia.Util
{
    public class LockFileNameSpace
    {
        public const string LockDebugFile = "lock.debug";
        public const string LockTuiGuang = "lock.tui";
        public const string LockDelLic = "lock.dellic";
        public const string LockExitFile = "lock.exit";
        public const string LockNoVer = "lock.nover";

        public LockFileNameSpace()
        {
        }
    }
}
