namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>The keys of the data an order screen hands its allocation screen: the order's DataSet, the lines whose allocations are loaded, the editing mode.</summary>
    public enum EnumOrderMoAllocateHashKey
    {
        EntityDataSet,
        EntityMoDIdList,
        EntryBillEditingMode,
    }
}
