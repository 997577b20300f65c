/*
 * Supplies typed column access, row events, constructors and table set-up for three tables nested
 * in MOrderDS: AllocateSubDataTable, OrderDetailDataTable and MOrderDetailDataTable. Unlike the
 * DTFDataTable tables, these keep each DataColumn in a private field, so a column property is only
 * as good as the field behind it. For MOrderDetailDataTable, InitClass creates the columns and
 * fills those fields, and InitVars finds existing columns again by name. The two constructors set
 * TableName and call InitClass between BeginInit and EndInit. MOrderDetailDataTable overrides
 * GetRowType and NewRowFromBuilder so every row it makes is a MOrderDetailRow.
 */
namespace SelsaRo.U8.WELNOREN.DTF.DataSchema
{
    /// <summary>
    /// The members the pieces of MOrderDS use that none of them holds: column fields and properties,
    /// row events, constructors, and the table set-up where a piece lacks it.
    /// </summary>
    public partial class MOrderDS
    {
        public partial class AllocateSubDataTable
        {
            /// <summary>
            /// Each column field is null until something assigns it, and the matching Column
            /// property returns that null as is. Field names are "column" plus the column's name.
            /// </summary>
            private global::System.Data.DataColumn columnDID;
            /// <summary>
            /// Define_22 to Define_37 take sixteen fields, one per column of that name.
            /// </summary>
            private global::System.Data.DataColumn columnDefine_22;
            private global::System.Data.DataColumn columnDefine_23;
            private global::System.Data.DataColumn columnDefine_24;
            private global::System.Data.DataColumn columnDefine_25;
            private global::System.Data.DataColumn columnDefine_26;
            private global::System.Data.DataColumn columnDefine_27;
            private global::System.Data.DataColumn columnDefine_28;
            private global::System.Data.DataColumn columnDefine_29;
            private global::System.Data.DataColumn columnDefine_30;
            private global::System.Data.DataColumn columnDefine_31;
            private global::System.Data.DataColumn columnDefine_32;
            private global::System.Data.DataColumn columnDefine_33;
            private global::System.Data.DataColumn columnDefine_34;
            private global::System.Data.DataColumn columnDefine_35;
            private global::System.Data.DataColumn columnDefine_36;
            private global::System.Data.DataColumn columnDefine_37;
            private global::System.Data.DataColumn columnEffBegDate;
            private global::System.Data.DataColumn columnEffEndDate;
            private global::System.Data.DataColumn columnFactor;
            /// <summary>
            /// columnID and columnDID are distinct fields; each property below returns its own
            /// field, so the two must not be swapped.
            /// </summary>
            private global::System.Data.DataColumn columnID;
            private global::System.Data.DataColumn columnInvCode;
            private global::System.Data.DataColumn columnInvFree_1;
            /// <summary>
            /// InvFree_10 is declared right after InvFree_1 in text order. Field order has no
            /// effect on column order, which is fixed where the columns are added to Columns.
            /// </summary>
            private global::System.Data.DataColumn columnInvFree_10;
            private global::System.Data.DataColumn columnInvFree_2;
            private global::System.Data.DataColumn columnInvFree_3;
            private global::System.Data.DataColumn columnInvFree_4;
            private global::System.Data.DataColumn columnInvFree_5;
            private global::System.Data.DataColumn columnInvFree_6;
            private global::System.Data.DataColumn columnInvFree_7;
            private global::System.Data.DataColumn columnInvFree_8;
            private global::System.Data.DataColumn columnInvFree_9;
            private global::System.Data.DataColumn columnReplaceFlag;
            private global::System.Data.DataColumn columnSequence;

            /// <summary>
            /// Returns the cached field with no name lookup. It keeps pointing at the same
            /// DataColumn even if that column is later renamed, and it returns null while the field
            /// is unassigned.
            /// </summary>
            public global::System.Data.DataColumn DIDColumn
            {
                get { return this.columnDID; }
            }

            /// <summary>
            /// Define_22Column to Define_37Column each hand back one of the sixteen Define fields
            /// without touching Columns.
            /// </summary>
            public global::System.Data.DataColumn Define_22Column
            {
                get { return this.columnDefine_22; }
            }

            public global::System.Data.DataColumn Define_23Column
            {
                get { return this.columnDefine_23; }
            }

            public global::System.Data.DataColumn Define_24Column
            {
                get { return this.columnDefine_24; }
            }

