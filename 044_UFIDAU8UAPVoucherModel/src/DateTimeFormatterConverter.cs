/*
 * Makes a string property pick its date format from a drop-down list, mapping each shown entry
 * (View) to the value it stores (format) by array index. GetStandardValues fills the list and
 * replaces both arrays with those of the AttributeLongDateTime being edited. ConvertFrom and
 * ConvertTo then translate through whichever arrays were loaded last. Until GetStandardValues
 * runs, the two default arrays are identical, so both conversions return their input unchanged.
 */
using System;
using System.ComponentModel;
using UFIDA.U8.UAP.Voucher.DataAccess;
using System.ComponentModel.Design;

namespace UFIDA.U8.UAP.Voucher.Model
{
    public class DateTimeFormatterConverter : StringConverter
    {
        /// <summary>
        /// 获得一个值，该值指示是否能够通过指定格式获得属性的可能值。
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        /// <summary>
        /// Stored values, paired by index with View, so both arrays must keep the same length and
        /// order.
        /// </summary>
        String[] format = new string[] { "yyyy-mm-dd", "mm-dd-yyyy", "dd-mm-yyyy" };
        /// <summary>
        /// Display text for the entry of format at the same index.
        /// </summary>
        string[] View = new string[] { "yyyy-mm-dd", "mm-dd-yyyy", "dd-mm-yyyy" };
        /// <summary>
        /// 获得一组该类型所允许的标准值,并从中选择属性值
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // context.Instance is the object being edited; only an AttributeLongDateTime supplies
            // lists, and any other instance gets null, so no drop-down is offered.
            AttributeLongDateTime attribute = context.Instance as AttributeLongDateTime;
            if (attribute != null)
            {
                // Replaces the converter's own arrays, so later conversions use the lists of the
                // attribute shown most recently.
                this.format = attribute.format;
                this.View = attribute.View;
                // The list shows format entries; ConvertTo maps them to View text when they are
                // displayed.
                return new TypeConverter.StandardValuesCollection(this.format);
            }
            return null;
        }

        /// <summary>
        /// 是否下拉列表中必须选择某项
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // False lets the grid accept typed text, but ConvertFrom still rejects any text that
            // is not an entry of View.
            return false;
        }

        /// <summary>
        /// 如果转换器可以将对象从给定类型转换为转换器的类型，则为 true；否则为 false。
        /// </summary>
        /// <param name="context"></param>
        /// <param name="sourceType"></param>
        /// <returns></returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string)) return true;
            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Searches View for the text and returns the format entry at the same index; with the
        /// defaults, "mm-dd-yyyy" matches index 1 and returns format[1], "mm-dd-yyyy".
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            //如果对象转换类型是String
            if (value.GetType() == typeof(string))
            {
                for (int i = 0; i < View.Length; i++)
                {
                    if (View[i] == System.Convert.ToString(value))
                    {
                        return format[i];
                    }
                }
                // Text that matches no View entry, including an empty string, ends here and is
                // rejected with a message asking for a choice from the list.
                throw new Exception("请从下拉列表中选择");
            }
            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// 如果转换器可以将指定上下文中的对象转换为提供的类型，则为 true；否则为 false
        /// </summary>
        /// <param name="context"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string)) return true;
            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// The reverse of ConvertFrom: finds the stored value in format and returns the View entry
        /// at the same index.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                for (int i = 0; i < format.Length; i++)
                {
                    if (format[i] == System.Convert.ToString(value))
                    {
                        return View[i];
                    }
                }
            }
            // Reached for non-string targets or values not found in format; StringConverter's base
            // then handles it, which for a string target gives the value's own text.
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
