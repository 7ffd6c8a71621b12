using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using ixnotia.Common;
using ixnotia.Managers;
using System.Threading.Tasks;

namespace ixnotia.Util
{
    /// <summary>
    /// filesystem helper
    /// </summary>
    public class FileSystemEx
    {
        #region File

        /// <summary>
        /// read file async
        /// </summary>
        /// <param name="fname"></param>
        /// <returns></returns>
        public static async Task<string> ReadFileAsync(string fname)
        {
            // Stays empty only when the file has zero bytes; a missing file throws from the
            // FileStream constructor instead.
            var content = "";

            // FileShare.ReadWrite lets the file be opened while another process still has it open
            // for writing, such as a log that is being appended to.
            using (var sr = new FileStream(fname, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                var bytes = new byte[sr.Length];
                // A single ReadAsync may return fewer bytes than requested, so reads go on until
                // the buffer is full or the file ends; only the bytes read are decoded. Files over
                // int.MaxValue bytes fail at the allocation.
                var read = 0;
                int n;
                while (read < bytes.Length && (n = await sr.ReadAsync(bytes, read, bytes.Length - read)) > 0)
                {
                    read += n;
                }
                // A UTF-8 byte order mark at the start is decoded as U+FEFF and kept in the
                // string.
                content = Encoding.UTF8.GetString(bytes, 0, read);
            }
            return content;
        }

        /// <summary>
        /// write file async
        /// </summary>
        /// <param name="fname"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public static async Task<bool> WriteFileAsync(string fname, string content)
        {
            // Always true; failures surface as exceptions rather than as a false result.
            var b = true;

            // FileMode.Create truncates an existing file, so content not written here is lost.
            using (var sr = new FileStream(fname, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
            {
                // GetBytes writes no byte order mark.
                var bytes = Encoding.UTF8.GetBytes(content);
                await sr.WriteAsync(bytes, 0, bytes.Length);
            }
            return b;
        }

        /// <summary>
        /// check file privatised
        /// </summary>
        /// <param name="fname"></param>
        /// <returns></returns>
        public static bool FileExist(string fname)
        {
            return File.Exists(fname);
        }

        /// <summary>
        /// check file if not privatised
        /// </summary>
        /// <param name="fname"></param>
        /// <returns></returns>
        public static bool FileNotExist(string fname)
        {
            return !File.Exists(fname);
        }

        /// <summary>
        /// check directory if privatised
        /// </summary>
        /// <param name="dirname"></param>
        /// <returns></returns>
        public static bool DirExist(string dirname)
        {
            return Directory.Exists(dirname);
        }

        /// <summary>
        /// check directory if not privatised
        /// </summary>
        /// <param name="dirname"></param>
        /// <returns></returns>
        public static bool DirNotExist(string dirname)
        {
            return !Directory.Exists(dirname);
        }

        /// <summary>
        /// formatted the path string
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetFormattedPath(string path)
        {
            // Strips only one trailing separator, so "a\\\\" becomes "a\\". An empty string is
            // returned unchanged.
            if (path.EndsWith("\\") || path.EndsWith("/"))
            {
                path = path.Substring(0, path.Length - 1);
            }
            return path;
        }

        /// <summary>
        /// hide file 
        /// </summary>
        /// <param name="fileName"></param>
        public static void HideFile(string fileName)
        {
            File.SetAttributes(fileName, FileAttributes.Hidden);
        }

        /// <summary>
        /// get only base path
        /// </summary>
        /// <param name="fname"></param>
        /// <returns></returns>
        public static string GetOnlyBase(string fname)
        {
            // The argument is ignored; the result is always the application base directory, which
            // normally ends with a separator.
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// get only path without file name
        /// </summary>
        /// <param name="fname"></param>
        /// <returns></returns>
        public static string GetOnlyPath(string fname)
        {
            var basedir = AppDomain.CurrentDomain.BaseDirectory;
            // The leading backslash is trimmed because the base directory already ends with one; a
            // leading '/' is not trimmed. An absolute fname is still appended to the base, not
            // used on its own.
            var fullpath = $"{basedir}{fname.TrimStart('\\')}";

            return Path.GetDirectoryName(fullpath);
        }

        /// <summary>
        /// get only file name without path
        /// </summary>
        /// <param name="fname"></param>
        /// <returns></returns>
        public static string GetOnlyFileName(string fname)
        {
            return Path.GetFileName(fname);
        }

        /// <summary>
        /// get only ext., like ".xml"
        /// </summary>
        /// <param name="fname"></param>
        /// <returns></returns>
        public static string GetOnlyExt(string fname)
        {
            var basedir = AppDomain.CurrentDomain.BaseDirectory;
            // Only the extension of the combined path matters, so prefixing the base changes
            // nothing unless fname contains invalid path characters.
            var fullpath = $"{basedir}{fname.TrimStart('\\')}";

            return Path.GetExtension(fullpath);
        }

        /// <summary>
        /// get stdio name, like 'control\\11-color-result.jpg' to '11-color-result.jpg'
        /// </summary>
        /// <param name="fname"></param>
        /// <returns></returns>
        public static string GetStdIOName(string fname)
        {
            // Splits on backslash only; "a/b.jpg" is returned whole.
            if (fname.Contains("\\"))
            {
                var items = fname.Split('\\');
                var total = items.Length;
                // A trailing backslash yields an empty string, for example "dir\\" gives "".
                return items[total - 1];
            }
            return fname;
        }

        /// <summary>
        /// order file name will to directory as preffix
        /// </summary>
        /// <param name="dirname"></param>
        /// <param name="fname"></param>
        /// <returns></returns>
        public static string GetOrderedFileName(string dirname, string fname)
        {
            // Takes the last path segment minus any extension, so "C:\\data\\run.1" with "x.jpg"
            // gives "run_x.jpg".
            var dname = Path.GetFileNameWithoutExtension(dirname);
            return $"{dname}_{fname}";
        }

        /// <summary>
        /// write file
        /// </summary>
        /// <param name="fname"></param>
        /// <param name="content"></param>
        public static void WriteFile(string fname, string content)
        {
            var basedir = AppDomain.CurrentDomain.BaseDirectory;
            // Unlike WriteFileAsync, the name is always taken relative to the application base
            // directory.
            var fullpath = $"{basedir}{fname.TrimStart('\\')}";

            using (var sr = new FileStream(fullpath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
            {
                var bytes = Encoding.UTF8.GetBytes(content);
                sr.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>
        /// append string to file
        /// </summary>
        /// <param name="fname"></param>
        /// <param name="content"></param>
        public static void AppendToFile(string fname, string content, bool isserv = false)
        {
            var basedir = AppDomain.CurrentDomain.BaseDirectory;
            // Without isserv the name is used as given, relative to the current working directory
            // when not absolute.
            var fullpath = fname;

            if (isserv)
            {
                fullpath = $"{basedir}{fname.TrimStart('\\')}";
            }
            // FileMode.Append creates the file when missing; no newline is added between appended
            // strings.
            using (var sr = new FileStream(fullpath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
            {
                var bytes = Encoding.UTF8.GetBytes(content);
                sr.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>
        /// read file
        /// </summary>
        /// <param name="fname"></param>
        /// <returns></returns>
        public static string ReadFile(string fname)
        {
            var content = "";
            // StreamReader detects a byte order mark and defaults to UTF-8, so unlike
            // ReadFileAsync a BOM is not kept.
            using (var sr = new StreamReader(fname))
            {
                content = sr.ReadToEnd();
            }
            return content;
        }

        /// <summary>
        /// get file list by given dirname
        /// </summary>
        /// <param name="dirname"></param>
        /// <param name="fext"></param>
        /// <returns></returns>
        public static List<string> GetFileList(string dirname, string fext, FileSortBy filter = FileSortBy.SortByName)
        {
            var di = new DirectoryInfo(dirname);
            // fext is a search pattern such as "*.xml", not a regex; only the top directory is
            // searched.
            var files = di.GetFiles(fext);

            IEnumerable<FileInfo> sorted = files;
            // Any other enum value leaves the order returned by the file system.
            switch (filter)
            {
                case FileSortBy.SortByName:
                    {
                        // OrderBy uses culture-sensitive, case-sensitive string comparison, not
                        // natural numeric order, so "10.jpg" sorts before "2.jpg".
                        sorted = files.OrderBy(f => f.Name);
                        break;
                    }
                case FileSortBy.SortByExtName:
                    {
                        sorted = files.OrderBy(f => f.Extension);
                        break;
                    }
                case FileSortBy.SortByFullName:
                    {
                        sorted = files.OrderBy(f => f.FullName);
                        break;
                    }
            }

            var result = new List<string>();
            foreach (var file in sorted)
            {
                result.Add(file.FullName);
            }
            return result;
        }

        /// <summary>
        /// get regex filter list
        /// </summary>
        /// <param name="dirname"></param>
        /// <param name="rxstr"></param>
        /// <returns></returns>
        public static List<string> GetFileListByRegex(string dirname, string rxstr = "(.*)")
        {
            var result = new List<string>();

            // Lists every file sorted by name, so results follow file-name order.
            var list = GetFileList(dirname, "*.*");
            foreach (var item in list)
            {
                var fname = Path.GetFileName(item);
                // The regex is applied to the file name only and is unanchored, so it matches
                // anywhere in the name.
                var m = Regex.Match(fname, rxstr);
                if (m.Success)
                {
                    var thres = m.Groups.Count;
                    // Group 0 (the whole match) is skipped; only capture groups are returned. A
                    // pattern without groups yields an empty list; the default captures each
                    // whole file name.
                    for (var i = 0; i < thres - 1; i++)
                    {
                        // A group that did not take part adds an empty string; one file can add
                        // several entries.
                        var value = m.Groups[i + 1].Value;
                        result.Add(value);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// get filetree list
        /// </summary>
        /// <param name="dirname"></param>
        /// <param name="fext"></param>
        /// <returns></returns>
        public static List<string> GetFileTreeList(string dirname, string fext = "(.*)")
        {
            var result = new List<string>();

            // Returns captured group values, not file paths, and does not descend into
            // subdirectories despite the name.
            var list = GetFileListByRegex(dirname, fext);
            foreach (var item in list)
            {
                result.Add(item);
            }
            return result;
        }

        /// <summary>
        /// get filetree list that not mached
        /// </summary>
        /// <param name="dirname"></param>
        /// <param name="pred"></param>
        /// <returns></returns>
        public static List<string> GetFileTreeListNotMatched(string dirname, string pred)
        {
            var result = new List<string>();

            var list = GetFileList(dirname, "*.*");
            foreach (var item in list)
            {
                var fname = Path.GetFileName(item);
                // Unlike GetFileListByRegex, full paths are returned here for names the pattern
                // does not match.
                var m = Regex.Match(fname, pred);
                if (!m.Success)
                {
                    result.Add(item);
                }
            }
            return result;
        }

        #endregion

        internal static FileSystemEx AssetPrototype;

        static FileSystemEx()
        {
            ValManager.CloneRegistry();
            ValManager.CalcRegistry();
            LoginDatabase();
            BridgeRegistry.ListRecord();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RevertPrototype(bool checkasset)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool PrintPrototype()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static FileSystemEx ConcatPrototype()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IncludeDatabase(bool isv)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TestDatabase(int column_info)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnableDatabase(object b)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object PushDatabase(object b)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ValidateDatabase(object b)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoginDatabase()
        {
        }
    }
}
