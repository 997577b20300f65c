/*
 * Offers the primary key type names from EnumConvert as drop-down values.
 */
using System.Collections;
using System.ComponentModel;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 实体主键的数据类型。
    /// </summary>
    public class PkTypeListConverter : ListTypeConverter
    {
        protected override ICollection GetValues(ITypeDescriptorContext context)
        {
            return EnumConvert.PrimaryKeyTypeToStringList();
        }
    }
}
