/*
 * Marks a property with one text value that the constructor sets and only a subclass can change
 * afterwards.
 */
using System;

namespace ixnotia.Util
{
	[AttributeUsage(System.AttributeTargets.Property)]
	public class ComeFieldAttribute : Attribute
	{
		private string m_ComeField;

		public string ComeField
		{
			get { return m_ComeField; }
			protected set { m_ComeField = value; }
		}

		public ComeFieldAttribute(string comeField)
		{
			ComeField = comeField;
		}
	}
}
