namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>The class of a production order in a query (column MoClass); the screens show it by value.</summary>
    public enum EnumMoClassQuery
    {
        // a planned and an unplanned normal order, and a rework order
        MOMO = 1,
        MOUR = 2,
        MOPO = 3,
    }
}
