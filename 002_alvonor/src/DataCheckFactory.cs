using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;


namespace alvonor
{
    public class DataCheckFactory
    {
        internal static DataCheckFactory CloneGlobal;

        /// <summary>
        /// Calls to these checks are removed at compile time unless DEBUG or TRACE is defined, so
        /// argument expressions at call sites are not evaluated in other builds.
        /// </summary>
        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void DoIdFieldReceived(DataTable def, List<String> cust)
        {
            DoIdFieldReceived(def.Columns.Cast<DataColumn>().Select(o => o.ColumnName).ToList(), cust);
        }
        /// <summary>
        /// Accepts an open reader; the body reads only its column names and does not advance it.
        /// </summary>
        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void DoIdFieldReceived(SqlDataReader init, List<string> caller)
        {
            DoIdFieldReceived(Enumerable.Range(0, init.FieldCount).Select(o => init.GetName(o)).ToList(), caller);
        }
        /// <summary>
        /// Logs each id field of selection that the received columns param lack, ignoring case.
        /// </summary>
        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void DoIdFieldReceived(List<string> param, List<string> selection)
        {
            foreach (var item in selection.Where(o => !string.IsNullOrEmpty(o) && !param.Contains(o, StringComparer.OrdinalIgnoreCase)))
            {
                WriteLog($"[DataCheck] 未收到主键字段:{item}");
            }
        }
        /// <summary>
        /// Conditional methods must return void, so any check result cannot be returned to the
        /// caller.
        /// </summary>
        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void DoSameFieldListCheck(string last, List<string> second,
            List<string> pool)
        {
            // second holds the received columns and pool the model's fields; last names the model.
            var lack = pool.Where(o => !second.Contains(o, StringComparer.OrdinalIgnoreCase)).ToList();
            var extra = second.Where(o => !pool.Contains(o, StringComparer.OrdinalIgnoreCase)).ToList();
            if (lack.Count > 0)
                WriteLog($"[DataCheck] {last} 未收到的字段:{string.Join(",", lack)}");
            if (extra.Count > 0)
                WriteLog($"[DataCheck] {last} 没有对应属性的列:{string.Join(",", extra)}");
        }
        /// <summary>
        /// Logs the row errors of a table that holds any.
        /// </summary>
        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void DoDirtyCheck(DataTable def)
        {
            if (!def.HasErrors) { return; }
            foreach (DataRow row in def.GetErrors())
            {
                WriteLog($"[DataCheck] {def.TableName} 脏数据:{row.RowError}");
            }
        }
        [Conditional("DEBUG"), Conditional("TRACE")]
        private static void WriteLog(object init)
        {
            Common.Log.Information(Convert.ToString(init));
        }
        #region  友元函数
        /// <summary>
        /// The static constructor runs once, before first use of the class, with
        /// Broadcaster.PatchRules first and then ReadGlobal, LoginGlobal and SelectGlobal in that
        /// order.
        /// </summary>
        static DataCheckFactory()
        {
            Common.Broadcaster.PatchRules();
            ReadGlobal();
            LoginGlobal();
            SelectGlobal();
        }
        /// <summary>
        /// Always returns null, whatever key_High is.
        /// </summary>
        internal static object RestartGlobal(int key_High)
        {
            return null;
        }
        internal static bool RateGlobal() { return true; }
        internal static DataCheckFactory PrepareGlobal() { return null; }
        internal static void LoginGlobal() { }
        internal static void VisitGlobal() { }
        internal static void ReadGlobal() { }
        internal static void SelectGlobal() { }
        #endregion
    }

}
