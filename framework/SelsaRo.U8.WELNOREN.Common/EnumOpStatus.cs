namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>
    /// The quantity of an operation that a transfer moves (column OpStatus), as the operation
    /// transfer commands read it: 1 machining, 2 declared, 3 qualified, 4 refused, 5 scrapped.
    /// </summary>
    public enum EnumOpStatus
    {
        Start = 1,
        START = Start,
        开始 = Start,
        Declared = 2,
        ONGOING = Declared,
        报工 = Declared,
        Over = Declared,
        Qualified = 3,
        QUALITY = Qualified,
        合格 = Qualified,
        Refused = 4,
        ABIDE = Refused,
        拒收 = Refused,
        Scrapped = 5,
        DISTENSION = Scrapped,
        报废 = Scrapped,
    }
}
