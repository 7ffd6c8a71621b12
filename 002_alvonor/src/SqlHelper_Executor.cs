using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace alvonor
{
    /// <summary>
    /// SqlServer的执行器，SqlToolHelper和SqlServerUpdateTool通过它访问数据库。
    /// Only the shapes its callers need stand here: the queries return empty results and the
    /// transaction reports false until the SqlServer family is written.
    /// </summary>
    public class SqlHelper
    {
        public SqlHelper()
        {
        }

        public string GetScalaString(string sql, string dbName, CommandType cmdType, SqlParameter[] paras)
        {
            return "";
        }

        public List<T> GetSql<T>(string sql, string dbName, CommandType cmdType, SqlParameter[] paras, string keyName)
        {
            return new List<T>();
        }

        public List<T> GetSqlByProcedure<T>(string procName, string dbName, CommandType cmdType, SqlParameter[] paras, string keyName)
        {
            return new List<T>();
        }

        public List<T> GetSqlWithKey<T>(string sql, string dbName, CommandType cmdType, SqlParameter[] paras, string keyName, out List<string> columns)
        {
            columns = new List<string>();
            return new List<T>();
        }

        public List<T> GetSqlByProcedureWithKey<T>(string procName, string dbName, CommandType cmdType, SqlParameter[] paras, string keyName, out List<string> columns)
        {
            columns = new List<string>();
            return new List<T>();
        }

        public bool PacketTransaction(string dbName, string[] sqlList, SqlParameter[] paras, CommandType cmdType)
        {
            return false;
        }
    }
}
