using System;
using System.Linq;
using System.Reflection;
using ixnotia.Base;

namespace alvonor
{
    /// <summary>
    /// 数据查询实现处理类（SqlServer），SQLite_BQuery的SqlServer版本
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class BQuery<T>
    {
        public BQuery()
        {
        }

        /// <summary>
        /// 获取表名：the type's name, as SQLite_BQuery names the table.
        /// </summary>
        public String GetTableName()
        {
            return typeof(T).Name;
        }

        /// <summary>
        /// 通过反射获取主键值：the property marked Attr_PrimaryKeyAttribute; null without one.
        /// </summary>
        public Object GetPrimaryKeyValue(T instance)
        {
            return GetPrimaryProperty(typeof(T))?.GetValue(instance);
        }

        /// <summary>
        /// The property of type marked Attr_PrimaryKeyAttribute, or null.
        /// </summary>
        protected static PropertyInfo GetPrimaryProperty(Type type)
        {
            return type.GetProperties().FirstOrDefault(o => o.CustomAttributes.Any(p => p.AttributeType == typeof(Attr_PrimaryKeyAttribute)));
        }
    }
}
