using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;

using MySql.Data.MySqlClient;

namespace alvonor
{
    public class MySqlDbConvert
    {
        internal static MySqlDbConvert InvokeGlobal;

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
        /// The reader is not advanced or closed here; the caller owns its position and its
        /// disposal.
        /// </summary>
        public static T MySqlDataReaderToModel<T>(MySqlDataReader reader, string keyName)
        {
            // Each column fills the property of the same name (case aside); NULL leaves the
            // property at its default, and columns without a property are skipped.
            T model = Activator.CreateInstance<T>();
            for (int i = 0; i < reader.FieldCount; i++)
                SetPropertyValue(model, typeof(T).GetProperty(reader.GetName(i), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase), reader.GetValue(i));
            return model;
        }
        /// <summary>
        /// Reads the reader to its end, one model a row, and leaves the caller's reader open.
        /// </summary>
        public static List<T> MySqlDataReaderToList<T>(MySqlDataReader reader, string keyName)
        {
            DataCheckFactory.DoIdFieldReceived(Enumerable.Range(0, reader.FieldCount).Select(o => reader.GetName(o)).ToList(), new List<string> { keyName });
            List<T> list = new List<T>();
            while (reader.Read())
                list.Add(MySqlDataReaderToModel<T>(reader, keyName));
            return list;
        }
        private static void SetPropertyValue<T>(T model, PropertyInfo property, object value)
        {
            DbConvert.SetPropertyValue(model, property, value);
        }
        #region  友元函数
        internal static void UpdateGlobal() { }
        internal static void StartGlobal() { }
        internal static bool NewGlobal() { return true; }
        internal static MySqlDbConvert VerifyGlobal() { return null; }
        internal static void AwakeGlobal() { }
        internal static void SearchGlobal() { }
        #endregion
    }
}
