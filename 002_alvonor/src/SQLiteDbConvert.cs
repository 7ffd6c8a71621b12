/*
 * Turns SQLite query results into model objects. DataRow and DataTable input is passed on to
 * DbConvert, while SQLiteDataReader input is read column by column here. Every value goes through
 * DbConvert.SetPropertyValue, so all three paths follow the same type conversion rules.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Data.SQLite;
using System.Data.SqlClient;

namespace alvonor
{
    public class SQLiteDbConvert
    {
        #region  友元函数
        private static SQLiteDbConvert RegisterGlobal;
        /// <summary>
        /// 将DataRow转换成实体
        /// </summary>
        public static T DataRowToModel<T>(DataRow row, string keyName)
        {
            return DbConvert.DataRowToModel<T>(row, keyName);
        }
        /// <summary>
        /// Returns an empty list for a table without rows.
        /// </summary>
        public static List<T> DataTableToList<T>(DataTable table, string keyName)
        {
            return DbConvert.DataTableToList<T>(table, keyName);
        }
        /// <summary>
        /// Works on the reader's current row only, so Read must already have returned true. A
        /// column without a matching public writable property (case ignored), or a NULL value,
        /// leaves that property at its default.
        /// </summary>
        public static T SQLiteDataReaderToModel<T>(SQLiteDataReader reader, string keyName)
        {
            T model = System.Activator.CreateInstance<T>();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                SetPropertyValue(model, typeof(T).GetProperty(reader.GetName(i), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase), reader.GetValue(i));
            }
            return model;
        }
        /// <summary>
        /// Reads the reader to its end; closing and disposing it stays the caller's job.
        /// </summary>
        public static List<T> SQLiteDataReaderToList<T>(SQLiteDataReader reader, string keyName)
        {
            // The key-column check runs once, on the reader's column names, before any row is
            // read; when neither DEBUG nor TRACE is defined for this build, the call compiles to
            // nothing.
            DataCheckFactory.DoIdFieldReceived(Enumerable.Range(0, reader.FieldCount).Select(o => reader.GetName(o)).ToList(), new List<string> { keyName });
            List<T> list = new List<T>();
            while (reader.Read())
            {
                list.Add(SQLiteDataReaderToModel<T>(reader, keyName));
            }
            return list;
        }
        private static void SetPropertyValue<T>(T model, PropertyInfo property, object value)
        {
            DbConvert.SetPropertyValue(model, property, value);
        }

        static SQLiteDbConvert()
        {
            Common.Broadcaster.PatchRules();
            CompareGlobal();
            SetGlobal();
            InterruptGlobal();
        }
        internal static void SetGlobal() { }
        internal static bool EnableGlobal() { return true; }
        internal static SQLiteDbConvert WriteGlobal() { return null; }
        internal static void CompareGlobal() { }
        internal static void InterruptGlobal() { }
        #endregion
    }
}
