namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>Whether a line of a list screen is chosen.</summary>
    public enum EnumDPSelectType
    {
        enumDPUnSelected = 0,
        enumDPSelected = 1,
    }
}
