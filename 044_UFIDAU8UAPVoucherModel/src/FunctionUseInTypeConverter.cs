/*
 * Gives a property grid a fixed, exclusive drop-down of three display strings that describe where
 * a function appears, so only these strings can be chosen.
 */
using System.ComponentModel;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 枚举类型转换
    /// </summary>
    class FunctionUseInTypeConverter : TypeConverter
    {
        /// <summary>
        /// 初始化<see cref="FunctionUseInTypeConverter"/> 类的新实例
        /// </summary>
        public FunctionUseInTypeConverter()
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

            // The list order is the display order; it does not follow the order in which
            // FunctionState declares its members.
            string[] values = new string[3] { "工具栏和右键菜单", "仅工具栏", "仅右键菜单" };
            return new TypeConverter.StandardValuesCollection(values);
        }
    }
}
