using ixnotia;
using System.Data;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;

namespace alvonor
{
	/// <summary>
	/// Static helpers for filling a command; every overload as shown always returns true and never
	/// touches cmd.
	/// </summary>
	public class IDbCommandHelper
	{
		public static bool GiveToCommand(IDbCommand cmd, string sql, params SqlParameter[] vParams)
		{
			return true;
		}
		
		/// <summary>
		/// Overload that takes an SqlModel instead of raw SQL plus parameters; it also returns
		/// true.
		/// </summary>
		public static bool GiveToCommand(IDbCommand cmd, SqlModel sqlModel)
		{
			return true;
		}
		
		public static bool GiveToCommand(IDbCommand cmd, string sql, params MySqlParameter[] vParams)
		{
			return true;
		}
		
		public static bool GiveToCommand(IDbCommand cmd, MySql_SqlModel sqlModel)
		{
			return true;
		}
	}
}
