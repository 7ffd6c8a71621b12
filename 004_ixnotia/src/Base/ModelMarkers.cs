using System;

namespace ixnotia.Base
{
    /// <summary>
    /// 主键属性标记
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class Attr_PrimaryKeyAttribute : Attribute
    {
    }

    /// <summary>
    /// 排序属性标记
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class Attr_OrderAttribute : Attribute
    {
    }

    /// <summary>
    /// 不映射到数据库列的属性标记
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class Cfg_NotMapAttribute : Attribute
    {
    }
}
