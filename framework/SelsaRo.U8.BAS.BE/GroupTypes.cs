namespace SelsaRo.U8.BAS.BE
{
    /// <summary>The unit groups of an inventory (InventoryRefItem.GroupType): 0, a single unit, is the group of an item with no inspection unit.</summary>
    public static class GroupTypes
    {
        public const int Service = 0;
    }
}
