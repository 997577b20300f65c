namespace SelsaRo.U8.SF.BF
{
    /// <summary>
    /// What happens to an operation transfer document, as the routing quantity procedures
    /// (Usp_SF_UpdMoRoutingBalQtyByTransFrom, Usp_SF_UpdMoRoutingQtyByTransFrom) take it in @v_type:
    /// 1 it is added, 2 it is deleted.
    /// </summary>
    public enum BFTransFormStatus
    {
        Add = 1,
        Delete = 2,
    }
}
