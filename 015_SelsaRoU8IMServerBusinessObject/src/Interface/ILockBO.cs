using System.Data;
using SelsaRo.U8.IM.Common;

namespace SelsaRo.U8.IM.Server.BusinessObject.Interface
{
    /// <summary>
    /// 单据锁定业务对象接口
    /// 
    /// 名称：ILockBO
    /// 创建时间：2008-12-17
    /// 简要说明：
    /// 
    /// 此类主要是锁定单据相关的接口，供实现类使用。
    /// </summary>
    public interface ILockBO
    {
        /// <summary>
        /// 单据加锁
        /// </summary>
        /// <param name="data"></param>
        void Lock(DataSet data);

        /// <summary>
        /// 单据解锁
        /// </summary>
        /// <param name="data"></param>
        void UnLock(DataSet data);
    }
}
