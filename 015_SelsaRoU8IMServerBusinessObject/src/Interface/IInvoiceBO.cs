/*
 * Declares creating a new invoice DataSet for a given invoice type code.
 */
using System.Data;

using SelsaRo.U8.IM.Common;
using SelsaRo.U8.EX.Common;

namespace SelsaRo.U8.IM.Server.BusinessObject.Interface
{
    /// <summary>
    /// 名称：IInvoiceBO
    /// 创建时间：2008-12-17
    /// 简要说明：
    /// 
    /// 该类主要是发票相关的接口，供实现类使用。
    /// </summary>
    public interface IInvoiceBO
    {
        DataSet Create(int invoicetype);
    }
}
