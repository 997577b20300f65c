using System.Collections;

namespace SelsaRo.U8.IM.Server.BusinessObject.Interface
{
    /// <summary>
    /// 供应商存货价格档案维护
    /// </summary>
    public interface IVendorInventoryPriceBO
    {
        /// <summary>
        /// 查询存货供应商价格
        /// </summary>
        decimal QueryVendorInventoryPrice(Hashtable param);
    }
}
