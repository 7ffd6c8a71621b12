namespace alvonor
{
	public class MySqlTypeHelper
	{
		/// <summary>
		/// Always returns null for any input type name, including null or empty.
		/// </summary>
		public static string ChangeToCSharpType(string type)
		{
			return null;
		}
	}
}
