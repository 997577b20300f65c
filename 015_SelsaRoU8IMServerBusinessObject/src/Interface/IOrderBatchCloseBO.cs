using SelsaRo.U8.EX.Common.Args;

namespace SelsaRo.U8.IM.Server.BusinessObject.Interface
{
    /// <summary>
    /// 委外入库单的批量关闭
    /// 
    /// 名称：IOrderBatchCloseBO
    /// 创建时间：2008-12-17
    /// 简要说明：
    /// 原有批量关闭接口IBatchCloseBO，在IM中IBatchCloseBO被实现为三套方案，为减小影响，
    /// 增加批量关闭接口IOrderBatchCloseBO，专门用于实现委外入出库单批量关闭
    /// </summary>
    public interface IOrderBatchCloseBO:IBatchCloseBO
    {
        /// <summary>
        /// 关闭后数量检查
        /// </summary>
        /// <param name="args"></param>
        /// <param name="showSumType"></param>
        void CloseCheck(CloseArgs[] args, bool showSumType);
        /// <summary>
        /// 批量关闭
        /// </summary>
        /// <param name="args"></param>
        void BatchCloseVoucher(CloseArgs[] args);
        /// <summary>
        /// 批量重开
        /// </summary>
        /// <param name="args"></param>
        void BatchOpenVoucher(CloseArgs[] args);
    }
}
