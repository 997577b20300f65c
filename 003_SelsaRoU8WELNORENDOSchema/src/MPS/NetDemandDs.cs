// NetDemandDs: the names of its NetDemand columns as the net demand entity sets them, and the
// columns the entity reads that the designer part does not declare as row properties.
using System;

namespace SelsaRo.U8.WELNOREN.DOSchema.MPS
{
    public partial class NetDemandDs
    {
        public partial class NetDemandDataTable
        {
            /// <summary>
            /// Each constant holds a column name spelled as its own name without the Property
            /// suffix; for example, ProcQtyProperty is "ProcQty". The row properties below spell
            /// the same names as string literals, so renaming a column means changing both places.
            /// </summary>
            public const string CrdQtyProperty = "CrdQty";
            public const string DemandCodeProperty = "DemandCode";
            public const string DemandIdProperty = "DemandId";
            public const string FirmDateProperty = "FirmDate";
            public const string FirmUserProperty = "FirmUser";
            public const string LUCDProperty = "LUCD";
            public const string LUSDProperty = "LUSD";
            public const string ManualFlagProperty = "ManualFlag";
            public const string PartIdProperty = "PartId";
            public const string PlanCodeProperty = "PlanCode";
            public const string PlanQtyProperty = "PlanQty";
            public const string ProcQtyProperty = "ProcQty";
            public const string ProjectIdProperty = "ProjectId";
            public const string SoCodeProperty = "SoCode";
            public const string SoDIdProperty = "SoDId";
            public const string SoIdProperty = "SoId";
            public const string SoSeqProperty = "SoSeq";
            public const string SoTypeProperty = "SoType";
            public const string StartDateProperty = "StartDate";
            public const string StatusProperty = "Status";
            public const string SupplyTypeProperty = "SupplyType";
            public const string SupplyingPCodeProperty = "SupplyingPCode";
            public const string SupplyingRCodeProperty = "SupplyingRCode";
        }

        public partial class NetDemandRow
        {
            /// <summary>
            /// This returns null for DBNull rather than throwing StrongTypingException, so callers
            /// can read it without first calling IsDemandCodeNull. The setter writes straight to
            /// the column.
            /// </summary>
            public string DemandCode
            {
                get { return IsNull("DemandCode") ? null : (string)this["DemandCode"]; }
                set { this["DemandCode"] = value; }
            }

            public bool IsDemandCodeNull()
            {
                return IsNull("DemandCode");
            }

            /// <summary>
            /// DBNull reads as 0, so an unset quantity and a stored zero look the same here; call
            /// IsNull("ProcQty") to tell them apart. The unboxing cast throws InvalidCastException
            /// if the column holds any boxed type other than decimal.
            /// </summary>
            public decimal ProcQty
            {
                get { return IsNull("ProcQty") ? 0 : (decimal)this["ProcQty"]; }
                set { this["ProcQty"] = value; }
            }

            /// <summary>
            /// This reads DBNull as null in the same way as DemandCode.
            /// </summary>
            public string SupplyingPCode
            {
                get { return IsNull("SupplyingPCode") ? null : (string)this["SupplyingPCode"]; }
                set { this["SupplyingPCode"] = value; }
            }

            /// <summary>
            /// This reads DBNull as null like SupplyingPCode, and it has no IsNull method of its
            /// own, so IsNull("SupplyingRCode") is the test.
            /// </summary>
            public string SupplyingRCode
            {
                get { return IsNull("SupplyingRCode") ? null : (string)this["SupplyingRCode"]; }
                set { this["SupplyingRCode"] = value; }
            }
        }
    }
}
