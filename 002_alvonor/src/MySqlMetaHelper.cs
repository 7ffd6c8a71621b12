using System.Collections.Generic;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace alvonor
{
	public class MySqlMetaHelper
	{
		/// <summary>
		/// Every lookup here returns null, not an empty list or object, so callers need a null
		/// check.
		/// </summary>
		public static List<string> GetDataBaseList()
		{
			return null;
		}
		
		public static List<string> GetTableList(string dbName)
		{
			return null;
		}
		
		public static JObject GetTableRemarkDct(string dbName)
		{
			return null;
		}
		
		public static string GetTableRemark(string dbName, string tableName)
		{
			return null;
		}
		
		public static List<FieldMetaModel> GetTableFieldMetaList(string dbName, string tbName)
		{
			return null;
		}
	}
}
