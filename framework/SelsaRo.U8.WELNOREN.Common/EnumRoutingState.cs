namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>
    /// The state of a product routing (column Status): 1 not yet released (editing), 3 released,
    /// 4 closed; closing keeps the former state in OrgStatus.
    /// </summary>
    public enum EnumRoutingState
    {
        NotAvailable = 1,
        NA = NotAvailable,
        NotActive = NotAvailable,
        Editing = NotAvailable,
        Opened = 3,
        OP = Opened,
        Released = Opened,
        ChangeComplete = Opened,
        State3 = Opened,
        Closed = 4,
        CL = Closed,
        Close = Closed,
    }
}
