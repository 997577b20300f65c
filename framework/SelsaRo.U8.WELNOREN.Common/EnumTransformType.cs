namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>The direction of an operation transfer (column TransformType): 1 forward to a later operation, 2 back to an earlier one.</summary>
    public enum EnumTransformType
    {
        Forward = 1,
        FORWARD_TRANSFERRED = Forward,
        顺推 = Forward,
        Backward = 2,
        逆推 = Backward,
    }
}
