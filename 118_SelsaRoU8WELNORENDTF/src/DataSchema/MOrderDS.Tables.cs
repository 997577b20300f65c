/*
 * Builds a typed ADO.NET DataSet of five named tables and gives typed access to those tables and
 * to their columns. The constructor adds one instance of each table class. Each class passes its
 * table name and an ordered list of column specs to its DTFDataTable base. The DataSet's
 * properties and each table's column properties then look those objects up again by the same
 * strings, so a name must be spelled identically in every place it appears. The MOrderDetail table
 * also gets a GetEnumerator, so its rows can be walked with foreach.
 */
using System.Data;

namespace SelsaRo.U8.WELNOREN.DTF.DataSchema
{
    /// <summary>
    /// The DataSet itself and the tables its rows name that no piece holds: Order, OrderDetail, MOrderDetail, Allocate, AllocateSub, named as the elements of the imported XML.
    /// </summary>
    public partial class MOrderDS : DataSet
    {
        /// <summary>
        /// Every table is created and added here, so a new MOrderDS needs no further set-up before
        /// it is filled. Tables are appended in this order, which becomes their index order in
        /// Tables. DataTableCollection throws when a second table with an existing name is added,
        /// so each table must carry a distinct name.
        /// </summary>
        public MOrderDS()
        {
            // DataSetName becomes the root element name when the set is written out with WriteXml.
            DataSetName = "MOrderDS";
            Tables.Add(new OrderDataTable());
            Tables.Add(new OrderDetailDataTable());
            Tables.Add(new MOrderDetailDataTable());
            Tables.Add(new AllocateDataTable());
            Tables.Add(new AllocateSubDataTable());
        }

        /// <summary>
        /// Looks the table up by name on every call rather than caching it. The DataTableCollection
        /// indexer returns null for an unknown name, so if this string and the table's own name
        /// drift apart, the property yields null instead of failing at the cast.
        /// </summary>
        public OrderDataTable Order
        {
            get { return (OrderDataTable)Tables["Order"]; }
        }

        public OrderDetailDataTable OrderDetail
        {
            get { return (OrderDetailDataTable)Tables["OrderDetail"]; }
        }

        public MOrderDetailDataTable MOrderDetail
        {
            get { return (MOrderDetailDataTable)Tables["MOrderDetail"]; }
        }

        public AllocateDataTable Allocate
        {
            get { return (AllocateDataTable)Tables["Allocate"]; }
        }

        public AllocateSubDataTable AllocateSub
        {
            get { return (AllocateSubDataTable)Tables["AllocateSub"]; }
        }

        public partial class OrderDataTable : DTFDataTable<OrderRow>
        {
            /// <summary>
            /// Passes the table name, then 18 column specs in column order. ID is marked ':int',
            /// while MoCode and Define_1 to Define_16 are plain names. The name "Order" must stay
            /// equal to the key that the MOrderDS.Order property looks up.
            /// </summary>
            public OrderDataTable()
                : base("Order",
                    "ID:int", "MoCode", "Define_1", "Define_2", "Define_3", "Define_4", "Define_5", "Define_6", "Define_7", "Define_8", "Define_9", "Define_10", "Define_11", "Define_12", "Define_13", "Define_14", "Define_15", "Define_16")
            {
            }

            /// <summary>
            /// Column properties are internal, so only this assembly sees them. Each call looks the
            /// column up by name, and DataColumnCollection returns null when no column has that
            /// name. A spelling change in the constructor list therefore shows up here as a null
            /// column, not as an exception.
            /// </summary>
            internal DataColumn IDColumn
            {
                get { return Columns["ID"]; }
            }

            internal DataColumn MoCodeColumn
            {
                get { return Columns["MoCode"]; }
            }

            /// <summary>
            /// Define_1 to Define_16 follow one pattern, with one property per entry in the
            /// constructor list. Adding a Define column means adding both the spec and a matching
            /// property.
            /// </summary>
            internal DataColumn Define_1Column
            {
                get { return Columns["Define_1"]; }
            }

            internal DataColumn Define_2Column
            {
                get { return Columns["Define_2"]; }
            }

            internal DataColumn Define_3Column
            {
                get { return Columns["Define_3"]; }
            }

            internal DataColumn Define_4Column
            {
                get { return Columns["Define_4"]; }
            }

            internal DataColumn Define_5Column
            {
                get { return Columns["Define_5"]; }
            }

            internal DataColumn Define_6Column
            {
                get { return Columns["Define_6"]; }
            }

            internal DataColumn Define_7Column
            {
                get { return Columns["Define_7"]; }
            }

            internal DataColumn Define_8Column
            {
                get { return Columns["Define_8"]; }
            }

            internal DataColumn Define_9Column
            {
                get { return Columns["Define_9"]; }
            }

            internal DataColumn Define_10Column
            {
                get { return Columns["Define_10"]; }
            }

            internal DataColumn Define_11Column
            {
                get { return Columns["Define_11"]; }
            }

