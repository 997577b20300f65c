namespace SelsaRo.U8.IM.Client.Enum
{
    /// <summary>The kind of an inventory's unit group (igrouptype): Single is a group of one unit, with no second quantity.</summary>
    public enum InventoryGroupTypeEnum
    {
        Single = 0
    }
}
