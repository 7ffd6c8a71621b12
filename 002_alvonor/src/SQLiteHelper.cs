/*
 * Runs SQLite statements against the static ConnectStr, which must be set before any call except
 * TryConnect. Single-statement methods get a command from PrepareCommand, which opens a fresh
 * connection, and all but ExecuteReader dispose both before returning. The ExecuteTrans overloads
 * share one connection and transaction across a batch. They commit on success and roll back, then
 * throw, on any failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace alvonor
{
    public class SQLiteHelper
    {
        /// <summary>
        /// 数据库连接字符串(web.config来配置)，可以动态更改connectionString支持多数据库.		
        /// </summary>
        private static string m_ConnectStr = "";
		public static string ConnectStr { get => m_ConnectStr; set => m_ConnectStr = value;  }
		/// <summary>
		/// Checks the string passed in, not ConnectStr, by opening a connection and reading from
		/// tblDataSource, so a database lacking that table also fails. errMsg is written only on
		/// failure.
		/// </summary>
		public static bool TryConnect(string connectStr, ref string errMsg)
		{
			try
			{
				using ( var connection = new SQLiteConnection( connectStr ) )
				using ( var command = new SQLiteCommand( "select 1 from tblDataSource", connection ) )
				{
					connection.Open();
					command.ExecuteScalar();
				}
				return true;
			}
			catch ( Exception e )
			{
				errMsg = e.Message;
				return false;
			}
		}

		#region 公用方法

		/// <summary>
		/// 执行SQL语句，返回受影响的行数
		/// </summary>
		/// <param name="sql">SQL语句</param>
		/// <returns>影响的记录数</returns>
		public static int ExecuteNonQuery(string sql, CommandType cmdType, params SQLiteParameter[] vparams)
		{
			// PrepareCommand takes its text from the fourth argument. The nested using closes the
			// connection it opened once the row count is returned.
			using ( var command = PrepareCommand( sql, null, cmdType, sql, vparams ) )
			using ( command.Connection )
			{
				return command.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// 执行一条计算查询结果语句，返回查询结果（object）。
		/// </summary>
		/// <param name="sql">计算查询结果语句</param>
		/// <returns>查询结果（object）</returns>
		public static object ExecuteScalar(string sql, CommandType cmdType, params SQLiteParameter[] vparams)
		{
			using ( var command = PrepareCommand( sql, null, cmdType, sql, vparams ) )
			using ( command.Connection )
			{
				// Gives the first column of the first row, or null when the statement yields no
				// rows.
				return command.ExecuteScalar();
			}
		}

		/// <summary>
		/// 执行查询语句，返回SQLiteDataReader
		/// </summary>
		/// <param name="sql">查询语句</param>
		/// <returns>SQLiteDataReader</returns>
		public static SQLiteDataReader ExecuteReader(string sql, CommandType cmdType, params SQLiteParameter[] vparams)
		{
			// The caller must dispose the reader. CloseConnection then closes the connection
			// opened for it; when the statement fails, the command and its connection are disposed here.
			var command = PrepareCommand( sql, null, cmdType, sql, vparams );
			try
			{
				return command.ExecuteReader( CommandBehavior.CloseConnection );
			}
			catch
			{
				command.Connection.Dispose();
				command.Dispose();
				throw;
			}
		}
		/// <summary>
		/// 执行查询语句，返回DataTable
		/// </summary>
		/// <param name="sql">查询语句</param>
		/// <returns>DataTable</returns>
		public static DataTable GetDataTable(string sql, CommandType cmdType, params SQLiteParameter[] vparams)
		{
			using ( var command = PrepareCommand( sql, null, cmdType, sql, vparams ) )
			using ( command.Connection )
			{
				SQLiteDataAdapter sqlDA = new SQLiteDataAdapter( command );
				DataTable dataSet;
				// Fill loads only the first result set into the new table.
				sqlDA.Fill( dataSet = new DataTable() );
				return dataSet;
			}
		}
		/// <summary>
		/// 执行查询语句，返回DataSet
		/// </summary>
		/// <param name="sql">查询语句</param>
		/// <returns>DataSet</returns>
		public static DataSet GetDataSet(string sql, CommandType cmdType, params SQLiteParameter[] vparams)
		{
			using ( var command = PrepareCommand( sql, null, cmdType, sql, vparams ) )
			using ( command.Connection )
			{
				SQLiteDataAdapter sqlDA = new SQLiteDataAdapter( command );
				DataSet dataSet = new DataSet();
				// Fill adds one table per result set returned by the statement.
				sqlDA.Fill( dataSet );
				return dataSet;
			}
		}

		/// <summary>
		/// 执行多条SQL语句，实现数据库事务.
		/// </summary>
		/// <param name="sqlList">SQL语句列表</param>
		/// <returns>是否成功</returns>
		public static bool ExecuteTrans(List<string> sqlList)
		{
			// An empty list opens the transaction, commits nothing and returns true.
			using ( var connection = new SQLiteConnection( ConnectStr ) )
			{
				connection.Open();
				using ( SQLiteTransaction transaction = connection.BeginTransaction() )
				{
					try
					{
						// Cycle through out list of SQL
						foreach ( var sql in sqlList )
						{
							using ( var command = new SQLiteCommand( connection ) )
							{
								// Each command is bound to the shared transaction so Rollback can
								// undo its statement.
								command.Transaction = transaction;
								command.CommandText = sql;
								command.ExecuteNonQuery();
							}
						}

						// Reached only when every statement succeeded; with three statements where
						// the second fails, the first is rolled back and the third never runs.
						transaction.Commit();
						return true;
					}
					catch ( Exception e )
					{
						transaction.Rollback();
						// The new exception's message holds the original error text and every
						// statement of the batch, joined by commas.
						throw new Exception( $"事务操作失败,请检查SQL，运行时报错:{e.Message}，运行SQL为：{string.Join( ",", sqlList )}" );
					}
				}
			}
		}

		public static bool ExecuteTrans(List<SQLite_CommandInfo> cmds)
		{
			using ( var connection = new SQLiteConnection( ConnectStr ) )
			{
				connection.Open();

				using ( SQLiteTransaction transaction = connection.BeginTransaction() )
				{
					try
					{
						foreach ( var sql in cmds )
						{
							using ( var command = new SQLiteCommand( connection ) )
							{
								command.Transaction = transaction;
								command.CommandText = sql.CommandText;
								// Each item's parameters bind only to its own command. An item built
								// without parameters leaves Paras null and binds none.
								if ( sql.Paras != null )
									command.Parameters.AddRange( sql.Paras );
								command.ExecuteNonQuery();
							}
						}

						transaction.Commit();
						return true;
					}
					catch ( Exception e )
					{
						transaction.Rollback();
						throw new Exception( $"事务操作失败,请检查SQL，运行时报错:{e.Message}，运行SQL为：{string.Join( ",", cmds.Select( s => s.CommandText ).ToList() )}" );
					}
				}
			}
		}

		/// <summary>
		/// Hands the callback one command already bound to an open transaction. The callback may
		/// run any number of statements, and its result is returned after Commit. Any exception
		/// rolls back and is rethrown unchanged.
		/// </summary>
		public static T ExecuteTrans<T>(Func<IDbCommand, T> run)
		{
			using ( var connection = new SQLiteConnection( ConnectStr ) )
			{
				connection.Open();

				using ( SQLiteTransaction transaction = connection.BeginTransaction() )
				{
					try
					{
						using ( var command = new SQLiteCommand( connection ) )
						{
							command.Transaction = transaction;

							T retValue = run( command );
							transaction.Commit();
							return retValue;
						}
					}
					catch
					{
						transaction.Rollback();
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Opens a new connection on ConnectStr and builds the command on it from cmdText and
		/// cmdType; the caller owns and must dispose both.
		/// </summary>
		private static SQLiteCommand PrepareCommand(object sqlText, object transaction, CommandType cmdType, object cmdText, params SQLiteParameter[] vparams)
		{
			var connection = new SQLiteConnection( ConnectStr );
			connection.Open();
			var command = new SQLiteCommand( cmdText.ToString(), connection );
			command.CommandType = cmdType;
			// vparams is null only when a caller passes null explicitly, and then no parameters
			// are bound.
			if ( vparams != null )
				command.Parameters.AddRange( vparams );
			return command;
		}
		public static Boolean IsExistTable(string tableName)
		{
			string sql = @"SELECT COUNT(*)  FROM sqlite_master where type='table' and name = @TABLE_NAME";
			// Counts sqlite_master entries of type table with that name, bound as a parameter; a
			// count of 1 gives true and 0 gives false. A null tableName throws before any query.
			return Convert.ToInt64( SQLiteHelper.ExecuteScalar( sql, CommandType.Text, new SQLiteParameter[] { new SQLiteParameter("@TABLE_NAME",tableName.ToString())}) )!=0;
		}
		#endregion
	}
}
