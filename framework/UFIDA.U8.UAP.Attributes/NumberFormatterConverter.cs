/*
 * Gives the property grid a drop-down list of common number formats while still accepting any
 * other typed format string.
 */
using System.ComponentModel;

namespace UFIDA.U8.UAP.Attributes
{
    /// <summary>Offers the usual number display formats; any other format may be typed.</summary>
    public class NumberFormatterConverter : StringConverter
    {
        private static readonly string[] Formats = new string[] { "", "0", "0.00", "#,##0", "#,##0.00", "#,##0.0000", "0.00%" };

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Not exclusive, so the grid accepts text that is not in the list.
            return false;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(Formats);
        }
    }
}
