namespace SelsaRo.U8.IM.Common
{
    /// <summary>The change an arrival (IM25) or unarrival (IM26) makes to current stock.</summary>
    public enum CurrentStockChangeAction
    {
        Arrival_Add,
        Arrival_Modify,
        Arrival_AfterModify,
        Arrival_Del,
        Arrival_Close,
        Arrival_Open,
        UnArrival_Add,
        UnArrival_Modify,
        UnArrival_AfterModify,
        UnArrival_Del,
        UnArrival_Close,
        UnArrival_Open
    }
}
