namespace SelsaRo.U8.MPS.BE.InternalClass
{
    /// <summary>
    /// 上下文 业务实体类。
    /// </summary>
    class ContextBE : Framework.BE.BusinessItem
    {
    }
}
