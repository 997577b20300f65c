/*
 * Static presence checks for reference items, split over partial files by area. Each check takes
 * the item and not its key, so the lookup through the cache indexer happens at the caller, and a
 * check is true exactly when that lookup returned an item.
 */
namespace SelsaRo.U8.BAS.BE
{
    /// <summary>Whether a reference item a document names is there: the caches give null for a key their archive does not hold.</summary>
    public sealed partial class BASBEValidater
    {
        /// <summary>
        /// The private constructor means no instance is made; only the static members are used.
        /// </summary>
        private BASBEValidater() { }

        public static bool IsValidInventory(InventoryRefItem item) { return item != null; }
        public static bool IsValidPart(PartRefItem item) { return item != null; }
        /// <summary>
        /// BomRef's indexer gives null for a BOM id whose load returns no row, and this check turns
        /// that into false.
        /// </summary>
        public static bool IsValidBom(BomRefItem item) { return item != null; }
        public static bool IsValidRouting(RoutingRefItem item) { return item != null; }
        public static bool IsValidMetricUnit(MetricUnitRefItem item) { return item != null; }
        public static bool IsValidWarehouse(WarehouseRefItem item) { return item != null; }
        public static bool IsValidSalesOrder(SalesOrderRefItem item) { return item != null; }
        public static bool IsValidTrdSalesOrder(TrdSalesOrderRefItem item) { return item != null; }
        /// <summary>
        /// Both of ATPRuleRef's indexers, by id and by code, return null when the load finds no
        /// row.
        /// </summary>
        public static bool IsValidATPRule(ATPRuleRefItem item) { return item != null; }
        public static bool IsValidMoType(MoTypeRefItem item) { return item != null; }
        public static bool IsValidProLine(ProLineRefItem item) { return item != null; }
        public static bool IsValidWorkCenter(WorkCenterRefItem item) { return item != null; }
    }
}
