namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>
    /// Which BOM component lines a batch change takes, by their dates against the date given
    /// (column DateRange): all of them, those that began before it, those in effect on it, those
    /// still in effect after it; the batch screens name them in several ways.
    /// </summary>
    public enum EnumDateSelectRange
    {
        RECORD_INACTIVE = 0,
        Empty = RECORD_INACTIVE,
        RECORD_IN_EFFECT = 1,
        BeforeDate = RECORD_IN_EFFECT,
        EffBegDateBefore = RECORD_IN_EFFECT,
        RECORD_INEFFECTIVE_WHEN_ACTIVE = 2,
        today = RECORD_INEFFECTIVE_WHEN_ACTIVE,
        RECORD_WHEN_ACTIVE = 3,
    }
}
