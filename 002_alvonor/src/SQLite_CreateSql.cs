/*
 * Builds SQL for a class T by reflection, with the class name as the table name and its properties
 * as the columns. The key column is the first property marked Attr_PrimaryKeyAttribute, and First
 * throws if T has none. Insert, update and logical delete are returned as SQLite_SqlModel objects
 * with @-named parameters. Select and delete by key are returned as plain strings, with the key
 * written in as a literal by ToKeyLiteral.
 */
using MySql.Data.MySqlClient;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using ixnotia.Base;
using System.Data;
using System.Globalization;
namespace alvonor
{
    public class SQLite_CreateSql
    {
        public static string GetSelectSql<T>(string id, string b)
        {
            var olistT = typeof(T).GetProperties();
            var priName = olistT.First(o => o.CustomAttributes.Any(p => p.AttributeType == typeof(Attr_PrimaryKeyAttribute))).Name;
            return $"SELECT * FROM { typeof(T).Name } WHERE { priName }={ ToKeyLiteral(id) } ";
        }

        public static SQLite_SqlModel GetInsertSqlModel<T>(T pModel, string pOperator,
            EReturnType pReturnType = EReturnType.ReturnNormal)
        {
            SQLiteParameter[] paras = null; string typname = string.Empty;
            var olistT = typeof(T).GetProperties(); typname = typeof(T).Name;

            // The key is not among these parameters, so it is not one of the inserted columns.
            paras = GetFieldParameters(olistT, pModel);

            // A column name is the parameter name without its leading '@', in brackets: property
            // Title gives column [Title] and value @Title.
            string cols = string.Join(",", paras.Select(o => "[" + o.ParameterName.Substring(1) + "]").ToList());
            string ss = string.Join(",", paras.Select(o => o.ParameterName).ToList());

            SQLite_SqlModel ssm = new SQLite_SqlModel();

            ssm.Setting($"INSERT INTO [{typname}] ({cols}) VALUES({ss}) ",
                System.Data.CommandType.Text, paras);
            return ssm;
        }

        public static SQLite_SqlModel GetUpdateSqlModel<T>(T pModel, string pOperator, string pool)
        {
            var olistT = typeof(T).GetProperties();
            var priName = olistT.First(o => o.CustomAttributes.Any(p => p.AttributeType == typeof(Attr_PrimaryKeyAttribute))).Name;

            var paras = GetFieldParameters(olistT, pModel);

            // Each mapped non-key column is paired with its own parameter, e.g. [Title]=@Title.
            var ss = string.Join(",", paras.Select(o => "[" + o.ParameterName.Substring(1) + "]=" + o.ParameterName).ToList());
            // The key is appended last as its own parameter, so the WHERE clause can match it. Its
            // value is read from all properties, so it is found even when the key carries
            // Cfg_NotMapAttribute.
            paras = paras.Concat(new[] { new SQLiteParameter("@" + priName, olistT.First(o => o.Name == priName).GetValue(pModel)) }).ToArray();
            string ss1 = paras.FirstOrDefault(o => o.ParameterName == $"@{priName}").ParameterName;

            var typname = typeof(T).Name;

            SQLite_SqlModel ssm = new SQLite_SqlModel();

            ssm.Setting($" UPDATE [{typname}] SET {ss} WHERE [{priName}]={ss1}", System.Data.CommandType.Text, paras);

            return ssm;
        }

        public static string GetDeleteSql<T>(string id)
        {
            var olistT = typeof(T).GetProperties();
            var priName = olistT.First(o => o.CustomAttributes.Any(p => p.AttributeType == typeof(Attr_PrimaryKeyAttribute))).Name;

            return $"DELETE FROM [{typeof(T).Name}]  WHERE {priName}={ToKeyLiteral(id)} ";
        }

        public static SQLite_SqlModel GetLogicDeleteSqlModel<T>(int id, int min_ord = 1)
        {
            var olistT = typeof(T).GetProperties();
            var priName = olistT.First(o => o.CustomAttributes.Any(p => p.AttributeType == typeof(Attr_PrimaryKeyAttribute))).Name;
            // Marks the row by setting IsDeleted to 1 rather than removing it, so the table needs
            // an IsDeleted column.
            string sql1 = $"  UPDATE [{typeof(T).Name}] SET [IsDeleted]=1 WHERE [{priName}]= @{priName}";
            SQLiteParameter[] paras = new SQLiteParameter[] { new SQLiteParameter("@" + priName, id) };
            SQLite_SqlModel ssm = new SQLite_SqlModel();
            ssm.Setting(sql1, System.Data.CommandType.Text, paras);
            return ssm;
        }

        public static string GetRowsSelectSql<T>(string id, string map)
        {
            var olistT = typeof(T).GetProperties();
            var priName = olistT.First(o => o.CustomAttributes.Any(p => p.AttributeType == typeof(Attr_PrimaryKeyAttribute))).Name;
            // Rows are ordered by the first property marked Attr_OrderAttribute; without one,
            // First throws.
            var orderIdxName = olistT.First(o => o.CustomAttributes.Any(p => p.AttributeType == typeof(Attr_OrderAttribute))).Name;

            return $"SELECT * FROM [{typeof(T).Name}] WHERE {priName}={ToKeyLiteral(id)} ORDER BY [{orderIdxName}]";
        }

        /// <summary>
        /// Null passes through and prints as nothing in the SQL. An integer comes back normalized,
        /// e.g. "+007" becomes "7". A value already in single quotes is kept if its inner quotes
        /// are all doubled: "'a''b'" is kept. Anything else is quoted with each ' doubled: "x'y"
        /// becomes "'x''y'".
        /// </summary>
        private static string ToKeyLiteral(string value)
        {
            if (value == null) { return value; }
            long number;
            if (long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            {
                return number.ToString(CultureInfo.InvariantCulture);
            }
            if (value.Length >= 2 && value[0] == '\'' && value[value.Length - 1] == '\''
                && !value.Substring(1, value.Length - 2).Replace("''", "").Contains("'"))
            {
                return value;
            }
            return "'" + value.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Properties marked Cfg_NotMapAttribute and the primary key are both skipped.
        /// </summary>
        private static SQLiteParameter[] GetFieldParameters<T>(PropertyInfo[] olistT, T model)
        {
            // Each parameter is named "@" plus the property name and holds that property's current
            // value on model, in GetProperties order.
            List<PropertyInfo> oleans = olistT.Where(o => !o.CustomAttributes.Any(p => p.AttributeType == typeof(Cfg_NotMapAttribute))).ToList();
            List<SQLiteParameter> oparams = oleans
                .Where(p => !p.CustomAttributes.Any(o => o.AttributeType == typeof(Attr_PrimaryKeyAttribute)))
                .Select(p => new SQLiteParameter("@" + p.Name, p.GetValue(model)))
                .ToList();
            return oparams.ToArray();
        }
    }
}
