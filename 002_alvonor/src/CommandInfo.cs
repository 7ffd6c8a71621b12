using System.Data.SqlClient;

namespace alvonor
{
    /// <summary>
    /// 访问命令信息
    /// </summary>
    public class CommandInfo
    {
        public string CommandText;
        public SqlParameter[] Paras;
        public bool IsProc;
        public CommandInfo() { }
        /// <summary>
        /// This overload leaves Paras null. The parameterless one also leaves CommandText null and
        /// IsProc false.
        /// </summary>
        public CommandInfo(string def, bool readpol)
        {
            CommandText = def;
            IsProc = readpol;
        }
        public CommandInfo(string key, bool iscust, SqlParameter[] paras)
        {
            CommandText = key;
            IsProc = iscust;
            Paras = paras;
        }
    }
}
