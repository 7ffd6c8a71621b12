/*
 * Holds a property's options for OptionValuesTypeConvertor: two or more values are the options
 * themselves, while a single string names the property of the edited object that holds them.
 */
using System;
using System.Collections.Generic;

namespace dalmetia
{
    /// <summary>
    /// 自定义特性
    /// </summary>
    public class OptionCollectionAttribute : Attribute
    {
        private List<object> _OptionCollection;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="objArr"></param>
        public OptionCollectionAttribute(params object[] objArr)
        {
            // The arguments are copied into a new list, so a call with no arguments leaves it
            // empty.
            this.OptionCollection = new List<object>(objArr);
        }

        /// <summary>
        /// 属性值
        /// </summary>
        public List<object> OptionCollection
        {
            get => _OptionCollection;
            private set => _OptionCollection = value;
        }
    }
}
