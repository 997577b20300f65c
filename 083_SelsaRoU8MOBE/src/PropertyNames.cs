/*
 * Name constants are declared as members of the partial order-line classes, so callers can compare
 * property and column names as strings. Each XxxStr constant holds exactly "Xxx", and each
 * __Property constant holds its own name. The values are literals, so renaming a property means
 * updating every constant that carries its text.
 */
namespace SelsaRo.U8.MO.BE
{
    // The names of the properties (the columns under them) that the screens check and copy by name.

    public abstract partial class OrderDetail
    {
        /// <summary>
        /// PartProLineDIdStr differs from PartProLineIdStr only by the D, and WcId also appears as
        /// __Property.WcId below.
        /// </summary>
        public const string WcIdStr = "WcId";
        public const string PartProLineIdStr = "PartProLineId";
        public const string PartProLineDIdStr = "PartProLineDId";
    }

    public partial class RemOrderDetail
    {
        /// <summary>
        /// These eight Str constants repeat __Property values of the same text, e.g. DaysStr and
        /// __Property.Days are both "Days". Either can be used in comparisons, but changing one
        /// alone makes them disagree.
        /// </summary>
        public const string FUSDStr = "FUSD";
        public const string LUSDStr = "LUSD";
        public const string FUCDStr = "FUCD";
        public const string LUCDStr = "LUCD";
        public const string OrgDaysStr = "OrgDays";
        public const string DaysStr = "Days";
        public const string DailyQtyStr = "DailyQty";
        public const string AuxDailyQtyStr = "AuxDailyQty";

        /// <summary>The names of the line's properties (and of the columns under them) that the collection copies and checks.</summary>
        public static class __Property
        {
            /// <summary>
            /// Entries follow ordinal, uppercase-first order, so LUSD comes before LeadTime and
            /// WIPType before WcId; keep that order when adding a name.
            /// </summary>
            public const string AuxDailyQty = "AuxDailyQty";
            public const string AuxUnitCode = "AuxUnitCode";
            public const string BomId = "BomId";
            public const string CopyMoDId = "CopyMoDId";
            public const string DailyQty = "DailyQty";
            public const string Days = "Days";
            public const string FUCD = "FUCD";
            public const string FUSD = "FUSD";
            public const string InvCode = "InvCode";
            public const string IsQc = "IsQc";
            public const string LUCD = "LUCD";
            public const string LUSD = "LUSD";
            public const string LeadTime = "LeadTime";
            public const string MDeptCode = "MDeptCode";
            public const string MoClass = "MoClass";
            public const string MoDId = "MoDId";
            public const string MoId = "MoId";
            public const string MoLotCode = "MoLotCode";
            public const string MoTypeId = "MoTypeId";
            public const string MoallocateSubObject = "MoallocateSubObject";
            public const string MrpQty = "MrpQty";
            public const string OpScheduleType = "OpScheduleType";
            public const string OrgDays = "OrgDays";
            public const string PartId = "PartId";
            public const string ReasonCode = "ReasonCode";
            public const string Remark = "Remark";
            public const string RoutingId = "RoutingId";
            public const string SoCode = "SoCode";
            public const string SoDId = "SoDId";
            public const string SoSeq = "SoSeq";
            public const string SoType = "SoType";
            public const string Status = "Status";
            public const string SupplyWhCode = "SupplyWhCode";
            public const string WIPType = "WIPType";
            public const string WcId = "WcId";
            public const string WhCode = "WhCode";
        }
    }

    public partial class MoallocateSub
    {
        /// <summary>
        /// PartIdStr has the same text as __Property.PartId, though it belongs to a different
        /// class.
        /// </summary>
        public const string SequenceStr = "Sequence";
        public const string PartIdStr = "PartId";
        public const string ReplaceFlagStr = "ReplaceFlag";
        public const string FactorStr = "Factor";
        public const string EffBegDateStr = "EffBegDate";
        public const string EffEndDateStr = "EffEndDate";
    }

    public partial class PartProlineDetail
    {
        public const string SubRoutingIdStr = "SubRoutingId";
    }
}
