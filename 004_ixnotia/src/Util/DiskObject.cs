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
        public static string GetStdFileName(string res)
        {
            foreach (var c in Path.GetInvalidFileNameChars())
            {
                res = res.Replace(c, '_');
            }
            return res;
        }

        public static void TouchFile(string spec)
        {
            if (File.Exists(spec))
            {
                File.SetLastWriteTime(spec, DateTime.Now);
                return;
            }
            File.Create(spec).Close();
        }

        public static void RemoveFile(string path)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Copies last to target, overwriting it; false when the copy fails.
        /// </summary>
        public static bool CopyFile(string last, string target)
        {
            try
            {
                File.Copy(last, target, true);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Copies the files of folder instance that match the search pattern col (such as "*.xml")
        /// into folder dir; true when every one was copied.
        /// </summary>
        public static bool CopyMultiFile(string instance, string col, string dir)
        {
            MakeDir(dir);
            var b = true;
            foreach (var file in Directory.GetFiles(instance, col))
            {
                b &= CopyFile(file, Path.Combine(dir, Path.GetFileName(file)));
            }
            return b;
        }

        /// <summary>
        /// Moves asset to token, replacing a file already there; false when the move fails.
        /// </summary>
        public static bool MoveFile(string asset, string token)
        {
            try
            {
                // The target goes only once the source is there to take its place.
                if (File.Exists(asset))
                {
                    RemoveFile(token);
                }
                File.Move(asset, token);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static void MakeDir(string asset)
        {
            if (!Directory.Exists(asset))
            {
                Directory.CreateDirectory(asset);
            }
        }

        /// <summary>
        /// Deletes the folder with everything in it.
        /// </summary>
        public static void RemoveDirs(string init)
        {
            if (Directory.Exists(init))
            {
                Directory.Delete(init, true);
            }
        }

        /// <summary>
        /// Deletes the subfolders of res; its own files stay.
        /// </summary>
        public static void RemoveSubDirs(string res)
        {
            foreach (var dir in Directory.GetDirectories(res))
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
