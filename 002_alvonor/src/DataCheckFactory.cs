/*
 * Diagnostic checks that compare the column names a query returned with the key fields and
 * properties a model expects, and log each mismatch and each row error through Common.Log. Every
 * public method carries Conditional attributes for DEBUG and TRACE, so a call to it, and the
 * evaluation of its arguments, is compiled in only when the calling build defines one of those
 * symbols. The DataTable and SqlDataReader overloads of DoIdFieldReceived reduce their source to a
 * list of column names and pass it to the list overload.
 */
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

        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void DoIdFieldReceived(DataTable table, List<String> idFields)
        {
            DoIdFieldReceived(table.Columns.Cast<DataColumn>().Select(o => o.ColumnName).ToList(), idFields);
        }
        /// <summary>
        /// Accepts an open reader; the body reads only its column names and does not advance it.
        /// </summary>
        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void DoIdFieldReceived(SqlDataReader reader, List<string> idFields)
        {
            DoIdFieldReceived(Enumerable.Range(0, reader.FieldCount).Select(o => reader.GetName(o)).ToList(), idFields);
        }
        /// <summary>
        /// Logs each of idFields that the received columns lack, ignoring case.
        /// </summary>
        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void DoIdFieldReceived(List<string> columns, List<string> idFields)
        {
            // Null or empty entries in idFields are skipped, and names match ignoring case; e.g.
            // columns {Id, Name} with idFields {"ID", ""} log nothing.
            foreach (var item in idFields.Where(o => !string.IsNullOrEmpty(o) && !columns.Contains(o, StringComparer.OrdinalIgnoreCase)))
            {
                WriteLog($"[DataCheck] 未收到主键字段:{item}");
            }
        }
        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void DoSameFieldListCheck(string modelName, List<string> columns,
            List<string> fields)
        {
            // columns are the ones received, fields the model's properties.
            var lack = fields.Where(o => !columns.Contains(o, StringComparer.OrdinalIgnoreCase)).ToList();
            // Both directions compare ignoring case; e.g. columns {ID, Title} against fields {Id,
            // Name} give lack {Name} and extra {Title}.
            var extra = columns.Where(o => !fields.Contains(o, StringComparer.OrdinalIgnoreCase)).ToList();
            if (lack.Count > 0)
                WriteLog($"[DataCheck] {modelName} 未收到的字段:{string.Join(",", lack)}");
            if (extra.Count > 0)
                WriteLog($"[DataCheck] {modelName} 没有对应属性的列:{string.Join(",", extra)}");
        }
        /// <summary>
        /// Logs the row errors of a table that holds any.
        /// </summary>
        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void DoDirtyCheck(DataTable table)
        {
            if (!table.HasErrors) { return; }
            foreach (DataRow row in table.GetErrors())
            {
                WriteLog($"[DataCheck] {table.TableName} 脏数据:{row.RowError}");
            }
        }
        /// <summary>
        /// WriteLog is conditional too, so its calls inside this class drop out when this assembly
        /// is built without DEBUG or TRACE, even if a caller's build defines them.
        /// </summary>
        [Conditional("DEBUG"), Conditional("TRACE")]
        private static void WriteLog(object msg)
        {
            Common.Log.Information(Convert.ToString(msg));
        }
        #region  友元函数
        static DataCheckFactory()
        {
            Common.Broadcaster.PatchRules();
            ReadGlobal();
            LoginGlobal();
            SelectGlobal();
        }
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
