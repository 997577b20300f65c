using System;
using System.Data;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>The order lines as the MPS demands name them: a sales order (SaleOrder) or a foreign trade order (PlanSO) line.</summary>
    public partial class SalesOrderRef
    {
        /// <summary>The names of the order line's columns that a demand copies.</summary>
        public static class SalesOrder
        {
            public const string DemandCodeProperty = "DemandCode";
        }

        /// <summary>The line of the order kind, code and line number; null when there is none.</summary>
        public SalesOrderRefItem this[EnumOrderType type, string soCode, int soSeq]
        {
            get
            {
                DataSet ds = type == EnumOrderType.PlanSO ? (DataSet)BASExecutor.BFExOrder_LoadByCode(soCode, soSeq, this) : BASExecutor.BFSalesOrder_LoadByCode(soCode, soSeq, this);
                DataRow row = RefRows.First(ds);
                return row == null ? null : new SalesOrderRefItem(row);
            }
        }

        /// <summary>The line of the demand's kind (a foreign trade order, or else a sales order) by its line id.</summary>
        public SalesOrderRefItem this[EnumSoType type, int soDId]
        {
            get
            {
                if (type != EnumSoType.EnumForeign) return this[soDId];
                DataRow row = RefRows.First(BASExecutor.BFExOrder_LoadById(soDId, this));
                return row == null ? null : new SalesOrderRefItem(row);
            }
        }
    }

    public partial class SalesOrderRefItem
    {
        public string OrderCode { get { return RefRows.Text(DataRow, "SoCode"); } }
        public int OrderId { get { return RefRows.Int(DataRow, "SoId"); } }
        public int OrderDId { get { return RefRows.Int(DataRow, "SoDId"); } }
        public string DemandCode { get { return RefRows.Text(DataRow, "DemandCode"); } }
        public string InvCode { get { return RefRows.Text(DataRow, "InvCode"); } }
    }

    public partial class ReasonRefItem
    {
        /// <summary>The reason's type (column iReasontype).</summary>
        public int ReasonType { get { return RefRows.Int(DataRow, "iReasontype"); } }
    }

    public partial class InventoryRefItem
    {
        /// <summary>The sales unit of the inventory.</summary>
        public string SAComUnitCode { get { return RefRows.Text(DataRow, "SAComUnitCode"); } }

        public MetricUnitRefItem SAComMetricUnit
        {
            get { return SAComUnitCode == null ? null : MetricUnitRef.Instance[SAComUnitCode]; }
        }

        /// <summary>Whether a forecast of the inventory is expanded through its BOM.</summary>
        public bool IsForecastExpand { get { return RefRows.Int(DataRow, "IsForecastExpand") != 0; } }

        /// <summary>The inventory's cumulative lead time in days.</summary>
        public int AccuLeadTime { get { return RefRows.Int(DataRow, "AccuLeadTime"); } }
    }

    public partial class MetricUnitRefItem
    {
        /// <summary>The kind of the unit's group (EnumGroupType as a number).</summary>
        public int GroupType
        {
            get
            {
                MetricGroupRefItem group = GroupCode == null ? null : MetricGroupRef.Instance[GroupCode];
                return group == null ? 0 : (int)group.GroupType;
            }
        }
    }

    public sealed partial class BASBEValidater
    {
        public static bool IsValidTimeFence(TimeFenceRefItem item) { return item != null; }
        public static bool IsValidTimeBucket(TimeBucketRefItem item) { return item != null; }
        public static bool IsValidPlanCode(PlanCodeRefItem item) { return item != null; }
        public static bool IsValidForecastVersion(ForecastVersionRefItem item) { return item != null; }
        public static bool IsValidDemandCode(DemandCodeRefItem item) { return item != null; }
        public static bool IsValidMpsPlanProject(MpsPlanProjectRefItem item) { return item != null; }
    }

    public partial class PartRefItem
    {
        /// <summary>The part's safety stock.</summary>
        public decimal SafeQty { get { return RefRows.Decimal(DataRow, "SafeQty"); } }

        /// <summary>The part's free item index (1 to 10).</summary>
        public string GetFreeItemValue(int index)
        {
            return PartFreeItems[index];
        }
    }
}
