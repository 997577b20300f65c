namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>Which component lines a mass replacement takes by date: all, those in effect on the date, those that begin after it.</summary>
    public enum EnumBomRangeSelection
    {
        All = 0,
        Current = 1,
        Future = 2,
    }
}
