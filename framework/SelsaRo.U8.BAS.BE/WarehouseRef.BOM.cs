namespace SelsaRo.U8.BAS.BE
{
    public partial class WarehouseRef
    {
        /// <summary>Whether a warehouse a BOM component holds is there (null is not valid).</summary>
        public bool IsValidRefItem(WarehouseRefItem item)
        {
            return BASBEValidater.IsValidWarehouse(item);
        }
    }
}
