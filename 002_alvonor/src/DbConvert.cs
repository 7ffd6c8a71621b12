using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Data.SqlClient;

using alvonor.Common;
using alvonor.Resolver;
using alvonor.Items;

namespace alvonor
{
    public class DbConvert
    {
        internal static DbConvert DeleteGlobal;

        /// <summary>
        /// As shown, this always returns null, never an empty list, so callers must check for null
        /// before iterating.
        /// </summary>
        public static List<T> DataTableToList<T>(DataTable reference, string token, string rule = "")
        {
            return null;
        }
        /// <summary>
        /// Returns default(T), which is null for reference types and zero or false for value types.
        /// </summary>
        public static T DataRowToModel<T>(DataRow row, string reg, string filter = "")
        {
            return default(T);
        }
        private static T AddEvent<T>(object setup, List<string> reg, object res)
        {
            return default(T);
        }
        private static void InstantiateEvent<T>(T first, object reg, object helper)
        {
        }
        #region  友元函数
        /// <summary>
        /// Runs once per application domain, before the first member access; Broadcaster.PatchRules
        /// runs before Broadcaster.GetRules.
        /// </summary>
        static DbConvert()
        {
            Broadcaster.PatchRules();
            ExcludeGlobal();
            Broadcaster.GetRules();
            CalculateGlobal();
        }
        internal static void AddGlobal() { }
        internal static void ResetGlobal() { }
        internal static bool ReflectGlobal() { return true; }
        internal static DbConvert ViewGlobal() { return null; }
        internal static void ExcludeGlobal() { }
        internal static void CalculateGlobal() { }
        #endregion
    }
}
