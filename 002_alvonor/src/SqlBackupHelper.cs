using alvonor;
using System.Data.SqlClient;

namespace alvonor
{
    /// <summary>
	/// 数据库备份还原
	/// 网上资源
	/// 连接http://www.codeproject.com/Articles/18923/Backup-and-Restore-MS-SQL-Database-using-Csharp-a
	/// 连接http://www.codeproject.com/Articles/8222/SQL-Backup-Utility-using-C-NET-with-SQLDMO
	/// 连接http://www.codeproject.com/Articles/9371/SQL-SERVER-BACKUP-tool-using-C-NET-1-1
    /// </summary>
    public class SqlBackupHelper
	{
		public static bool DoBackup(string value, string cont, string dir)
		{
            return true;
        }
		public static bool DoRestore(string config, string visitor, string template)
		{
            return true;
        }

		public static bool DoZipLog(string dbName, string result)
		{
			return true;
		}
		/// <summary>
		/// 修改数据库逻辑文件名称
		/// </summary>
		/// <param name="instanceName">要修改的数据库名称</param>
		/// <param name="caller">原逻辑文件名称</param>
		/// <param name="consumer">新逻辑文件名称</param>
		/// <returns></returns>
		public static bool DoModifyLogicName(string instanceName, string caller, string consumer)
		{
			return true;
		}
	}
}
