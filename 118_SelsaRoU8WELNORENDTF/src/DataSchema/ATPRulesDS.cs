/*
 * Holds one table, ATPRule, whose row class exposes each column as a typed property over the row's
 * indexer. The ATPRule property finds the table by that name, so the name must match the one
 * handed to the table's base constructor.
 */
using System.Data;

namespace SelsaRo.U8.WELNOREN.DTF.DataSchema
{
    /// <summary>
    /// Typed DataSet of imported ATP rules, one ATPRule row each.
    /// </summary>
    public class ATPRulesDS : DataSet
    {
        public ATPRulesDS()
        {
            DataSetName = "ATPRulesDS";
            Tables.Add(new ATPRuleDataTable());
        }

        public ATPRuleDataTable ATPRule
        {
            get { return (ATPRuleDataTable)Tables["ATPRule"]; }
        }

        public class ATPRuleDataTable : DTFDataTable<ATPRuleRow>
        {
            public ATPRuleDataTable()
                : base("ATPRule", "ATPCode", "Description", "OverDemandDays:int", "OverSupplyDays:int", "InfiniteSupplyDays:int", "DemandFlag:int", "SupplyFlag:int")
            {
            }
        }

        /// <summary>
        /// Rows are made from a DataRowBuilder, which only a DataTable supplies, so callers get
        /// rows from the table rather than constructing them.
        /// </summary>
        public class ATPRuleRow : DataRow
        {
            internal ATPRuleRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            /// <summary>
            /// Each getter casts the stored object directly, so a DBNull value makes the cast throw
            /// InvalidCastException rather than give null or 0.
            /// </summary>
            public string ATPCode
            {
                get { return (string)this["ATPCode"]; }
                set { this["ATPCode"] = value; }
            }

            public string Description
            {
                get { return (string)this["Description"]; }
                set { this["Description"] = value; }
            }

            public int OverDemandDays
            {
                get { return (int)this["OverDemandDays"]; }
                set { this["OverDemandDays"] = value; }
            }

            public int OverSupplyDays
            {
                get { return (int)this["OverSupplyDays"]; }
                set { this["OverSupplyDays"] = value; }
            }

            public int InfiniteSupplyDays
            {
                get { return (int)this["InfiniteSupplyDays"]; }
                set { this["InfiniteSupplyDays"] = value; }
            }

            public int DemandFlag
            {
                get { return (int)this["DemandFlag"]; }
                set { this["DemandFlag"] = value; }
            }

            public int SupplyFlag
            {
                get { return (int)this["SupplyFlag"]; }
                set { this["SupplyFlag"] = value; }
            }
        }
    }
}
