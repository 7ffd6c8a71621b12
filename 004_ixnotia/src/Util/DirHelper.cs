/*
 * Exposes the user's Documents folder and the temporary path, read again on each access.
 */
using System;
using System.IO;

namespace ixnotia.Util
{
    public class DirHelper
    {
        public DirHelper() { }

        public static string DocDir => Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

        public static string TempDir => Path.GetTempPath();
    }
}