            public global::System.Data.DataColumn Define_25Column
            {
                get { return this.columnDefine_25; }
            }

            public global::System.Data.DataColumn Define_26Column
            {
                get { return this.columnDefine_26; }
            }

            public global::System.Data.DataColumn Define_27Column
            {
                get { return this.columnDefine_27; }
            }

            public global::System.Data.DataColumn Define_28Column
            {
                get { return this.columnDefine_28; }
            }

            public global::System.Data.DataColumn Define_29Column
            {
                get { return this.columnDefine_29; }
            }

            public global::System.Data.DataColumn Define_30Column
            {
                get { return this.columnDefine_30; }
            }

            public global::System.Data.DataColumn Define_31Column
            {
                get { return this.columnDefine_31; }
            }

            public global::System.Data.DataColumn Define_32Column
            {
                get { return this.columnDefine_32; }
            }

            public global::System.Data.DataColumn Define_33Column
            {
                get { return this.columnDefine_33; }
            }

            public global::System.Data.DataColumn Define_34Column
            {
                get { return this.columnDefine_34; }
            }

            public global::System.Data.DataColumn Define_35Column
            {
                get { return this.columnDefine_35; }
            }

            public global::System.Data.DataColumn Define_36Column
            {
                get { return this.columnDefine_36; }
            }

            public global::System.Data.DataColumn Define_37Column
            {
                get { return this.columnDefine_37; }
            }

            /// <summary>
            /// EffBegDate and EffEndDate are separate columns, and nothing here compares one with
            /// the other.
            /// </summary>
            public global::System.Data.DataColumn EffBegDateColumn
            {
                get { return this.columnEffBegDate; }
            }

            public global::System.Data.DataColumn EffEndDateColumn
            {
                get { return this.columnEffEndDate; }
            }

            public global::System.Data.DataColumn FactorColumn
            {
                get { return this.columnFactor; }
            }

            public global::System.Data.DataColumn IDColumn
            {
                get { return this.columnID; }
            }

            public global::System.Data.DataColumn InvCodeColumn
            {
                get { return this.columnInvCode; }
            }

            public global::System.Data.DataColumn InvFree_1Column
            {
                get { return this.columnInvFree_1; }
            }

            public global::System.Data.DataColumn InvFree_10Column
            {
                get { return this.columnInvFree_10; }
            }

            public global::System.Data.DataColumn InvFree_2Column
            {
                get { return this.columnInvFree_2; }
            }

            public global::System.Data.DataColumn InvFree_3Column
            {
                get { return this.columnInvFree_3; }
            }

            public global::System.Data.DataColumn InvFree_4Column
            {
                get { return this.columnInvFree_4; }
            }

            public global::System.Data.DataColumn InvFree_5Column
            {
                get { return this.columnInvFree_5; }
            }

            public global::System.Data.DataColumn InvFree_6Column
            {
                get { return this.columnInvFree_6; }
            }

            public global::System.Data.DataColumn InvFree_7Column
            {
                get { return this.columnInvFree_7; }
            }

            public global::System.Data.DataColumn InvFree_8Column
            {
                get { return this.columnInvFree_8; }
            }

            public global::System.Data.DataColumn InvFree_9Column
            {
                get { return this.columnInvFree_9; }
            }

            public global::System.Data.DataColumn ReplaceFlagColumn
            {
                get { return this.columnReplaceFlag; }
            }

            public global::System.Data.DataColumn SequenceColumn
            {
                get { return this.columnSequence; }
            }

            /// <summary>
            /// These are field-like events, and each stays null until a handler subscribes. Code
            /// that raises one must test it for null first, or a raise with no subscriber throws
            /// NullReferenceException.
            /// </summary>
            public event AllocateSubRowChangeEventHandler AllocateSubRowChanged;

            public event AllocateSubRowChangeEventHandler AllocateSubRowChanging;

            public event AllocateSubRowChangeEventHandler AllocateSubRowDeleted;

            public event AllocateSubRowChangeEventHandler AllocateSubRowDeleting;
        }

        public partial class MOrderDetailDataTable
        {

            /// <summary>
            /// Re-binds the three column fields to columns already in Columns, by name. A name that
            /// is not present leaves its field null instead of throwing. It adds no columns, so it
            /// only fits a table whose DID, StartDate and DueDate columns already exist; InitClass
            /// is what creates them.
            /// </summary>
            internal void InitVars()
            {
                this.columnDID = base.Columns["DID"];
                this.columnStartDate = base.Columns["StartDate"];
                this.columnDueDate = base.Columns["DueDate"];
            }

