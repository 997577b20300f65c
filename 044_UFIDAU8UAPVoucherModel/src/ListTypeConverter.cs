/*
 * Base for string properties edited through a drop-down. A subclass supplies the items in
 * GetValues, and they are requested again each time the standard values are read.
 */
using System.Collections;
using System.ComponentModel;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 下拉选择的文本属性：只能从 GetValues 给出的列表中选择。
    /// </summary>
    public abstract class ListTypeConverter : StringConverter
    {
        protected abstract ICollection GetValues(ITypeDescriptorContext context);

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Returning true makes the values exclusive, so the property grid accepts only listed
        /// entries and no free text.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(GetValues(context));
        }
    }
}