            internal DataColumn Define_12Column
            {
                get { return Columns["Define_12"]; }
            }

            internal DataColumn Define_13Column
            {
                get { return Columns["Define_13"]; }
            }

            internal DataColumn Define_14Column
            {
                get { return Columns["Define_14"]; }
            }

            internal DataColumn Define_15Column
            {
                get { return Columns["Define_15"]; }
            }

            internal DataColumn Define_16Column
            {
                get { return Columns["Define_16"]; }
            }
        }

        public partial class AllocateDataTable : DTFDataTable<AllocateRow>
        {
            /// <summary>
            /// Passes the table name and 60 column specs. Only ID, DID and SortSeq are marked
            /// ':int', so quantities, rates, flags and demand dates are declared as plain names, in
            /// the same form as the codes and text fields. Define columns here are numbered 22 to
            /// 37, not 1 to 16 as in Order.
            /// </summary>
            public AllocateDataTable()
                : base("Allocate",
                    "ID:int", "DID:int", "SortSeq:int", "OpSeq", "FVFlag", "BaseQtyN", "BaseQtyD", "ParentScrap", "CompScrap", "Qty", "IssQty", "DeclaredQty", "StartDemDate", "EndDemDate", "WhCode", "LotNo", "WIPType", "ByproductFlag", "Offset", "InvCode", "InvFree_1", "InvFree_2", "InvFree_3", "InvFree_4", "InvFree_5", "InvFree_6", "InvFree_7", "InvFree_8", "InvFree_9", "InvFree_10", "AuxUnitCode", "ChangeRate", "AuxBaseQtyN", "AuxQty", "ReplenishQty", "Define_22", "Define_23", "Define_24", "Define_25", "Define_26", "Define_27", "Define_28", "Define_29", "Define_30", "Define_31", "Define_32", "Define_33", "Define_34", "Define_35", "Define_36", "Define_37", "Remark", "TransQty", "ProductType", "SoType", "SoCode", "SoSeq", "DemandCode", "SoDId", "QmFlag")
            {
            }

            /// <summary>
            /// ID and DID are both ':int' columns. The MOrderDS constructor declares no
            /// DataRelation, so any link between these tables rests on matching values alone.
            /// </summary>
            internal DataColumn IDColumn
            {
                get { return Columns["ID"]; }
            }

            internal DataColumn DIDColumn
            {
                get { return Columns["DID"]; }
            }

            /// <summary>
            /// SortSeq is the third and last ':int' column. From OpSeq onward, every column in this
            /// table is a plain name.
            /// </summary>
            internal DataColumn SortSeqColumn
            {
                get { return Columns["SortSeq"]; }
            }

            internal DataColumn OpSeqColumn
            {
                get { return Columns["OpSeq"]; }
            }

            internal DataColumn FVFlagColumn
            {
                get { return Columns["FVFlag"]; }
            }

            /// <summary>
            /// BaseQtyN and BaseQtyD are separate columns. Nothing in this table combines them, so
            /// any ratio between them is left to the code that reads the row.
            /// </summary>
            internal DataColumn BaseQtyNColumn
            {
                get { return Columns["BaseQtyN"]; }
            }

            internal DataColumn BaseQtyDColumn
            {
                get { return Columns["BaseQtyD"]; }
            }

            internal DataColumn ParentScrapColumn
            {
                get { return Columns["ParentScrap"]; }
            }

            internal DataColumn CompScrapColumn
            {
                get { return Columns["CompScrap"]; }
            }

            internal DataColumn QtyColumn
            {
                get { return Columns["Qty"]; }
            }

            internal DataColumn IssQtyColumn
            {
                get { return Columns["IssQty"]; }
            }

            internal DataColumn DeclaredQtyColumn
            {
                get { return Columns["DeclaredQty"]; }
            }

            /// <summary>
            /// StartDemDate and EndDemDate are declared as plain names with no type marker, the
            /// same form as the text columns.
            /// </summary>
            internal DataColumn StartDemDateColumn
            {
                get { return Columns["StartDemDate"]; }
            }

            internal DataColumn EndDemDateColumn
            {
                get { return Columns["EndDemDate"]; }
            }

            internal DataColumn WhCodeColumn
            {
                get { return Columns["WhCode"]; }
            }

            internal DataColumn LotNoColumn
            {
                get { return Columns["LotNo"]; }
            }

            internal DataColumn WIPTypeColumn
            {
                get { return Columns["WIPType"]; }
            }

            internal DataColumn ByproductFlagColumn
            {
                get { return Columns["ByproductFlag"]; }
            }

            internal DataColumn OffsetColumn
            {
                get { return Columns["Offset"]; }
            }

            internal DataColumn InvCodeColumn
            {
                get { return Columns["InvCode"]; }
            }

            /// <summary>
            /// InvFree_1 to InvFree_10 form a block of ten columns that NetDemandDS's Body table
            /// also declares under the same names.
            /// </summary>
            internal DataColumn InvFree_1Column
            {
                get { return Columns["InvFree_1"]; }
            }

