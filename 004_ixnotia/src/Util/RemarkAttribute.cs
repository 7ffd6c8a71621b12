/*
 * Attaches a free-text note to a property. The constructor sets the value, and after that only a
 * subclass can replace it.
 */
using System;
using ixnotia.Common;

namespace ixnotia.Util
{
    [AttributeUsage(System.AttributeTargets.Property)]
    public class RemarkAttribute : Attribute
    {
        private string m_Remark;

        public string Remark
        {
            get { return m_Remark; }
            protected set { m_Remark = value; }
        }

        public RemarkAttribute(string value)
        {
            Remark = value;
        }
    }
}
