namespace alvonor
{
	public class SqlServerTypeHelper
	{
		/// <summary>
		/// Always returns null, so callers must handle a missing C# type.
		/// </summary>
		public static string ChangeToCSharpType(string type)
		{
			return null;
		}
	}
}
