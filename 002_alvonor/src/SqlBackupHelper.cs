using alvonor;
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;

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
		/// <summary>
		/// 备份数据库dbName到目录dir下的文件fileName（服务器上的路径）
		/// </summary>
		public static bool DoBackup(string dbName, string fileName, string dir)
		{
			return Run("master", "BACKUP DATABASE @db TO DISK = @file WITH INIT",
				new SqlParameter("@db", dbName), new SqlParameter("@file", Path.Combine(dir, fileName)));
		}
		/// <summary>
		/// 从目录dir下的备份文件fileName还原数据库dbName，覆盖现有的库；other connections to it are dropped.
		/// </summary>
		public static bool DoRestore(string dbName, string fileName, string dir)
		{
			return Run("master", @"DECLARE @q nvarchar(300) = QUOTENAME(@db);
IF DB_ID(@db) IS NOT NULL EXEC(N'ALTER DATABASE ' + @q + N' SET SINGLE_USER WITH ROLLBACK IMMEDIATE');
RESTORE DATABASE @db FROM DISK = @file WITH REPLACE;
EXEC(N'ALTER DATABASE ' + @q + N' SET MULTI_USER');",
				new SqlParameter("@db", dbName), new SqlParameter("@file", Path.Combine(dir, fileName)));
		}

		/// <summary>
		/// 压缩日志：shrinks the log file whose logical name is logName under the simple recovery
		/// model, then puts the database's own model back.
		/// </summary>
		public static bool DoZipLog(string dbName, string logName)
		{
			return Run(dbName, @"DECLARE @q nvarchar(300) = QUOTENAME(@db);
DECLARE @m nvarchar(60) = (SELECT recovery_model_desc FROM sys.databases WHERE name = @db);
EXEC(N'ALTER DATABASE ' + @q + N' SET RECOVERY SIMPLE');
DBCC SHRINKFILE(@log, 1);
EXEC(N'ALTER DATABASE ' + @q + N' SET RECOVERY ' + @m);",
				new SqlParameter("@db", dbName), new SqlParameter("@log", logName));
		}
		/// <summary>
		/// 修改数据库逻辑文件名称
		/// </summary>
		/// <param name="instanceName">要修改的数据库名称</param>
		/// <param name="oldName">原逻辑文件名称</param>
		/// <param name="newName">新逻辑文件名称</param>
		/// <returns></returns>
		public static bool DoModifyLogicName(string instanceName, string oldName, string newName)
		{
			return Run("master", @"DECLARE @q nvarchar(300) = QUOTENAME(@db), @o nvarchar(300) = QUOTENAME(@old), @n nvarchar(300) = QUOTENAME(@new);
EXEC(N'ALTER DATABASE ' + @q + N' MODIFY FILE (NAME = ' + @o + N', NEWNAME = ' + @n + N')');",
				new SqlParameter("@db", instanceName), new SqlParameter("@old", oldName), new SqlParameter("@new", newName));
		}

		/// <summary>
		/// Runs the batch through SqlHelper on its connection, switched to dbName; a failure is
		/// logged and gives false.
		/// </summary>
		private static bool Run(string dbName, string sql, params SqlParameter[] paras)
		{
			SqlModel sm = new SqlModel();
			sm.Setting(sql, CommandType.Text, paras);
			try
			{
				new SqlHelper().ExecuteNonQuery(sm, dbName);
				return true;
			}
			catch (Exception ex)
			{
				Logger.Log("SqlBackupHelper", ex.Message);
				return false;
			}
		}
	}
}
