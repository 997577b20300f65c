namespace SelsaRo.U8.WELNOREN.DP.DisplayEnum.LiaisonEnum
{
    /// <summary>A yes/no choice of a screen, in the values of the boolean display type (no 0, yes 1).</summary>
    public enum LiaisonType
    {
        No = 0,
        Yes = 1,
    }
}
