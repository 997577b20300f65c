/*
 * Offers the two fixed line-mode choices, single line or multi-line, as drop-down values.
 */
using System.Collections;
using System.ComponentModel;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 实体的行模式：单行或多行。
    /// </summary>
    public class LineModelTypeConverter : ListTypeConverter
    {
        protected override ICollection GetValues(ITypeDescriptorContext context)
        {
            return new string[] { "单行", "多行" };
        }
    }
}
