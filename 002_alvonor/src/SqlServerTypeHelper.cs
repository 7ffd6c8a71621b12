namespace alvonor
{
	public class SqlServerTypeHelper
	{
		/// <summary>
		/// Maps a SQL Server column type name, case-insensitively, to its C# type name. Any other
		/// name is returned unchanged. A null input throws on ToLower.
		/// </summary>
		public static string ChangeToCSharpType(string type)
		{
			switch (type.ToLower())
			{
				case "int":
					return "int";
				case "bigint":
					return "long";
				case "smallint":
					return "short";
				case "tinyint":
					return "byte";
				case "bit":
					return "bool";
				case "decimal":
				case "numeric":
				case "money":
				case "smallmoney":
					return "decimal";
				case "float":
					return "double";
				case "real":
					return "float";
				case "date":
				case "datetime":
				case "datetime2":
				case "smalldatetime":
					return "DateTime";
				case "datetimeoffset":
					return "DateTimeOffset";
				case "time":
					return "TimeSpan";
				case "uniqueidentifier":
					return "Guid";
				case "char":
				case "nchar":
				case "varchar":
				case "nvarchar":
				case "text":
				case "ntext":
				case "xml":
					return "string";
				case "binary":
				case "varbinary":
				case "image":
				case "timestamp":
				case "rowversion":
					return "byte[]";
				default:
					return type;
			}
		}
	}
}
