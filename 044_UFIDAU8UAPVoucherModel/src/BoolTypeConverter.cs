/*
 * Converts between bool and the two labels 是 and 否, so boolean properties show those labels in a
 * property grid with a drop-down of just those two values.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace UFIDA.U8.UAP.Voucher.Model
{
	/// <summary>
	/// BoolTypeConverter 的摘要说明。
	/// </summary>
	public class BoolTypeConverter:TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			if (sourceType == typeof(string)) return true;
			return base.CanConvertFrom(context, sourceType);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(string)) return true;
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value.GetType() == typeof(string))
			{
				// Only 是 yields true; 否 and any other string yield false. ToLower has no effect on
				// these labels.
				if (((string)value).ToLower() == "是") return true;
				else if(((string)value).ToLower()=="否") return false;
                else return false;
			}
			// Input that is not a string is left to the base TypeConverter.
			return base.ConvertFrom(context,culture,value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string))
			{
				return ((bool)value)?"是":"否";
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}
		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			// Offering true and false as standard values makes the grid show a drop-down. Its
			// entries pass through ConvertTo, so they appear as 是 and 否.
			bool[] Vals={true,false};
			return new StandardValuesCollection(Vals);
		}
	}
}
