namespace alvonor
{
	public class MySqlTypeHelper
	{
		/// <summary>
		/// Maps a MySQL column type name, case-insensitively, to its C# type name. Any other name
		/// is returned unchanged. A null input throws on ToLower.
		/// </summary>
		public static string ChangeToCSharpType(string type)
		{
			switch (type.ToLower())
			{
				case "int":
				case "integer":
				case "mediumint":
					return "int";
				case "bigint":
					return "long";
				case "smallint":
					return "short";
				case "tinyint":
					return "byte";
				case "bit":
				case "bool":
				case "boolean":
					return "bool";
				case "decimal":
				case "numeric":
					return "decimal";
				case "double":
					return "double";
				case "float":
					return "float";
				case "date":
				case "datetime":
				case "timestamp":
					return "DateTime";
				case "time":
					return "TimeSpan";
				case "char":
				case "varchar":
				case "tinytext":
				case "text":
				case "mediumtext":
				case "longtext":
				case "json":
				case "enum":
				case "set":
					return "string";
				case "binary":
				case "varbinary":
				case "tinyblob":
				case "blob":
				case "mediumblob":
				case "longblob":
					return "byte[]";
				default:
					return type;
			}
		}
	}
}
