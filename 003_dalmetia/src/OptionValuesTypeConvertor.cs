using DevExpress.Data.Filtering;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;

namespace dalmetia
{
    /// <summary>
    /// 下拉选项的应用前的数据源处理
    /// </summary>
    public class OptionValuesTypeConvertor : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Exclusive means the property grid shows a fixed drop-down, so free text cannot be typed
        /// in.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext setup)
        {
            var props = setup.PropertyDescriptor;
            // Looked up by type alone: Contains would also compare the option lists, which differ.
            if (props.Attributes[typeof(OptionCollectionAttribute)] == null)
            {
                throw new NotImplementedException(message: "必须应用OptionCollectionAttribute 特性");
            }
            else
            {
                OptionCollectionAttribute attribute = props.Attributes[typeof(OptionCollectionAttribute)]
                    as OptionCollectionAttribute;

                // Two or more options are used as they stand, with no lookup on the edited object;
                // a single one names the edited object's property that holds them.
                if (attribute.OptionCollection.Count > 1)
                {
                    return new StandardValuesCollection(attribute.OptionCollection);
                }
                else
                {
                    PropertyInfo collection;
                    // This looks up a public property by name on the edited object. Its value must
                    // implement ICollection, or the cast throws.
                    if (setup.Instance != null && attribute.OptionCollection.Count == 1
                    && (collection = setup.Instance.GetType().GetProperty(attribute.OptionCollection[0] as string)) != null)
                    {
                        return new StandardValuesCollection((ICollection)collection.GetValue(setup.Instance, null));
                    }
                    else
                    {
                        throw new NotImplementedException(message: "没有声明Collection属性");
                    }
                }
            }
        }
    }
}
