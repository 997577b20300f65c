namespace SelsaRo.U8.EX.Common
{
    /// <summary>The ids of the ex_boolean enum table: a yes/no flag as vouchers keep it.</summary>
    public enum EnumEXBoolean
    {
        False = 0,
        True = 1
    }
}
