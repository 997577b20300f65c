/*
 * Converts between RefU8Object and its Value text for designers. A string becomes a new object
 * that carries only the trimmed text, and an object turns back into its Value. All other
 * conversions are passed to the base TypeConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Drawing.Design;

namespace SelsaRo.U8.Ex.Filter
{

    public class RefU8ObjectTypeConverter : TypeConverter
    {
        #region Public Methods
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
            if (destinationType == typeof(RefU8Object))
            {
                return true;
            }

            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                string tempValue = ((string)value).Trim();
                // Only Value is set here; Row, Login and the column lists remain unset until they
                // are filled in elsewhere.
                return new RefU8Object(tempValue);
            }

            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is RefU8Object)
            {
                // A RefU8Object whose Value is null converts to null.
                return ((RefU8Object)value).Value;
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
        #endregion
    }

}
