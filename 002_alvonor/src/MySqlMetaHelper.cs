/*
 * Reads schema metadata from a MySQL server's information_schema: database names, table names,
 * table comments and per-column details. Every public method opens, uses and disposes its own
 * connection on the static ConnectStr, so calls share no connection state. ConnectStr must hold a
 * usable connection string before any call. The name lists go through ReadStrings. The column
 * lookup turns each row into a FieldMetaModel and maps its type with MySqlTypeHelper.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace alvonor
{
	public class MySqlMetaHelper
	{
		/// <summary>
		/// MySql连接字符串(由MySqlConnectBuilder.GetConnectString构建)，每次查询都读取它，所以更改只影响之后打开的连接。
		/// </summary>
		public static string ConnectStr { get; set; } = "";

		/// <summary>
		/// Each lookup opens its own connection on ConnectStr and reads information_schema; the
		/// names are bound as parameters.
		/// </summary>
		public static List<string> GetDataBaseList()
		{
			// Passes no parameters, so ReadStrings gets an empty array.
			return ReadStrings( "SELECT SCHEMA_NAME FROM information_schema.SCHEMATA ORDER BY SCHEMA_NAME" );
		}
		
		public static List<string> GetTableList(string dbName)
		{
			// An unknown database name gives an empty list, not an error.
			return ReadStrings( "SELECT TABLE_NAME FROM information_schema.TABLES WHERE TABLE_SCHEMA=@db ORDER BY TABLE_NAME",
				new MySqlParameter( "@db", dbName ) );
		}
		
		/// <summary>
		/// 表名 -> 表注释
		/// </summary>
		public static JObject GetTableRemarkDct(string dbName)
		{
			JObject dct = new JObject();
			using ( var connection = new MySqlConnection( ConnectStr ) )
			using ( var command = new MySqlCommand( "SELECT TABLE_NAME, TABLE_COMMENT FROM information_schema.TABLES WHERE TABLE_SCHEMA=@db", connection ) )
			{
				command.Parameters.AddWithValue( "@db", dbName );
				connection.Open();
				// Keys are table names, and a NULL comment is stored as an empty string.
				using ( var reader = command.ExecuteReader() )
					while ( reader.Read() )
						dct[reader.GetString( 0 )] = reader.IsDBNull( 1 ) ? "" : reader.GetString( 1 );
			}
			return dct;
		}
		
		/// <summary>
		/// Null when the table does not exist.
		/// </summary>
		public static string GetTableRemark(string dbName, string tableName)
		{
			using ( var connection = new MySqlConnection( ConnectStr ) )
			using ( var command = new MySqlCommand( "SELECT TABLE_COMMENT FROM information_schema.TABLES WHERE TABLE_SCHEMA=@db AND TABLE_NAME=@tb", connection ) )
			{
				command.Parameters.AddWithValue( "@db", dbName );
				command.Parameters.AddWithValue( "@tb", tableName );
				connection.Open();
				// ExecuteScalar returns null when no row matches, which the next line keeps as
				// null. An existing table with an empty comment returns an empty string instead.
				object remark = command.ExecuteScalar();
				return remark == null || remark == DBNull.Value ? null : remark.ToString();
			}
		}
		
		/// <summary>
		/// One model a column, in the table's column order.
		/// </summary>
		public static List<FieldMetaModel> GetTableFieldMetaList(string dbName, string tbName)
		{
			List<FieldMetaModel> list = new List<FieldMetaModel>();
			string sql = "SELECT COLUMN_NAME, DATA_TYPE, COLUMN_COMMENT, CHARACTER_MAXIMUM_LENGTH, COLUMN_DEFAULT, EXTRA, COLUMN_KEY, IS_NULLABLE, ORDINAL_POSITION"
				+ " FROM information_schema.COLUMNS WHERE TABLE_SCHEMA=@db AND TABLE_NAME=@tb ORDER BY ORDINAL_POSITION";
			using ( var connection = new MySqlConnection( ConnectStr ) )
			using ( var command = new MySqlCommand( sql, connection ) )
			{
				command.Parameters.AddWithValue( "@db", dbName );
				command.Parameters.AddWithValue( "@tb", tbName );
				connection.Open();
				using ( var reader = command.ExecuteReader() )
				{
					while ( reader.Read() )
					{
						FieldMetaModel meta = new FieldMetaModel();
						// Taken from the argument, not from the row.
						meta.sTableName = tbName;
						meta.sFieldName = reader["COLUMN_NAME"].ToString();
						meta.sFieldType = reader["DATA_TYPE"].ToString();
						// Unmapped names pass through unchanged; for example, "year" stays "year".
						meta.sCSharpType = MySqlTypeHelper.ChangeToCSharpType( meta.sFieldType );
						meta.sFieldDesc = reader["COLUMN_COMMENT"].ToString();
						// longtext reports 4294967295 characters, past an int.
						if ( reader["CHARACTER_MAXIMUM_LENGTH"] != DBNull.Value )
							meta.nMaxChars = (int)Math.Min( Convert.ToInt64( reader["CHARACTER_MAXIMUM_LENGTH"] ), int.MaxValue );
						// A literal default of 0 becomes the string "0", while a NULL default
						// stays null.
						meta.sDefVal = reader["COLUMN_DEFAULT"] == DBNull.Value ? null : reader["COLUMN_DEFAULT"].ToString();
						// Uses a substring match, so the flag is set when EXTRA contains
						// auto_increment alongside other text.
						meta.bAutoInc = reader["EXTRA"].ToString().Contains( "auto_increment" );
						// Only PRI counts, so UNI and MUL keys leave this false. Each column of a
						// composite primary key is marked true.
						meta.bIsPKey = reader["COLUMN_KEY"].ToString() == "PRI";
						meta.bCanNull = reader["IS_NULLABLE"].ToString() == "YES";
						meta.nShowOrder = Convert.ToInt32( reader["ORDINAL_POSITION"] );
						list.Add( meta );
					}
				}
			}
			return list;
		}

		private static List<string> ReadStrings(string sql, params MySqlParameter[] vparams)
		{
			List<string> list = new List<string>();
			using ( var connection = new MySqlConnection( ConnectStr ) )
			using ( var command = new MySqlCommand( sql, connection ) )
			{
				// With an empty params array nothing is added, so GetDataBaseList runs without
				// parameters.
				command.Parameters.AddRange( vparams );
				connection.Open();
				// Reads only the first column with GetString, which throws on NULL. Queries passed
				// here must therefore select a non-null string column first.
				using ( var reader = command.ExecuteReader() )
					while ( reader.Read() )
						list.Add( reader.GetString( 0 ) );
			}
			return list;
		}
	}
}
