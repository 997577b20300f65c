namespace SelsaRo.U8.IM.Framework.Auth
{
    /// <summary>The archive one code is checked against: a department, a business person (Operator) or a voucher maker (COperator).</summary>
    public enum DataAuthEnum
    {
        Department,
        Operator,
        COperator
    }
}
