/*
 * Reads environment settings from the MAIN section of the INI file through IniHelper and tests
 * them against fixed strings. Each check reads the key again on every call, so later changes to
 * the file show up on the next call. Before any static member runs for the first time, the static
 * constructor makes four calls in a set order. The internal NoInlining methods read no state and
 * return fixed values whatever their arguments.
 */
using System;
using System.Runtime.CompilerServices;
using ixnotia.Common;
using ixnotia.Managers;

namespace ixnotia.Util
{
    public class EnvHelp
    {
        private static EnvHelp RateDatabase;

        /// <summary>
        /// Runs once, before the first use of any static member. If one of its calls throws, the
        /// type can't be used from then on and every later access fails with
        /// TypeInitializationException.
        /// </summary>
        static EnvHelp()
        {
            ValManager.CloneRegistry();
            ValManager.CalcRegistry();
            // CalcDatabase has an empty body, so this step only keeps its place between the
            // registry calls.
            CalcDatabase();
            BridgeRegistry.ListRecord();
        }

        /// <summary>
        /// get environment variable
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static string GetEnvironment(string key)
        {
            // Reads key from section MAIN; a missing key gives the empty default, which
            // matches none of the checks below.
            return IniHelper.ReadString("MAIN", key, "");
        }

        /// <summary>
        /// debug environment check
        /// </summary>
        /// <returns></returns>
        public static bool IsDebugEnv()
        {
            // The comparison is ordinal and case-sensitive, so a value of "Debug" gives false.
            return GetEnvironment("env").Equals("debug");
        }

        /// <summary>
        /// release environment check
        /// </summary>
        /// <returns></returns>
        public static bool IsReleaseEnv()
        {
            // If env is neither "debug" nor "release", both this check and IsDebugEnv return
            // false.
            return GetEnvironment("env").Equals("release");
        }

        /// <summary>
        /// wlt circ check
        /// </summary>
        /// <returns></returns>
        public static bool IsWltCompute()
        {
            // Like the env checks, only the exact lower-case "wlt" matches.
            return GetEnvironment("circ").Equals("wlt");
        }

        /// <summary>
        /// NoInlining keeps each of these as a separate call rather than merging its body into the
        /// caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ComputeDatabase()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static EnvHelp InsertDatabase()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DisableDatabase()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckDatabase(bool isv)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolveDatabase(int column_info)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ManageDatabase(object b)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CancelDatabase(bool checkasset)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CalcDatabase()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RegisterDatabase()
        {
        }
    }
}
