/*
 * Gives a property grid a fixed drop-down of nine comparison-operator names. The list is
 * exclusive, so only these strings can be picked and free text cannot be typed.
 */
using System.ComponentModel;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 枚举类型转换
    /// </summary>
    class CompareOperatorTypeConvert : TypeConverter
    {
        /// <summary>
        /// 初始化	<see cref="CompareOperatorTypeConvert"/> 类的新实例
        /// </summary>
        public CompareOperatorTypeConvert()
            : base()
        {
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {

            // The entries are plain display strings; no conversion to or from an enum happens
            // here, and their order is the order shown.
            string[] values = new string[9] { "等于", "大于", "小于", "大于或等于", "小于或等于", "不等于", "包含", "左包含", "右包含" };
            return new TypeConverter.StandardValuesCollection(values);
        }
    }
}
