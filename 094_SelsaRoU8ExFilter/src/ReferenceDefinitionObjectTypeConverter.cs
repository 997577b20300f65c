/*
 * Converts between strings and ReferenceDefinitionObject for design-time property editing. A
 * string becomes a new object holding the trimmed text, and an object converts to a string as its
 * Value.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Resources;

namespace SelsaRo.U8.Ex.Filter
{
	/// <summary>
	/// Summary description for ReferenceDefinitionObjectTypeConverter.
	/// </summary>
	public class ReferenceDefinitionObjectTypeConverter:TypeConverter
	{

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			if(sourceType==typeof(string))
				return true;

			return base.CanConvertFrom (context,sourceType);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			// Answers true for a ReferenceDefinitionObject target; the base converter decides
			// every other target type.
			if(destinationType==typeof(ReferenceDefinitionObject))
				return true;
			return base.CanConvertTo (context,destinationType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			if(value is string)
			{
				// For example, "  ABC " yields an object whose Value is "ABC". Other input types
				// go to the base converter.
				string v=((string)value).Trim();
				
				ReferenceDefinitionObject rdo=new ReferenceDefinitionObject(v );
				return rdo;
			}	
			return base.ConvertFrom (context,culture,value);
		}
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if(destinationType==typeof(string)&&value is ReferenceDefinitionObject)
				return ((ReferenceDefinitionObject)value).Value;
			return base.ConvertTo (context, culture, value, destinationType);
		}
	}
}
