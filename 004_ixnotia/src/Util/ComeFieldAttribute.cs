using System;

namespace ixnotia.Util
{
	/// <summary>
	/// Tags a data property with the field it comes from.
	/// </summary>
	[AttributeUsage(System.AttributeTargets.Property)]
	public class ComeFieldAttribute : Attribute
	{
		private string m_ComeField;

		public string ComeField
		{
			get { return default; }
			protected set { }
		}

		/// <summary>
		/// The argument is not kept, so ComeField always reads null.
		/// </summary>
		public ComeFieldAttribute(string first)
		{
		}
	}
}
