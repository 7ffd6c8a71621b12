namespace dalmetia
{
	/// <summary>
	/// Read-only wrapper for a text payload; the value set in the constructor is the only value
	/// Text ever returns.
	/// </summary>
	public class TextEventArgs
	{
		private string _whole;
		public TextEventArgs(string res)
		{
			this._whole = res;
		}

		public string Text
		{
			get { return this._whole; }
		}
	}
}
