using System;
using System.Data;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>The inventory archive as the production orders read it: the items of many parts at once.</summary>
    public partial class InventoryRef
    {
        public bool IsValidRefItem(InventoryRefItem item)
        {
            return item != null;
        }

        /// <summary>Loads the inventories of the parts into the cache in one call.</summary>
        public void LoadByPartIds(int[] partIds)
        {
            InventoryDs ds = BASExecutor.BFInventory_LoadByPartIds(partIds, this);
            if (ds == null || ds.Tables.Count == 0) return;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                _AddItem((string)row["InvCode"], new InventoryRefItem(row));
            }
        }
    }

    /// <summary>The columns of an inventory that the production orders read (those of the BAS inventory commands).</summary>
    public partial class InventoryRefItem
    {
        private object __Value(string column)
        {
            return DataRow.Table.Columns.Contains(column) ? DataRow[column] : DBNull.Value;
        }

        private string __Text(string column)
        {
            object v = __Value(column);
            return v is DBNull ? null : (string)v;
        }

        private bool __Flag(string column)
        {
            object v = __Value(column);
            return !(v is DBNull) && Convert.ToBoolean(v);
        }

        private int __Int(string column)
        {
            object v = __Value(column);
            return v is DBNull ? 0 : Convert.ToInt32(v);
        }

        private decimal __Decimal(string column)
        {
            object v = __Value(column);
            return v is DBNull ? 0 : Convert.ToDecimal(v);
        }

        public string InvAddCode { get { return __Text("InvAddCode"); } }
        public string InvName { get { return __Text("InvName"); } }
        public string InvStd { get { return __Text("InvStd"); } }
        public string Policy { get { return __Text("Policy"); } }

        /// <summary>The unit group: 0 a single unit, 1 a fixed rate, 2 a floating rate (EnumInvGroupType).</summary>
        public int GroupType { get { return __Int("GroupType"); } }
        public string GroupCode { get { return __Text("GroupCode"); } }
        public string ComUnitCode { get { return __Text("ComUnitCode"); } }

        /// <summary>The production unit.</summary>
        public string MOComUnitCode { get { return __Text("MOComUnitCode"); } }
        public bool QcFlag { get { return __Flag("Qcflag"); } }
        public string WhCode { get { return __Text("WhCode"); } }
        public string MDept { get { return __Text("MDept"); } }
        public int LeadTime { get { return __Int("LeadTime"); } }
        public decimal VLeadTime { get { return __Decimal("VLeadTime"); } }
        public decimal VBase { get { return __Decimal("VBase"); } }
        public bool RoundFlag { get { return __Flag("RoundFlag"); } }
        public int WIPType { get { return __Int("WIPType"); } }
        public EnumProMPSFlag MpsFlag { get { return (EnumProMPSFlag)__Int("MpsFlag"); } }
        public bool IsLot { get { return __Flag("IsLot"); } }
        public bool IsTrack { get { return __Flag("IsTrack"); } }
        public decimal ChangeRate { get { return __Decimal("ChangeRate"); } }

        public PartAttribute InvAttr { get { return new PartAttribute(DataRow); } }
        public PartOption PartOption { get { return new PartOption(DataRow); } }
        public ATPCheckInfo ATPCheck { get { return new ATPCheckInfo(DataRow); } }

        /// <summary>Whether free item 1 to 10 is kept for the inventory; index 0 is unused.</summary>
        public FreeItemDef FreeItemDefinition
        {
            get
            {
                bool[] flags = new bool[11];
                for (int i = 1; i <= 10; i++) flags[i] = __Flag("Free" + i);
                return new FreeItemDef(flags);
            }
        }

        /// <summary>The inventory's own defined items 1 to 16 (columns Define1 to Define16).</summary>
        public UserDefinedItems InvDefined
        {
            get { return new UserDefinedItems(DataRow, null); }
        }

        public DateTime SubDate
        {
            get { return Convert.ToDateTime(__Value("SubDate")); }
        }

        public bool IsInvQuality
        {
            get { return __Flag("IsInvQuality"); }
        }

        /// <summary>How the inventory is supplied to an order by default (its WIPType).</summary>
        public EnumWIPType SupplyType
        {
            get { return (EnumWIPType)WIPType; }
        }

        /// <summary>The unit group (GroupType) as its kind: a single unit, a fixed or a floating rate.</summary>
        public EnumMetricType MetricType
        {
            get { return (EnumMetricType)GroupType; }
        }

        public MetricUnitRefItem ComMetricUnit
        {
            get { return ComUnitCode == null ? null : MetricUnitRef.Instance[ComUnitCode]; }
        }

        public MetricUnitRefItem MOComMetricUnit
        {
            get { return MOComUnitCode == null ? null : MetricUnitRef.Instance[MOComUnitCode]; }
        }

        public WarehouseRefItem Warehouse
        {
            get { return WhCode == null ? null : WarehouseRef.Instance[WhCode]; }
        }
    }

    /// <summary>What kind of part an inventory is (columns IsAto, IsPto, IsModel, ...).</summary>
    public partial class PartAttribute
    {
        private readonly DataRow __row;

        public PartAttribute(DataRow row)
        {
            __row = row;
        }

        private bool __Flag(string column)
        {
            return __row.Table.Columns.Contains(column) && !__row.IsNull(column) && Convert.ToBoolean(__row[column]);
        }

        public bool IsAto { get { return __Flag("IsAto"); } }
        public bool IsPto { get { return __Flag("IsPto"); } }
        public bool IsModel { get { return __Flag("IsModel"); } }
        public bool IsOptionClass { get { return __Flag("IsOptionClass"); } }
        public bool IsReM { get { return __Flag("IsReM"); } }
        public bool IsMom { get { return __Flag("IsMom"); } }
        public bool IsPur { get { return __Flag("IsPur"); } }
        public bool IsSub { get { return __Flag("IsSub"); } }
        public bool IsPlan { get { return __Flag("IsPlan"); } }

        /// <summary>A standard part: no model, option class or configured (ATO/PTO) part.</summary>
        public bool IsStandard
        {
            get { return !IsModel && !IsOptionClass && !IsAto && !IsPto; }
        }
    }

    /// <summary>Where an inventory may stand (columns BeMOrder, BeBomComponent, ...).</summary>
    public class PartOption
    {
        private readonly DataRow __row;

        public PartOption(DataRow row)
        {
            __row = row;
        }

        private bool __Flag(string column)
        {
            return __row.Table.Columns.Contains(column) && !__row.IsNull(column) && Convert.ToBoolean(__row[column]);
        }

        public bool BeMOrder { get { return __Flag("BeMOrder"); } }
        public bool BeBomParent { get { return __Flag("BeBomParent"); } }
        public bool BeBomComponent { get { return __Flag("BeBomComponent"); } }

        public int OverDays
        {
            get { return __row.Table.Columns.Contains("OverDays") && !__row.IsNull("OverDays") ? Convert.ToInt32(__row["OverDays"]) : 0; }
        }
    }

    /// <summary>Whether an inventory's availability is checked (ATPCheckable), and by which rule (ATPId).</summary>
    public class ATPCheckInfo
    {
        private readonly DataRow __row;

        public ATPCheckInfo(DataRow row)
        {
            __row = row;
        }

        public bool Checkable
        {
            get { return __row.Table.Columns.Contains("ATPCheckable") && !__row.IsNull("ATPCheckable") && Convert.ToInt32(__row["ATPCheckable"]) != 0; }
        }

        /// <summary>The rule; null when the inventory names none.</summary>
        public ATPRuleRefItem ATPRule
        {
            get { return !__row.Table.Columns.Contains("ATPId") || __row.IsNull("ATPId") ? null : ATPRuleRef.Instance[Convert.ToInt32(__row["ATPId"])]; }
        }
    }
}
