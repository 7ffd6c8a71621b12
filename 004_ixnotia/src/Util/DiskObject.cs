using ixnotia.Core;
using System;
using System.IO;
using System.Management;

namespace ixnotia.Util
{
    public class DiskObject
    {
        private static DiskObject CalculateOrder;

        /// <summary>
        /// Replaces every character a file name cannot hold with '_'.
        /// </summary>
        public static string GetStdFileName(string fileName)
        {
            foreach (var c in Path.GetInvalidFileNameChars())
            {
                fileName = fileName.Replace(c, '_');
            }
            return fileName;
        }

        public static void TouchFile(string path)
        {
            if (File.Exists(path))
            {
                File.SetLastWriteTime(path, DateTime.Now);
                return;
            }
            File.Create(path).Close();
        }

        public static void RemoveFile(string path)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Copies source to target, overwriting it; false when the copy fails.
        /// </summary>
        public static bool CopyFile(string source, string target)
        {
            try
            {
                File.Copy(source, target, true);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Copies the files of folder srcDir that match the search pattern (such as "*.xml")
        /// into folder dir; true when every one was copied.
        /// </summary>
        public static bool CopyMultiFile(string srcDir, string pattern, string dir)
        {
            MakeDir(dir);
            var allCopied = true;
            foreach (var file in Directory.GetFiles(srcDir, pattern))
            {
                allCopied &= CopyFile(file, Path.Combine(dir, Path.GetFileName(file)));
            }
            return allCopied;
        }

        /// <summary>
        /// Moves source to target, replacing a file already there; false when the move fails.
        /// </summary>
        public static bool MoveFile(string source, string target)
        {
            try
            {
                // The target goes only once the source is there to take its place.
                if (File.Exists(source))
                {
                    RemoveFile(target);
                }
                File.Move(source, target);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static void MakeDir(string dir)
        {
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
        }

        /// <summary>
        /// Deletes the folder with everything in it.
        /// </summary>
        public static void RemoveDirs(string dir)
        {
            if (Directory.Exists(dir))
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Deletes the subfolders of parent; its own files stay.
        /// </summary>
        public static void RemoveSubDirs(string parent)
        {
            foreach (var dir in Directory.GetDirectories(parent))
            {
                RemoveDirs(dir);
            }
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
