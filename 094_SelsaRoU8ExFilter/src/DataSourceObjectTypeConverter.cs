/*
 * Converts between strings and DataSourceObject for property editing. A string becomes a new
 * DataSourceObject built from the trimmed text, and a DataSourceObject becomes its Value string.
 * Any other source or target type is handed to the base TypeConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace SelsaRo.U8.Ex.Filter
{
    public class DataSourceObjectTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }

            return base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(DataSourceObject))
            {
                return true;
            }

            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                // Surrounding whitespace is removed before construction, so "  abc " yields a
                // DataSourceObject built from "abc".
                string view = ((string)value).Trim();
                return new DataSourceObject(view);
            }

            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is DataSourceObject)
            {
                // Only Value is returned, so any other state on the object, such as a loaded
                // dcView, is not part of the string.
                return ((DataSourceObject)value).Value;
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
