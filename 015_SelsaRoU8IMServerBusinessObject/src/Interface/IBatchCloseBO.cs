namespace SelsaRo.U8.IM.Server.BusinessObject.Interface
{
    /// <summary>
    /// 批量关闭接口
    /// 
    /// 名称：IBatchCloseBO
    /// 创建时间：2008-12-17
    /// 简要说明：
    /// 
    /// 该类主要是批量关闭的接口方法部分，具体参见实现类里的方法。
    /// </summary>
    public interface IBatchCloseBO
    {
        /// <summary>
        /// 批量关闭
        /// </summary>
        /// <param name="args"></param>
        void BatchClose(SelsaRo.U8.EX.Common.Args.CloseArgs[] args);

        /// <summary>
        /// 批量重开
        /// </summary>
        /// <param name="args"></param>
        void BatchOpen(SelsaRo.U8.EX.Common.Args.CloseArgs[] args);
    }
}