            /// <summary>
            /// Creates the three columns and adds them in order, so DID is column 0, StartDate is 1
            /// and DueDate is 2. Calling it again on the same table throws DuplicateNameException,
            /// because Columns.Add rejects a repeated name.
            /// </summary>
            private void InitClass()
            {
                // DID is typed int, and StartDate and DueDate are strings, so due dates stay as
                // text. The null argument means no expression; MappingType.Element writes each
                // column as a child element when the table is written as XML.
                this.columnDID = new global::System.Data.DataColumn("DID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDID);
                this.columnStartDate = new global::System.Data.DataColumn("StartDate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartDate);
                this.columnDueDate = new global::System.Data.DataColumn("DueDate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDueDate);
            }
        }

        public partial class OrderDetailDataTable
        {
            /// <summary>
            /// One field per OrderDetail column, read by the matching property below. A property
            /// returns null while its field is unassigned.
            /// </summary>
            private global::System.Data.DataColumn columnAuditStatus;
            private global::System.Data.DataColumn columnAuxQty;
            private global::System.Data.DataColumn columnAuxUnitCode;
            private global::System.Data.DataColumn columnChangeRate;
            private global::System.Data.DataColumn columnCloseDate;
            private global::System.Data.DataColumn columnCollectiveFlag;
            private global::System.Data.DataColumn columnCostItemCode;
            private global::System.Data.DataColumn columnCostItemName;
            private global::System.Data.DataColumn columnDID;
            private global::System.Data.DataColumn columnDeclaredQty;
            private global::System.Data.DataColumn columnDefine_22;
            private global::System.Data.DataColumn columnDefine_23;
            private global::System.Data.DataColumn columnDefine_24;
            private global::System.Data.DataColumn columnDefine_25;
            private global::System.Data.DataColumn columnDefine_26;
            private global::System.Data.DataColumn columnDefine_27;
            private global::System.Data.DataColumn columnDefine_28;
            private global::System.Data.DataColumn columnDefine_29;
            private global::System.Data.DataColumn columnDefine_30;
            private global::System.Data.DataColumn columnDefine_31;
            private global::System.Data.DataColumn columnDefine_32;
            private global::System.Data.DataColumn columnDefine_33;
            private global::System.Data.DataColumn columnDefine_34;
            private global::System.Data.DataColumn columnDefine_35;
            private global::System.Data.DataColumn columnDefine_36;
            private global::System.Data.DataColumn columnDefine_37;
            private global::System.Data.DataColumn columnDemandCode;
            private global::System.Data.DataColumn columnID;
            private global::System.Data.DataColumn columnInvCode;
            private global::System.Data.DataColumn columnInvFree_1;
            private global::System.Data.DataColumn columnInvFree_10;
            private global::System.Data.DataColumn columnInvFree_2;
            private global::System.Data.DataColumn columnInvFree_3;
            private global::System.Data.DataColumn columnInvFree_4;
            private global::System.Data.DataColumn columnInvFree_5;
            private global::System.Data.DataColumn columnInvFree_6;
            private global::System.Data.DataColumn columnInvFree_7;
            private global::System.Data.DataColumn columnInvFree_8;
            private global::System.Data.DataColumn columnInvFree_9;
            private global::System.Data.DataColumn columnIsWFControlled;
            private global::System.Data.DataColumn columnLeadTime;
            private global::System.Data.DataColumn columnMDeptCode;
            private global::System.Data.DataColumn columnManualCode;
            private global::System.Data.DataColumn columnMoClass;
            private global::System.Data.DataColumn columnMoLotCode;
            private global::System.Data.DataColumn columnMoTypeCode;
            private global::System.Data.DataColumn columnMrpQty;
            private global::System.Data.DataColumn columnOrdFlag;
            private global::System.Data.DataColumn columnOrderCode;
            private global::System.Data.DataColumn columnOrderSeq;
            private global::System.Data.DataColumn columnOrderType;
            private global::System.Data.DataColumn columnOrgClsDate;
            private global::System.Data.DataColumn columnOrgStatus;
            private global::System.Data.DataColumn columnQty;
            private global::System.Data.DataColumn columnQualifiedInQty;
            private global::System.Data.DataColumn columnReasonCode;
            private global::System.Data.DataColumn columnReformFlag;
            private global::System.Data.DataColumn columnRelsDate;
            private global::System.Data.DataColumn columnRelsUser;
            private global::System.Data.DataColumn columnRemark;
            private global::System.Data.DataColumn columnSoCode;
            private global::System.Data.DataColumn columnSoDId;
            private global::System.Data.DataColumn columnSoSeq;
            private global::System.Data.DataColumn columnSoType;
            private global::System.Data.DataColumn columnSortSeq;
            private global::System.Data.DataColumn columnSourceMoCode;
            private global::System.Data.DataColumn columnSourceMoSeq;
            private global::System.Data.DataColumn columnSourceQCCode;
            private global::System.Data.DataColumn columnSourceQCVouchType;
            private global::System.Data.DataColumn columnStatus;
            private global::System.Data.DataColumn columnSupplyWhCode;
            private global::System.Data.DataColumn columnWIPType;
            private global::System.Data.DataColumn columnWhCode;
            private global::System.Data.DataColumn columniVerifyState;

            /// <summary>
            /// Like AllocateSub's properties, these return the cached field and do no name lookup.
            /// </summary>
            public global::System.Data.DataColumn AuditStatusColumn
            {
                get { return this.columnAuditStatus; }
            }

            public global::System.Data.DataColumn AuxQtyColumn
            {
                get { return this.columnAuxQty; }
            }

            public global::System.Data.DataColumn AuxUnitCodeColumn
            {
                get { return this.columnAuxUnitCode; }
            }

            public global::System.Data.DataColumn ChangeRateColumn
            {
                get { return this.columnChangeRate; }
            }

            public global::System.Data.DataColumn CloseDateColumn
            {
                get { return this.columnCloseDate; }
            }

            public global::System.Data.DataColumn CollectiveFlagColumn
            {
                get { return this.columnCollectiveFlag; }
            }

            public global::System.Data.DataColumn CostItemCodeColumn
            {
                get { return this.columnCostItemCode; }
            }

            public global::System.Data.DataColumn CostItemNameColumn
            {
                get { return this.columnCostItemName; }
            }

            public global::System.Data.DataColumn DIDColumn
            {
                get { return this.columnDID; }
            }

            public global::System.Data.DataColumn DeclaredQtyColumn
            {
                get { return this.columnDeclaredQty; }
            }

            /// <summary>
            /// Define_22Column to Define_37Column cover the same sixteen-column range AllocateSub
            /// exposes; each is a plain field read.
            /// </summary>
            public global::System.Data.DataColumn Define_22Column
            {
                get { return this.columnDefine_22; }
            }

            public global::System.Data.DataColumn Define_23Column
            {
                get { return this.columnDefine_23; }
            }

            public global::System.Data.DataColumn Define_24Column
            {
                get { return this.columnDefine_24; }
            }

            public global::System.Data.DataColumn Define_25Column
            {
                get { return this.columnDefine_25; }
            }

            public global::System.Data.DataColumn Define_26Column
            {
                get { return this.columnDefine_26; }
            }

            public global::System.Data.DataColumn Define_27Column
            {
                get { return this.columnDefine_27; }
            }

            public global::System.Data.DataColumn Define_28Column
            {
                get { return this.columnDefine_28; }
            }

            public global::System.Data.DataColumn Define_29Column
            {
                get { return this.columnDefine_29; }
            }

            public global::System.Data.DataColumn Define_30Column
            {
                get { return this.columnDefine_30; }
            }

            public global::System.Data.DataColumn Define_31Column
            {
                get { return this.columnDefine_31; }
            }

            public global::System.Data.DataColumn Define_32Column
            {
                get { return this.columnDefine_32; }
            }

            public global::System.Data.DataColumn Define_33Column
            {
                get { return this.columnDefine_33; }
            }

            public global::System.Data.DataColumn Define_34Column
            {
                get { return this.columnDefine_34; }
            }

            public global::System.Data.DataColumn Define_35Column
            {
                get { return this.columnDefine_35; }
            }

            public global::System.Data.DataColumn Define_36Column
            {
                get { return this.columnDefine_36; }
            }

            public global::System.Data.DataColumn Define_37Column
            {
                get { return this.columnDefine_37; }
            }

            public global::System.Data.DataColumn DemandCodeColumn
            {
                get { return this.columnDemandCode; }
            }

            /// <summary>
            /// IDColumn and DIDColumn return different fields, columnID and columnDID; confusing
            /// the two reads the other column.
            /// </summary>
            public global::System.Data.DataColumn IDColumn
            {
                get { return this.columnID; }
            }

            public global::System.Data.DataColumn InvCodeColumn
            {
                get { return this.columnInvCode; }
            }

            /// <summary>
            /// The ten InvFree properties follow their fields' text order, with InvFree_10 after
            /// InvFree_1; column positions are not affected.
            /// </summary>
            public global::System.Data.DataColumn InvFree_1Column
            {
                get { return this.columnInvFree_1; }
            }

            public global::System.Data.DataColumn InvFree_10Column
            {
                get { return this.columnInvFree_10; }
            }

            public global::System.Data.DataColumn InvFree_2Column
            {
                get { return this.columnInvFree_2; }
            }

            public global::System.Data.DataColumn InvFree_3Column
            {
                get { return this.columnInvFree_3; }
            }

            public global::System.Data.DataColumn InvFree_4Column
            {
                get { return this.columnInvFree_4; }
            }

            public global::System.Data.DataColumn InvFree_5Column
            {
                get { return this.columnInvFree_5; }
            }

            public global::System.Data.DataColumn InvFree_6Column
            {
                get { return this.columnInvFree_6; }
            }

            public global::System.Data.DataColumn InvFree_7Column
            {
                get { return this.columnInvFree_7; }
            }

            public global::System.Data.DataColumn InvFree_8Column
            {
                get { return this.columnInvFree_8; }
            }

            public global::System.Data.DataColumn InvFree_9Column
            {
                get { return this.columnInvFree_9; }
            }

            public global::System.Data.DataColumn IsWFControlledColumn
            {
                get { return this.columnIsWFControlled; }
            }

            public global::System.Data.DataColumn LeadTimeColumn
            {
                get { return this.columnLeadTime; }
            }

            public global::System.Data.DataColumn MDeptCodeColumn
            {
                get { return this.columnMDeptCode; }
            }

            public global::System.Data.DataColumn ManualCodeColumn
            {
                get { return this.columnManualCode; }
            }

            public global::System.Data.DataColumn MoClassColumn
            {
                get { return this.columnMoClass; }
            }

            public global::System.Data.DataColumn MoLotCodeColumn
            {
                get { return this.columnMoLotCode; }
            }

            public global::System.Data.DataColumn MoTypeCodeColumn
            {
                get { return this.columnMoTypeCode; }
            }

            public global::System.Data.DataColumn MrpQtyColumn
            {
                get { return this.columnMrpQty; }
            }

            public global::System.Data.DataColumn OrdFlagColumn
            {
                get { return this.columnOrdFlag; }
            }

            public global::System.Data.DataColumn OrderCodeColumn
            {
                get { return this.columnOrderCode; }
            }

            public global::System.Data.DataColumn OrderSeqColumn
            {
                get { return this.columnOrderSeq; }
            }

            public global::System.Data.DataColumn OrderTypeColumn
            {
                get { return this.columnOrderType; }
            }

            public global::System.Data.DataColumn OrgClsDateColumn
            {
                get { return this.columnOrgClsDate; }
            }

            /// <summary>
            /// OrgStatusColumn and StatusColumn are separate columns, each read from its own field.
            /// </summary>
            public global::System.Data.DataColumn OrgStatusColumn
            {
                get { return this.columnOrgStatus; }
            }

            public global::System.Data.DataColumn QtyColumn
            {
                get { return this.columnQty; }
            }

            public global::System.Data.DataColumn QualifiedInQtyColumn
            {
                get { return this.columnQualifiedInQty; }
            }

            public global::System.Data.DataColumn ReasonCodeColumn
            {
                get { return this.columnReasonCode; }
            }

            public global::System.Data.DataColumn ReformFlagColumn
            {
                get { return this.columnReformFlag; }
            }

            public global::System.Data.DataColumn RelsDateColumn
            {
                get { return this.columnRelsDate; }
            }

            public global::System.Data.DataColumn RelsUserColumn
            {
                get { return this.columnRelsUser; }
            }

            public global::System.Data.DataColumn RemarkColumn
            {
                get { return this.columnRemark; }
            }

            public global::System.Data.DataColumn SoCodeColumn
            {
                get { return this.columnSoCode; }
            }

            public global::System.Data.DataColumn SoDIdColumn
            {
                get { return this.columnSoDId; }
            }

            public global::System.Data.DataColumn SoSeqColumn
            {
                get { return this.columnSoSeq; }
            }

            public global::System.Data.DataColumn SoTypeColumn
            {
                get { return this.columnSoType; }
            }

            public global::System.Data.DataColumn SortSeqColumn
            {
                get { return this.columnSortSeq; }
            }

            public global::System.Data.DataColumn SourceMoCodeColumn
            {
                get { return this.columnSourceMoCode; }
            }

            public global::System.Data.DataColumn SourceMoSeqColumn
            {
                get { return this.columnSourceMoSeq; }
            }

            public global::System.Data.DataColumn SourceQCCodeColumn
            {
                get { return this.columnSourceQCCode; }
            }

            public global::System.Data.DataColumn SourceQCVouchTypeColumn
            {
                get { return this.columnSourceQCVouchType; }
            }

            public global::System.Data.DataColumn StatusColumn
            {
                get { return this.columnStatus; }
            }

            public global::System.Data.DataColumn SupplyWhCodeColumn
            {
                get { return this.columnSupplyWhCode; }
            }

            public global::System.Data.DataColumn WIPTypeColumn
            {
                get { return this.columnWIPType; }
            }

            public global::System.Data.DataColumn WhCodeColumn
            {
                get { return this.columnWhCode; }
            }

            public global::System.Data.DataColumn iVerifyStateColumn
            {
                get { return this.columniVerifyState; }
            }

            /// <summary>
            /// These are private delegate fields, not events, so outside code cannot subscribe
            /// through them. Each stays null unless OrderDetailDataTable assigns it, so any raise
            /// must test for null.
            /// </summary>
            private OrderDetailRowChangeEventHandler OrderDetailRowChangedEvent;

            private OrderDetailRowChangeEventHandler OrderDetailRowChangingEvent;

            private OrderDetailRowChangeEventHandler OrderDetailRowDeletedEvent;

            private OrderDetailRowChangeEventHandler OrderDetailRowDeletingEvent;
        }

        public partial class OrderDetailDataTable
        {
            /// <summary>
            /// Each call makes a fresh, empty table named OrderDetail. TableName is set before any
            /// column exists, and DataSet lookups by name such as Tables["OrderDetail"] use that
            /// name.
            /// </summary>
            public OrderDetailDataTable()
            {
                this.TableName = "OrderDetail";
                // BeginInit has to be matched by EndInit. If InitClass throws in between, EndInit
                // is skipped and the exception leaves the constructor with the table still inside
                // initialization.
                this.BeginInit();
                this.InitClass();
                // EndInit closes the initialization opened by BeginInit; only after it does the
                // constructor return the table.
                this.EndInit();
            }

            public int Count
            {
                // Reads Rows.Count live, so the count follows additions and removals. Rows marked
                // Deleted still count until AcceptChanges removes them.
                get { return this.Rows.Count; }
            }

            public OrderDetailRow this[int index]
            {
                // Valid indices run from 0 to Count - 1. With 3 rows, this[2] is the last row and
                // this[3] throws IndexOutOfRangeException from DataRowCollection. A row that is
                // not an OrderDetailRow makes the cast throw InvalidCastException.
                get { return ((OrderDetailRow)(this.Rows[index])); }
            }
        }

        public partial class MOrderDetailDataTable
        {
            /// <summary>
            /// DataTable uses GetRowType for the typed row arrays it allocates and
            /// NewRowFromBuilder for each row it creates, so both must name MOrderDetailRow.
            /// </summary>
            protected override global::System.Type GetRowType()
            {
                return typeof(MOrderDetailRow);
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                // Constructs the row directly instead of by reflection, as DTFDataTable does. The
                // builder must be passed on unchanged, because DataRow's base constructor binds
                // the new row to this table through it.
                return new MOrderDetailRow(builder);
            }
        }

        public partial class AllocateSubDataTable
        {
            public AllocateSubDataTable()
            {
                // Follows the same steps as OrderDetailDataTable's constructor: the table name
                // first, then InitClass between BeginInit and EndInit, so each call yields a
                // fresh, empty AllocateSub table.
                this.TableName = "AllocateSub";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public int Count
            {
                // Live row count that includes rows marked Deleted until AcceptChanges runs.
                get { return this.Rows.Count; }
            }

            public AllocateSubRow this[int index]
            {
                // Valid indices run from 0 to Count - 1, and anything outside that range throws
                // IndexOutOfRangeException. A row that is not an AllocateSubRow makes the cast
                // throw InvalidCastException.
                get { return ((AllocateSubRow)(this.Rows[index])); }
            }
        }
    }
}
