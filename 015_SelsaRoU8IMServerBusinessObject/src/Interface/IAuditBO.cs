using System.Data;
using SelsaRo.U8.IM.Common;
namespace SelsaRo.U8.IM.Server.BusinessObject.Interface
{
    /// <summary>
    /// 名称：IAuditBO
    /// 创建时间：2008-12-18
    /// 简要说明：
    /// 审核相关接口
    /// 此类主要是出入库单审核相关的方法，具体参见实现类用。
    /// </summary>
    public interface IAuditBO
    {
        /// <summary>
        /// 审核
        /// </summary>
        /// <param name="data"></param>
        void Audit(DataSet data);

        /// <summary>
        /// 取消审核
        /// </summary>
        /// <param name="data"></param>
        void UnAudit(DataSet data);
    }
}
