/*
 * Marks a property with a true or false flag that the constructor sets and only a subclass can
 * change afterwards.
 */
using System;
using ixnotia.Common;

namespace ixnotia.Util
{
	[AttributeUsage(System.AttributeTargets.Property)]
	public class HasNewNameAttribute : Attribute
	{
		private bool m_HasNewName;

		public bool HasNewName
		{
			get { return m_HasNewName; }
			protected set { m_HasNewName = value; }
		}

		public HasNewNameAttribute(bool hasNewName)
		{
			HasNewName = hasNewName;
		}
	}
}
