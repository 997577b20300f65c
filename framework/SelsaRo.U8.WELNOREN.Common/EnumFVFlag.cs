namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>Whether a component's quantity is fixed or varies with the parent's (column FVFlag); 2 varies.</summary>
    public enum EnumFVFlag
    {
        FloatType = 2,
        变动型 = FloatType,
        // a fixed quantity, as the BOM entities name it
        Fix = 1,
        FixQty = Fix,
        // none chosen, as the component screen resets it
        NoUse = 0,
    }
}
