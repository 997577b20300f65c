/*
 * Declares batch lock and unlock operations on vouchers, each taking an ImLockArgs array and a
 * caller-supplied UFBizException.
 */
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Common.args;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
namespace SelsaRo.U8.IM.Server.BusinessObject.Interface
{
    /// <summary>
    /// 名称：IBatchLockBO
    /// 创建时间：2008-12-18
    /// 简要说明：
    /// 
    /// 此类主要是到货单批量锁定解锁相关的方法，详细含义参照实现类 BO层的批量锁定和批量解锁的实现
    /// </summary>
    public interface IBatchLockBO
    {
        /// <summary>
        /// Lock and unlock come in Voucher-suffixed and plain pairs with identical signatures.
        /// </summary>
        void BatchLockVoucher(ImLockArgs[] args, UFBizException ufe);

        void BatchUnLockVoucher(ImLockArgs[] args, UFBizException ufe);

        void BatchLock(ImLockArgs[] args, UFBizException ufe);

        void BatchUnLock(ImLockArgs[] args, UFBizException ufe);
    }
}
