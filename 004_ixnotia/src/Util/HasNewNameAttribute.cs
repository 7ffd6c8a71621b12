using System;
using ixnotia.Common;

namespace ixnotia.Util
{
	/// <summary>
	/// Flags a property as renamed.
	/// </summary>
	[AttributeUsage(System.AttributeTargets.Property)]
	public class HasNewNameAttribute : Attribute
	{
		private bool m_HasNewName;

		public bool HasNewName
		{
			get { return true; }
			protected set { }
		}

		/// <summary>
		/// The argument is ignored, so HasNewName always reads true.
		/// </summary>
		public HasNewNameAttribute(bool isfirst)
		{
		}
	}
}
