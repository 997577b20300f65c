/*
 * Splits an int into three slots according to its lowest three bits.
 */
namespace SelsaRo.U8.MO.DAC
{
    /// <summary>
    /// 用于内部数据处理
    /// 只在MO.DAC类中使用
    /// 
    /// </summary>
    internal class InternalUtils
    {
        /// <summary>
        /// 解析工单类型
        /// </summary>
        /// <param name="value">工单类型值</param>
        /// <returns>工单类型数组</returns>
        public static int[] ParseMoClass(int value)
        {
            // Bit 1 sets slot 0 to 1, bit 2 sets slot 1 to 2, and bit 4 sets slot 2 to 3; unset
            // slots stay 0, so value 5 gives {1, 0, 3}.
            int[] rtn = new int[3];

            int tmpvalue = value;
            if ((tmpvalue & 1) > 0)
            {
                rtn[0] = 1;
            }
            if ((tmpvalue & 2) > 0)
            {
                rtn[1] = 2;
            }
            if ((tmpvalue & 4) > 0)
            {
                rtn[2] = 3;
            }

            return rtn;
        }
    }
}
