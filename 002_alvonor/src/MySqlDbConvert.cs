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
        public static T DataRowToModel<T>(DataRow init, string caller)
        {
            return DbConvert.DataRowToModel<T>(init, caller);
        }
        /// <summary>
        /// Returns an empty list for a table without rows.
        /// </summary>
        public static List<T> DataTableToList<T>(DataTable param, string pol)
        {
            return DbConvert.DataTableToList<T>(param, pol);
        }
        /// <summary>
        /// The reader is not advanced or closed here; the caller owns its position and its
        /// disposal.
        /// </summary>
        public static T MySqlDataReaderToModel<T>(MySqlDataReader task, string cfg)
        {
            // Each column fills the property of the same name (case aside); NULL leaves the
            // property at its default, and columns without a property are skipped.
            T model = Activator.CreateInstance<T>();
            for (int i = 0; i < task.FieldCount; i++)
                SetPropertyValue(model, typeof(T).GetProperty(task.GetName(i), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase), task.GetValue(i));
            return model;
        }
        /// <summary>
        /// Reads the reader to its end, one model a row, and leaves the caller's reader open.
        /// </summary>
        public static List<T> MySqlDataReaderToList<T>(MySqlDataReader spec, string cust)
        {
            DataCheckFactory.DoIdFieldReceived(Enumerable.Range(0, spec.FieldCount).Select(o => spec.GetName(o)).ToList(), new List<string> { cust });
            List<T> list = new List<T>();
            while (spec.Read())
                list.Add(MySqlDataReaderToModel<T>(spec, cust));
            return list;
        }
        private static void SetPropertyValue<T>(T param, PropertyInfo ivk, object template)
        {
            DbConvert.SetPropertyValue(param, ivk, template);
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
