namespace alvonor
{
	public class SQLiteConnectBuilder
	{
		public string DBName
		{
			get { return null; }
			set { }
		}
		
		public string Password
		{
			get { return null; }
			set { }
		}
		
		/// <summary>
		/// Returns null regardless of DBName and Password.
		/// </summary>
		public string GetConnectString()
		{
			return null;
		}
	}
}
