/*
 * Declares batch audit and unaudit operations over arrays of ImAuditArgs, each call also taking a
 * UFBizException supplied by the caller.
 */
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Common.args;
using SelsaRo.U8.EX.Framework.ExceptionProNet;

namespace SelsaRo.U8.IM.Server.BusinessObject.Interface
{
    /// <summary>
    /// 名称：IBatchAuditBO
    /// 创建时间：2008-12-18
    /// 简要说明：
    /// 
    /// 此类主要是到货单批量审核，相应方法和其他一样，更多细节参见实现类BO的批量
    /// 审核方法
    /// </summary>
    public interface IBatchAuditBO
    {
        /// <summary>
        /// The Voucher-suffixed variants share the plain methods' signatures; ufe is passed in, not
        /// returned.
        /// </summary>
        void BatchAuditVoucher(ImAuditArgs[] args, UFBizException ufe);

        void BatchUnAuditVoucher(ImAuditArgs[] args, UFBizException ufe);

        void BatchAudit(ImAuditArgs[] args, UFBizException ufe);

        void BatchUnAudit(ImAuditArgs[] args, UFBizException ufe);

    }
}