            internal DataColumn InvFree_2Column
            {
                get { return Columns["InvFree_2"]; }
            }

            internal DataColumn InvFree_3Column
            {
                get { return Columns["InvFree_3"]; }
            }

            internal DataColumn InvFree_4Column
            {
                get { return Columns["InvFree_4"]; }
            }

            internal DataColumn InvFree_5Column
            {
                get { return Columns["InvFree_5"]; }
            }

            internal DataColumn InvFree_6Column
            {
                get { return Columns["InvFree_6"]; }
            }

            internal DataColumn InvFree_7Column
            {
                get { return Columns["InvFree_7"]; }
            }

            internal DataColumn InvFree_8Column
            {
                get { return Columns["InvFree_8"]; }
            }

            internal DataColumn InvFree_9Column
            {
                get { return Columns["InvFree_9"]; }
            }

            internal DataColumn InvFree_10Column
            {
                get { return Columns["InvFree_10"]; }
            }

            internal DataColumn AuxUnitCodeColumn
            {
                get { return Columns["AuxUnitCode"]; }
            }

            internal DataColumn ChangeRateColumn
            {
                get { return Columns["ChangeRate"]; }
            }

            internal DataColumn AuxBaseQtyNColumn
            {
                get { return Columns["AuxBaseQtyN"]; }
            }

            internal DataColumn AuxQtyColumn
            {
                get { return Columns["AuxQty"]; }
            }

            internal DataColumn ReplenishQtyColumn
            {
                get { return Columns["ReplenishQty"]; }
            }

            /// <summary>
            /// Define_22 to Define_37 are the same sixteen names that Body in NetDemandDS declares,
            /// so the two tables share these names column for column.
            /// </summary>
            internal DataColumn Define_22Column
            {
                get { return Columns["Define_22"]; }
            }

            internal DataColumn Define_23Column
            {
                get { return Columns["Define_23"]; }
            }

            internal DataColumn Define_24Column
            {
                get { return Columns["Define_24"]; }
            }

            internal DataColumn Define_25Column
            {
                get { return Columns["Define_25"]; }
            }

            internal DataColumn Define_26Column
            {
                get { return Columns["Define_26"]; }
            }

            internal DataColumn Define_27Column
            {
                get { return Columns["Define_27"]; }
            }

            internal DataColumn Define_28Column
            {
                get { return Columns["Define_28"]; }
            }

            internal DataColumn Define_29Column
            {
                get { return Columns["Define_29"]; }
            }

            internal DataColumn Define_30Column
            {
                get { return Columns["Define_30"]; }
            }

            internal DataColumn Define_31Column
            {
                get { return Columns["Define_31"]; }
            }

            internal DataColumn Define_32Column
            {
                get { return Columns["Define_32"]; }
            }

            internal DataColumn Define_33Column
            {
                get { return Columns["Define_33"]; }
            }

            internal DataColumn Define_34Column
            {
                get { return Columns["Define_34"]; }
            }

            internal DataColumn Define_35Column
            {
                get { return Columns["Define_35"]; }
            }

            internal DataColumn Define_36Column
            {
                get { return Columns["Define_36"]; }
            }

            internal DataColumn Define_37Column
            {
                get { return Columns["Define_37"]; }
            }

            internal DataColumn RemarkColumn
            {
                get { return Columns["Remark"]; }
            }

            internal DataColumn TransQtyColumn
            {
                get { return Columns["TransQty"]; }
            }

            internal DataColumn ProductTypeColumn
            {
                get { return Columns["ProductType"]; }
            }

            /// <summary>
            /// SoType, SoCode and SoSeq, together with DemandCode further down, also appear under
            /// the same names in NetDemandDS's Body table.
            /// </summary>
            internal DataColumn SoTypeColumn
            {
                get { return Columns["SoType"]; }
            }

            internal DataColumn SoCodeColumn
            {
                get { return Columns["SoCode"]; }
            }

            internal DataColumn SoSeqColumn
            {
                get { return Columns["SoSeq"]; }
            }

            internal DataColumn DemandCodeColumn
            {
                get { return Columns["DemandCode"]; }
            }

            internal DataColumn SoDIdColumn
            {
                get { return Columns["SoDId"]; }
            }

            internal DataColumn QmFlagColumn
            {
                get { return Columns["QmFlag"]; }
            }
        }

        public partial class MOrderDetailDataTable
        {
            /// <summary>
            /// C# foreach needs only a public GetEnumerator method, so this lets callers loop
            /// directly over the table instead of over its Rows. Because the method is virtual, a
            /// subclass may override it.
            /// </summary>
            public virtual System.Collections.IEnumerator GetEnumerator()
            {
                // Hands back the row collection's enumerator, so items come out as DataRow objects
                // typed only as object. Rows marked Deleted stay in Rows until changes are
                // accepted, and reading their fields throws.
                return this.Rows.GetEnumerator();
            }
        }
    }
}
