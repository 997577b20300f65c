using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.IM.Common;
using System.Data;

namespace SelsaRo.U8.IM.Server.BusinessObject.Interface
{
    /// <summary>
    /// 关闭业务对象接口
    /// 
    /// 名称：ICloseBO
    /// 创建时间：2008-12-17
    /// 简要说明：
    /// 
    /// 该类主要用于关闭业务处理实现用。
    /// </summary>
    public interface ICloseBO
    {
        /// <summary>
        /// 关闭单据
        /// </summary>
        /// <param name="data"></param>
        void Close(DataSet data);

        /// <summary>
        ///  打开单据
        /// </summary>
        /// <param name="data"></param>
        void Open(DataSet data);

        /// <summary>
        /// 关闭检查
        /// </summary>
        /// <param name="data"></param>
        void CloseCheck(DataSet data);
    }
}
