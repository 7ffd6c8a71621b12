using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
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
        /// One model a row, each column set on the property of the same name (ignoring case); an
        /// empty table gives an empty list. keyName names the key field the debug checks look for.
        /// </summary>
        public static List<T> DataTableToList<T>(DataTable table, string keyName, string rule = "")
        {
            List<string> cols = table.Columns.Cast<DataColumn>().Select(o => o.ColumnName).ToList();
            DataCheckFactory.DoIdFieldReceived(cols, new List<string> { keyName });
            DataCheckFactory.DoSameFieldListCheck(typeof(T).Name, cols, typeof(T).GetProperties().Select(o => o.Name).ToList());
            DataCheckFactory.DoDirtyCheck(table);
            return table.Rows.Cast<DataRow>().Select(o => RowToModel<T>(o, cols, rule)).ToList();
        }
        /// <summary>
        /// Columns without a property and DBNull values leave the property at its default.
        /// </summary>
        public static T DataRowToModel<T>(DataRow row, string keyName, string filter = "")
        {
            List<string> cols = row.Table.Columns.Cast<DataColumn>().Select(o => o.ColumnName).ToList();
            DataCheckFactory.DoIdFieldReceived(cols, new List<string> { keyName });
            return RowToModel<T>(row, cols, filter);
        }
        private static T RowToModel<T>(DataRow row, List<string> cols, object filter)
        {
            T model = Activator.CreateInstance<T>();
            foreach (string col in cols)
            {
                SetPropertyValue(model, typeof(T).GetProperty(col, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase), row[col]);
            }
            return model;
        }
        /// <summary>
        /// Sets property of model to dbValue, converted to the property's type: a nullable takes
        /// its inner type, an enum its number, so SQLite's Int64 fills an Int32 or an enum.
        /// </summary>
        internal static void SetPropertyValue<T>(T model, PropertyInfo property, object dbValue)
        {
            if (property == null || !property.CanWrite || dbValue == null || dbValue == DBNull.Value) { return; }
            Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            object value = type.IsInstanceOfType(dbValue) ? dbValue
                : type.IsEnum ? Enum.ToObject(type, dbValue)
                : Convert.ChangeType(dbValue, type, CultureInfo.InvariantCulture);
            property.SetValue(model, value, null);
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
