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
            // Contains matches by type and then by Attribute.Equals, which compares field values,
            // not only the attribute type.
            if (!props.Attributes.Contains(new OptionCollectionAttribute()))
            {
                throw new NotImplementedException(message: "必须应用OptionCollectionAttribute 特性");
            }
            else
            {
                OptionCollectionAttribute attribute = props.Attributes[typeof(OptionCollectionAttribute)]
                    as OptionCollectionAttribute;

                // A non-empty option list is used as it stands, with no lookup on the edited
                // object.
                if (attribute.OptionCollection.Count > 0)
                {
                    return new StandardValuesCollection(attribute.OptionCollection);
                }
                else
                {
                    PropertyInfo collection;
                    // This looks up a public property by name on the edited object. Its value must
                    // implement ICollection, or the cast throws.
                    if (setup.Instance != null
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
