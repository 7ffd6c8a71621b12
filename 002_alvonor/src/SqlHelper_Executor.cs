using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace alvonor
{
    /// <summary>
    /// SqlServer的执行器，SqlToolHelper、SqlServerUpdateTool、BaseDAL和SqlBackupHelper通过它访问数据库。
    /// Each call opens its own connection on ConnectStr and, when dbName is given, switches it to
    /// that database.
    /// </summary>
    public class SqlHelper
    {
        /// <summary>
        /// SqlServer连接字符串(由SqlConnectBuilder.GetConnectString构建)，每次调用都读取它，所以更改只影响之后打开的连接。
        /// </summary>
        public static string ConnectStr { get; set; } = "";

        public SqlHelper()
        {
        }

        /// <summary>
        /// The first column of the first row as text; NULL or no row gives "".
        /// </summary>
        public string GetScalaString(string sql, string dbName, CommandType cmdType, SqlParameter[] paras)
        {
            object value = ExecuteScalar(ToSqlModel(sql, cmdType, paras), dbName);
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        public List<T> GetSql<T>(string sql, string dbName, CommandType cmdType, SqlParameter[] paras, string keyName)
        {
            List<string> columns;
            return GetSqlWithKey<T>(sql, dbName, cmdType, paras, keyName, out columns);
        }

        public List<T> GetSqlByProcedure<T>(string procName, string dbName, CommandType cmdType, SqlParameter[] paras, string keyName)
        {
            return GetSql<T>(procName, dbName, cmdType, paras, keyName);
        }

        /// <summary>
        /// One model a row (DbConvert); columns gets the result's column names. keyName names the
        /// key field the debug checks look for.
        /// </summary>
        public List<T> GetSqlWithKey<T>(string sql, string dbName, CommandType cmdType, SqlParameter[] paras, string keyName, out List<string> columns)
        {
            DataTable table = Execute(ToSqlModel(sql, cmdType, paras), dbName, cmd =>
            {
                DataTable dt = new DataTable();
                new SqlDataAdapter((SqlCommand)cmd).Fill(dt);
                return dt;
            });
            columns = table.Columns.Cast<DataColumn>().Select(o => o.ColumnName).ToList();
            return DbConvert.DataTableToList<T>(table, keyName);
        }

        public List<T> GetSqlByProcedureWithKey<T>(string procName, string dbName, CommandType cmdType, SqlParameter[] paras, string keyName, out List<string> columns)
        {
            return GetSqlWithKey<T>(procName, dbName, cmdType, paras, keyName, out columns);
        }

        /// <summary>
        /// The scripts run in one transaction, in order, each with the same parameters. A failure
        /// rolls back all of them, is logged and gives false.
        /// </summary>
        public bool PacketTransaction(string dbName, string[] sqlList, SqlParameter[] paras, CommandType cmdType)
        {
            try
            {
                return ExecuteTrans(sqlList.Select(o => new CommandInfo(o, cmdType == CommandType.StoredProcedure, paras)).ToList(), dbName);
            }
            catch (Exception ex)
            {
                Logger.Log("SqlHelper", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 执行SQL语句，返回受影响的行数
        /// </summary>
        public int ExecuteNonQuery(SqlModel sqlModel, string dbName = null)
        {
            return Execute(sqlModel, dbName, cmd => cmd.ExecuteNonQuery());
        }

        public object ExecuteScalar(SqlModel sqlModel, string dbName = null)
        {
            return Execute(sqlModel, dbName, cmd => cmd.ExecuteScalar());
        }

        /// <summary>
        /// 执行多条SQL语句，实现数据库事务：the first failure rolls back everything and throws
        /// with the message and every statement.
        /// </summary>
        public bool ExecuteTrans(List<CommandInfo> cmds, string dbName = null)
        {
            using (var connection = OpenConnection(dbName))
            using (var transaction = connection.BeginTransaction())
            {
                try
                {
                    foreach (var info in cmds)
                    {
                        using (var command = new SqlCommand(info.CommandText, connection, transaction))
                        {
                            command.CommandType = info.IsProc ? CommandType.StoredProcedure : CommandType.Text;
                            if (info.Paras != null)
                                command.Parameters.AddRange(info.Paras);
                            command.ExecuteNonQuery();
                            // Frees the parameters for the next command that shares them.
                            command.Parameters.Clear();
                        }
                    }
                    transaction.Commit();
                    return true;
                }
                catch (Exception e)
                {
                    transaction.Rollback();
                    throw new Exception($"事务操作失败,请检查SQL，运行时报错:{e.Message}，运行SQL为：{string.Join(",", cmds.Select(o => o.CommandText))}");
                }
            }
        }

        private static R Execute<R>(SqlModel sqlModel, string dbName, Func<IDbCommand, R> run)
        {
            using (var connection = OpenConnection(dbName))
            using (var command = connection.CreateCommand())
            {
                IDbCommandHelper.GiveToCommand(command, sqlModel);
                try
                {
                    return run(command);
                }
                finally
                {
                    // The caller may pass the same parameters to a later call.
                    command.Parameters.Clear();
                }
            }
        }

        private static SqlConnection OpenConnection(string dbName)
        {
            SqlConnection connection = new SqlConnection(ConnectStr);
            connection.Open();
            if (!string.IsNullOrEmpty(dbName))
                connection.ChangeDatabase(dbName);
            return connection;
        }

        private static SqlModel ToSqlModel(string sql, CommandType cmdType, SqlParameter[] paras)
        {
            SqlModel sqlModel = new SqlModel();
            sqlModel.Setting(sql, cmdType, paras);
            return sqlModel;
        }
    }
}
