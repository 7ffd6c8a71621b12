using System.Collections.Generic;
using ixnotia.Base;
using System.Data;
using System.Data.SQLite;
using System.Linq;


namespace alvonor
{
    /// <summary>
    /// Reads the tables and columns of the database that SQLiteHelper.ConnectStr names.
    /// </summary>
    public class SQLiteMetaHelper
    {
        public SQLiteMetaHelper() { }

        /// <summary>
        /// User tables only; SQLite's own sqlite_ tables are left out.
        /// </summary>
        public static List<string> GetTableList()
        {
            string sql = "SELECT name FROM sqlite_master WHERE type='table' AND name NOT LIKE 'sqlite\\_%' ESCAPE '\\' ORDER BY name";
            return SQLiteHelper.GetDataTable(sql, CommandType.Text).Rows.Cast<DataRow>().Select(o => o["name"].ToString()).ToList();
        }

        /// <summary>
        /// One model a column, in table order. An INTEGER primary key is SQLite's row id, so it counts
        /// as auto-increment. A missing table gives an empty list.
        /// </summary>
        public static List<FieldMetaModel> GetTableFieldMetaList(string tableName)
        {
            string sql = "SELECT cid, name, type, [notnull], dflt_value, pk FROM pragma_table_info(@TABLE_NAME)";
            DataTable dt = SQLiteHelper.GetDataTable(sql, CommandType.Text, new SQLiteParameter("@TABLE_NAME", tableName));
            return dt.Rows.Cast<DataRow>().Select(o => new FieldMetaModel
            {
                sTableName = tableName,
                sFieldName = o["name"].ToString(),
                sFieldType = o["type"].ToString(),
                sCSharpType = SQLiteTypeHelper.ChangeToCSharpType(o["type"].ToString()),
                sDefVal = o["dflt_value"] == System.DBNull.Value ? null : o["dflt_value"].ToString(),
                bIsPKey = System.Convert.ToInt64(o["pk"]) > 0,
                bAutoInc = System.Convert.ToInt64(o["pk"]) > 0 && o["type"].ToString().ToLower() == "integer",
                bCanNull = System.Convert.ToInt64(o["notnull"]) == 0,
                nShowOrder = System.Convert.ToInt32(o["cid"]),
            }).ToList();
        }
    }
}
