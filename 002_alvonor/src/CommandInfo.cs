/*
 * Holds one SQL Server command as public fields: its text, whether it is a stored procedure call,
 * and its parameters.
 */
using System.Data.SqlClient;

namespace alvonor
{
    /// <summary>
    /// 访问命令信息
    /// </summary>
    public class CommandInfo
    {
        public string CommandText;
        /// <summary>
        /// Stays null when the empty or two-argument constructor is used.
        /// </summary>
        public SqlParameter[] Paras;
        public bool IsProc;
        public CommandInfo() { }
        public CommandInfo(string commandText, bool isProc)
        {
            CommandText = commandText;
            IsProc = isProc;
        }
        public CommandInfo(string commandText, bool isProc, SqlParameter[] paras)
        {
            CommandText = commandText;
            IsProc = isProc;
            Paras = paras;
        }
    }
}
