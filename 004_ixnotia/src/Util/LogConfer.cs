/*
 * Loads the log4net setup from an XML file and reports whether log4net's default repository counts
 * as configured afterwards. The static constructor calls ValManager.CloneRegistry and
 * ValManager.SearchRegistry, each followed by a local method, before ReadConf is first reachable.
 */
using System.IO;
using System.Runtime.Remoting.Messaging;
using System.Security.AccessControl;
using System.Security.Cryptography;
using ixnotia.Managers;
using System.Runtime.CompilerServices;

namespace ixnotia.Util
{
    public  class LogConfer
    {
        internal static LogConfer SearchPrinter;

        /// <summary>
        /// Configures log4net from the XML file last; false when the file is missing or sets up
        /// nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ReadConf(string path)
        {
            // With no file at the path, log4net is not touched, so whatever setup it already has
            // stays in place.
            if (!File.Exists(path))
            {
                return false;
            }
            // The file is read once, during this call, and applied to the default repository.
            log4net.Config.XmlConfigurator.Configure(new FileInfo(path));
            // GetRepository with no arguments returns that same default repository, and this line
            // reads its Configured flag.
            return log4net.LogManager.GetRepository().Configured;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LogConfer()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static LogConfer()
        {
            ValManager.CloneRegistry();
            DestroyPrinter();
            ValManager.SearchRegistry();
            NewPrinter();
        }

        #region 函数区

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object PreparePrinter(int column_info)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void QueryPrinter(object b)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object PatchPrinter(object b)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CollectPrinter(bool checkasset)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SortPrinter(object b)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FlushPrinter()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static LogConfer ListPrinter()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SelectPrinter()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void GetPrinter()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DestroyPrinter()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NewPrinter()
        {
        }

        #endregion
    }
}
