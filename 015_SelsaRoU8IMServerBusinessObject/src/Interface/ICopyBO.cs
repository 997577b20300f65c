using System.Data;
using SelsaRo.U8.IM.Common;
namespace SelsaRo.U8.IM.Server.BusinessObject.Interface
{
    /// <summary>
    /// 复制业务对象接口
    /// 
    /// 名称：ICopyBO
    /// 创建时间：2008-12-17
    /// 简要说明：
    /// 
    /// 此类主要是复制相关的接口，供实现类使用。
    /// </summary>
    public interface ICopyBO
    {
        /// <summary>
        /// 复制单据
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        DataSet Copy(DataSet ds);
    }
}
