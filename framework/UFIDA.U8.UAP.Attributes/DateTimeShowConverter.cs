using System;
using System.ComponentModel;
using System.Globalization;

namespace UFIDA.U8.UAP.Attributes
{
    /// <summary>Shows a date value as yyyy-MM-dd; typed text is read as a date.</summary>
    public class DateTimeShowConverter : DateTimeConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is DateTime)
                return ((DateTime)value).ToString("yyyy-MM-dd");
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
