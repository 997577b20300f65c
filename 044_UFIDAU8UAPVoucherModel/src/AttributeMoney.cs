/*
 * Adds nothing to the double attribute and inherits all of its checks and XML output unchanged.
 */
using UFIDA.U8.UAP.Common;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 金额类型的实体属性类
    /// </summary>
    public class AttributeMoney : AttributeDouble
    {
        public AttributeMoney() : base() { }
    }
}
