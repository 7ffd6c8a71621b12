using ixnotia;
using System.Data;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;

namespace alvonor
{
	/// <summary>
	/// Static helpers for filling a command: the text, its type and its parameters replace what
	/// cmd held before.
	/// </summary>
	public class IDbCommandHelper
	{
		public static bool GiveToCommand(IDbCommand cmd, string sql, params SqlParameter[] vParams)
		{
			return FillCommand(cmd, sql, vParams);
		}
		
		/// <summary>
		/// Overload that takes an SqlModel instead of raw SQL plus parameters; the model's command
		/// type is kept.
		/// </summary>
		public static bool GiveToCommand(IDbCommand cmd, SqlModel sqlModel)
		{
			GiveToCommand(cmd, sqlModel.CommandText, sqlModel.ParameterArray);
			cmd.CommandType = sqlModel.CommandType;
			return true;
		}
		
		public static bool GiveToCommand(IDbCommand cmd, string sql, params MySqlParameter[] vParams)
		{
			return FillCommand(cmd, sql, vParams);
		}

		private static bool FillCommand(IDbCommand cmd, string sql, IDataParameter[] vParams)
		{
			cmd.CommandText = sql;
			cmd.CommandType = CommandType.Text;
			cmd.Parameters.Clear();
			if (vParams != null)
				foreach (var p in vParams)
					cmd.Parameters.Add(p);
			return true;
		}
		
		public static bool GiveToCommand(IDbCommand cmd, MySql_SqlModel sqlModel)
		{
			GiveToCommand(cmd, sqlModel.CommandText, sqlModel.ParameterArray);
			cmd.CommandType = sqlModel.CommandType;
			return true;
		}
	}
}
