using System.Data;
using MySql.Data.MySqlClient;

namespace alvonor
{
    /// <summary>
    /// MySql的SQL执行参数封装类
    /// </summary>
    public class MySql_SqlModel
    {
        /// <summary>
        /// 执行sql语句
        /// </summary>
        public string CommandText { get; set; }

        /// <summary>
        /// 执行sql类型（text/proc）
        /// </summary>
        public CommandType CommandType { get; set; }

        /// <summary>
        /// 参数列表
        /// </summary>
        public MySqlParameter[] ParameterArray { get; set; }

        /// <summary>
        /// 数据封装
        /// </summary>
        public void Setting(string sql, CommandType cmdType, params MySqlParameter[] vParams)
        {
            CommandText = sql;
            CommandType = cmdType;
            ParameterArray = vParams;
        }
    }
}
