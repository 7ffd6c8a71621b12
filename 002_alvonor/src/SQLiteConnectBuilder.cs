namespace alvonor
{
	public class SQLiteConnectBuilder
	{
		public string DBName
		{
			get;
			set;
		}
		
		public string Password
		{
			get;
			set;
		}
		
		/// <summary>
		/// DBName is the database file; the password is added only when one is given.
		/// </summary>
		public string GetConnectString()
		{
			string connectStr = "Data Source=" + DBName;
			if (!string.IsNullOrEmpty(Password))
				connectStr += ";Password=" + Password;
			return connectStr;
		}
	}
}
