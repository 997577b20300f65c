/*
 * Gives the property grid a fixed list of three choices for the physical-table mode and
 * data-engine mode properties, through ListTypeConverter's GetValues.
 */
using System.Collections;
using System.ComponentModel;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 物理表模式和数据引擎模式的选项。
    /// </summary>
    public class DataModelTypeConverter : ListTypeConverter
    {
        protected override ICollection GetValues(ITypeDescriptorContext context)
        {
            return new string[] { "自动创建", "使用已存在的对象", "无" };
        }
    }
}
