/*
 * Gives one DataTable of order-detail rows a strongly typed surface: rows are found by MoDId and
 * linked to a parent order row through MoId. InitVars caches one DataColumn reference per column
 * name, and the ...Column properties return those cached references, so InitVars has to run once
 * the columns exist and again on every clone. Clone does this after CreateInstance supplies the
 * typed copy. Rows enter either prebuilt or through the long Addmom_orderdetailRow overload, which
 * fills 96 values by position, and FindByMoDId, the indexer and the enumerator read them back.
 * Four handler fields hold the change and delete subscribers behind synchronized add and remove
 * accessors.
 */
namespace SelsaRo.U8.DBArchiver.WELNOREN.V872.MO.DO
{
    using System;

    public partial class MOrderDs : System.Data.DataSet
    {
        public partial class mom_orderdetailDataTable : System.Data.DataTable, System.Collections.IEnumerable
        {
            /// <summary>
            /// Raised before a row changes. The handler list is combined under a lock on this
            /// instance, so adding and removing from several threads does not lose a subscriber.
            /// </summary>
            public event mom_orderdetailRowChangeEventHandler mom_orderdetailRowChanging
            {
                // The Synchronized attribute locks on this instance for the whole accessor. This
                // keeps the read, combine and write of the handler field atomic.
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add { this.mom_orderdetailRowChangingHandler = (mom_orderdetailRowChangeEventHandler)System.Delegate.Combine(this.mom_orderdetailRowChangingHandler, value); }
                // Delegate.Remove drops the last matching entry from the invocation list. Removing
                // a handler that was never added leaves the list as it was, and removing the only
                // remaining handler sets the field to null.
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove { this.mom_orderdetailRowChangingHandler = (mom_orderdetailRowChangeEventHandler)System.Delegate.Remove(this.mom_orderdetailRowChangingHandler, value); }
            }

            /// <summary>
            /// Raised after a row has changed. Subscription is synchronized in the same way as the
            /// changing event.
            /// </summary>
            public event mom_orderdetailRowChangeEventHandler mom_orderdetailRowChanged
            {
                // Delegate.Combine with a null value returns the current list unchanged, so
                // subscribing null has no effect. Subscribing the same handler twice puts it in
                // the list twice, and it then runs twice for each change.
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add { this.mom_orderdetailRowChangedHandler = (mom_orderdetailRowChangeEventHandler)System.Delegate.Combine(this.mom_orderdetailRowChangedHandler, value); }
                // This accessor takes the same instance lock as the add accessor, so a remove
                // cannot interleave with an add on this table and overwrite the handler that add
                // just stored.
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove { this.mom_orderdetailRowChangedHandler = (mom_orderdetailRowChangeEventHandler)System.Delegate.Remove(this.mom_orderdetailRowChangedHandler, value); }
            }

            /// <summary>
            /// Raised before a row is deleted, while its values can still be read.
            /// </summary>
            public event mom_orderdetailRowChangeEventHandler mom_orderdetailRowDeleting
            {
                // Each of the four events keeps its own handler field, so subscribing here leaves
                // the changing, changed and deleted lists untouched.
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add { this.mom_orderdetailRowDeletingHandler = (mom_orderdetailRowChangeEventHandler)System.Delegate.Combine(this.mom_orderdetailRowDeletingHandler, value); }
                // Removal matches by delegate equality. A lambda written out a second time is a
                // new delegate, so it does not match the one added earlier and nothing is removed.
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove { this.mom_orderdetailRowDeletingHandler = (mom_orderdetailRowChangeEventHandler)System.Delegate.Remove(this.mom_orderdetailRowDeletingHandler, value); }
            }

            /// <summary>
            /// Raised after a row is deleted. The row's current values can no longer be read at
            /// this point, only its original version.
            /// </summary>
            public event mom_orderdetailRowChangeEventHandler mom_orderdetailRowDeleted
            {
                // A handler added here stays in the list until it is removed explicitly, which
                // keeps the subscriber reachable for as long as this table is.
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add { this.mom_orderdetailRowDeletedHandler = (mom_orderdetailRowChangeEventHandler)System.Delegate.Combine(this.mom_orderdetailRowDeletedHandler, value); }
                // Because the lock object is the table instance itself, any other code that locks
                // on this table also blocks subscription and unsubscription here while it holds
                // the lock.
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove { this.mom_orderdetailRowDeletedHandler = (mom_orderdetailRowChangeEventHandler)System.Delegate.Remove(this.mom_orderdetailRowDeletedHandler, value); }
            }

            /// <summary>
            /// Each column property returns a reference cached by InitVars and does not look the
            /// column up again.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn OrgStatusColumn
            {
                // OrgStatus is filled from slot 20 of the Add array and is passed there as a byte,
                // right after Status in slot 19.
                get
                {
                    return this.columnOrgStatus;
                }
            }

            /// <summary>
            /// BomId comes from slot 21 of the Add array and is passed as an int. Since int is a
            /// value type, that overload always gives this column a value.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn BomIdColumn
            {
                get
                {
                    return this.columnBomId;
                }
            }

            /// <summary>
            /// RoutingId comes from slot 22 of the Add array and is passed as an int.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn RoutingIdColumn
            {
                get
                {
                    return this.columnRoutingId;
                }
            }

            /// <summary>
            /// CustBomId comes from slot 23 of the Add array and is passed as an int, next to BomId
            /// in slot 21.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn CustBomIdColumn
            {
                get
                {
                    return this.columnCustBomId;
                }
            }

            /// <summary>
            /// DemandId comes from slot 24 as an int. The string DemandCode is a separate column,
            /// filled from slot 86.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn DemandIdColumn
            {
                get
                {
                    return this.columnDemandId;
                }
            }

            /// <summary>
            /// PlanCode comes from slot 25 of the Add array and is passed as a string.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn PlanCodeColumn
            {
                get
                {
                    return this.columnPlanCode;
                }
            }

            /// <summary>
            /// PartId comes from slot 26 as an int, and InvCode follows it in slot 27 as a string.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn PartIdColumn
            {
                get
                {
                    return this.columnPartId;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn InvCodeColumn
            {
                get
                {
                    return this.columnInvCode;
                }
            }

            /// <summary>
            /// Free1 through Free10 occupy slots 28 to 37 of the Add array, in numeric order, and
            /// are all passed as strings.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn Free1Column
            {
                get
                {
                    return this.columnFree1;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn Free2Column
            {
                get
                {
                    return this.columnFree2;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn Free3Column
            {
                get
                {
                    return this.columnFree3;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn Free4Column
            {
                get
                {
                    return this.columnFree4;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn Free5Column
            {
                get
                {
                    return this.columnFree5;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn Free6Column
            {
                get
                {
                    return this.columnFree6;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn Free7Column
            {
                get
                {
                    return this.columnFree7;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn Free8Column
            {
                get
                {
                    return this.columnFree8;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn Free9Column
            {
                get
                {
                    return this.columnFree9;
                }
            }

            /// <summary>
            /// Free10 sits at slot 37, the last of the ten. The slot after it, 38, belongs to
            /// SfcFlag, so inserting a value between them would shift every flag and date that
            /// follows.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn Free10Column
            {
                get
                {
                    return this.columnFree10;
                }
            }

            /// <summary>
            /// SfcFlag, CrpFlag and QcFlag fill slots 38 to 40 and are passed as bool, so the Add
            /// overload always stores true or false in them.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn SfcFlagColumn
            {
                get
                {
                    return this.columnSfcFlag;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn CrpFlagColumn
            {
                get
                {
                    return this.columnCrpFlag;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn QcFlagColumn
            {
                get
                {
                    return this.columnQcFlag;
                }
            }

            /// <summary>
            /// RelsDate comes from slot 41 as a DateTime, so the Add overload cannot leave it
            /// empty. The separate RelsTime column is filled from slot 80.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn RelsDateColumn
            {
                get
                {
                    return this.columnRelsDate;
                }
            }

            /// <summary>
            /// RelsUser is slot 42 of the Add array, a string. It sits between the RelsDate and
            /// CloseDate values.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn RelsUserColumn
            {
                get
                {
                    return this.columnRelsUser;
                }
            }

            /// <summary>
            /// CloseDate is slot 43 and OrgClsDate is slot 44, both DateTime. CloseTime and
            /// OrgClsTime are separate columns at slots 82 and 83.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn CloseDateColumn
            {
                get
                {
                    return this.columnCloseDate;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn OrgClsDateColumn
            {
                get
                {
                    return this.columnOrgClsDate;
                }
            }

            /// <summary>
            /// Define22 to Define25 fill slots 45 to 48 of the Add array as strings.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn Define22Column
            {
                get
                {
                    return this.columnDefine22;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn Define23Column
            {
                get
                {
                    return this.columnDefine23;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn Define24Column
            {
                get
                {
                    return this.columnDefine24;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn Define25Column
            {
                get
                {
                    return this.columnDefine25;
                }
            }

            /// <summary>
            /// Define26 and Define27 are the only columns passed as double, at slots 49 and 50.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn Define26Column
            {
                get
                {
                    return this.columnDefine26;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn Define27Column
            {
                get
                {
                    return this.columnDefine27;
                }
            }

            /// <summary>
            /// Define28 to Define33 fill slots 51 to 56 of the Add array as strings.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn Define28Column
            {
                get
                {
                    return this.columnDefine28;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn Define29Column
            {
                get
                {
                    return this.columnDefine29;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn Define30Column
            {
                get
                {
                    return this.columnDefine30;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn Define31Column
            {
                get
                {
                    return this.columnDefine31;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn Define32Column
            {
                get
                {
                    return this.columnDefine32;
                }
            }

            /// <summary>
            /// Define34 and Define35 are passed as int, at slots 57 and 58.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn Define33Column
            {
                get
                {
                    return this.columnDefine33;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn Define34Column
            {
                get
                {
                    return this.columnDefine34;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn Define35Column
            {
                get
                {
                    return this.columnDefine35;
                }
            }

            /// <summary>
            /// Define36 and Define37 are passed as DateTime at slots 59 and 60, the last of the
            /// Define columns.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn Define36Column
            {
                get
                {
                    return this.columnDefine36;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn Define37Column
            {
                get
                {
                    return this.columnDefine37;
                }
            }

            /// <summary>
            /// LeadTime is slot 61 of the Add array and is passed as an int.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn LeadTimeColumn
            {
                get
                {
                    return this.columnLeadTime;
                }
            }

            /// <summary>
            /// OpScheduleType is slot 62 of the Add array and is passed as a byte.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn OpScheduleTypeColumn
            {
                get
                {
                    return this.columnOpScheduleType;
                }
            }

            /// <summary>
            /// OrdFlag is slot 63 of the Add array and is passed as a bool.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn OrdFlagColumn
            {
                get
                {
                    return this.columnOrdFlag;
                }
            }

            /// <summary>
            /// WIPType is slot 64 of the Add array and is passed as a byte.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn WIPTypeColumn
            {
                get
                {
                    return this.columnWIPType;
                }
            }

            /// <summary>
            /// SupplyWhCode is slot 65, a string. It is filled independently of WhCode at slot 11.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn SupplyWhCodeColumn
            {
                get
                {
                    return this.columnSupplyWhCode;
                }
            }

            /// <summary>
            /// ReasonCode is slot 66 of the Add array and is passed as a string.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn ReasonCodeColumn
            {
                get
                {
                    return this.columnReasonCode;
                }
            }

            /// <summary>
            /// IsWFControlled is slot 67 and is passed as a byte, not as a bool like the flag
            /// columns at slots 38 to 40.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn IsWFControlledColumn
            {
                get
                {
                    return this.columnIsWFControlled;
                }
            }

            /// <summary>
            /// iVerifyState is slot 68 and iReturnCount is slot 69, both passed as int.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn iVerifyStateColumn
            {
                get
                {
                    return this.columniVerifyState;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn iReturnCountColumn
            {
                get
                {
                    return this.columniReturnCount;
                }
            }

            /// <summary>
            /// Remark is slot 70 of the Add array and is passed as a string.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn RemarkColumn
            {
                get
                {
                    return this.columnRemark;
                }
            }

            /// <summary>
            /// SourceMoCode, SourceMoSeq, SourceMoId and SourceMoDId fill slots 71 to 74. Only the
            /// first is passed as a string, and the other three are int.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn SourceMoCodeColumn
            {
                get
                {
                    return this.columnSourceMoCode;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn SourceMoSeqColumn
            {
                get
                {
                    return this.columnSourceMoSeq;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn SourceMoIdColumn
            {
                get
                {
                    return this.columnSourceMoId;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn SourceMoDIdColumn
            {
                get
                {
                    return this.columnSourceMoDId;
                }
            }

            /// <summary>
            /// SourceQCCode, SourceQCId and SourceQCDId fill slots 75 to 77. SourceQCVouchType is a
            /// separate column at slot 94.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn SourceQCCodeColumn
            {
                get
                {
                    return this.columnSourceQCCode;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn SourceQCIdColumn
            {
                get
                {
                    return this.columnSourceQCId;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn SourceQCDIdColumn
            {
                get
                {
                    return this.columnSourceQCDId;
                }
            }

            /// <summary>
            /// CostItemCode and CostItemName are slots 78 and 79, both strings. Nothing here keeps
            /// the two consistent with each other.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn CostItemCodeColumn
            {
                get
                {
                    return this.columnCostItemCode;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn CostItemNameColumn
            {
                get
                {
                    return this.columnCostItemName;
                }
            }

            /// <summary>
            /// RelsTime is slot 80, a DateTime, and is filled independently of RelsDate at slot 41.
            /// No code in this table derives one from the other.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn RelsTimeColumn
            {
                get
                {
                    return this.columnRelsTime;
                }
            }

            /// <summary>
            /// CloseUser is slot 81 of the Add array and is passed as a string.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn CloseUserColumn
            {
                get
                {
                    return this.columnCloseUser;
                }
            }

            /// <summary>
            /// CloseTime is slot 82 of the Add array and is passed as a DateTime.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn CloseTimeColumn
            {
                get
                {
                    return this.columnCloseTime;
                }
            }

            /// <summary>
            /// OrgClsTime is slot 83 of the Add array and is passed as a DateTime.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn OrgClsTimeColumn
            {
                get
                {
                    return this.columnOrgClsTime;
                }
            }

            /// <summary>
            /// AuditStatus is slot 84 of the Add array and is passed as a byte.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn AuditStatusColumn
            {
                get
                {
                    return this.columnAuditStatus;
                }
            }

            /// <summary>
            /// PAllocateId is slot 85 of the Add array and is passed as an int.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn PAllocateIdColumn
            {
                get
                {
                    return this.columnPAllocateId;
                }
            }

            /// <summary>
            /// DemandCode is slot 86 of the Add array and is passed as a string.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn DemandCodeColumn
            {
                get
                {
                    return this.columnDemandCode;
                }
            }

            /// <summary>
            /// CollectiveFlag is slot 87 and is passed as a byte, not as a bool.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn CollectiveFlagColumn
            {
                get
                {
                    return this.columnCollectiveFlag;
                }
            }

            /// <summary>
            /// OrderType is slot 88 and is passed as a byte. The order columns that follow run
            /// OrderDId at 89, OrderCode at 90 and OrderSeq at 91.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn OrderTypeColumn
            {
                get
                {
                    return this.columnOrderType;
                }
            }

            /// <summary>
            /// OrderDId is slot 89 and is passed as an int.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn OrderDIdColumn
            {
                get
                {
                    return this.columnOrderDId;
                }
            }

            /// <summary>
            /// OrderCode is slot 90 and is passed as a string.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn OrderCodeColumn
            {
                get
                {
                    return this.columnOrderCode;
                }
            }

            /// <summary>
            /// OrderSeq is slot 91 and is passed as an int.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn OrderSeqColumn
            {
                get
                {
                    return this.columnOrderSeq;
                }
            }

            /// <summary>
            /// ManualCode is slot 92 of the Add array and is passed as a string.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn ManualCodeColumn
            {
                get
                {
                    return this.columnManualCode;
                }
            }

            /// <summary>
            /// ReformFlag is slot 93 of the Add array and is passed as a bool.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn ReformFlagColumn
            {
                get
                {
                    return this.columnReformFlag;
                }
            }

            /// <summary>
            /// SourceQCVouchType is slot 94 and is passed as a byte.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn SourceQCVouchTypeColumn
            {
                get
                {
                    return this.columnSourceQCVouchType;
                }
            }

            /// <summary>
            /// FmFlag is slot 95, the last value, so the Add array holds 96 values. Setting
            /// ItemArray on a table with fewer than 96 columns throws.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Data.DataColumn FmFlagColumn
            {
                get
                {
                    return this.columnFmFlag;
                }
            }

            /// <summary>
            /// Hidden from designers so that property grids do not list the row count as an
            /// editable table property.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode, System.ComponentModel.Browsable(false)]
            public int Count
            {
                // Reads Rows.Count on every call, so the value reflects rows added or removed
                // since the last read.
                get
                {
                    // Counts every row in the collection, including rows marked deleted that have
                    // not yet been accepted.
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// The indexer has only a getter, so a row cannot be replaced by assigning to an index.
            /// Rows are changed through the row objects or the Rows collection.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public mom_orderdetailRow this[int index]
            {
                // The cast assumes each row in Rows is a mom_orderdetailRow, as rows built by this
                // table's NewRow are.
                get
                {
                    // Indexes in the current row order. An index outside 0 to Count-1 throws, and
                    // a row marked deleted is still returned.
                    return (mom_orderdetailRow)this.Rows[index];
                }
            }

            /// <summary>
            /// Adds a row that was already created by this table's NewRow. A row that belongs to
            /// another table, or is already attached, is rejected by Rows.Add with an exception.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public void Addmom_orderdetailRow(mom_orderdetailRow row)
            {
                // Rows.Add applies the same constraint checks as the long overload below, so a
                // duplicate MoDId throws from this call as well.
                this.Rows.Add(row);
            }

            /// <summary>
            /// Builds, fills and adds a detail row in one call, and returns the added row. Every
            /// column except MoId is supplied directly. MoId is taken from the parent order row
            /// when one is given.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public mom_orderdetailRow Addmom_orderdetailRow(int MoDId, mom_orderRow parentmom_orderRowBymom_order_mom_orderdetail, int SortSeq, byte MoClass, int MoTypeId, decimal Qty, decimal MrpQty, string AuxUnitCode, decimal AuxQty, decimal ChangeRate, string MoLotCode, string WhCode, string MDeptCode, byte SoType, string SoDId, string SoCode, int SoSeq, decimal DeclaredQty, decimal QualifiedInQty, byte Status, byte OrgStatus, int BomId, int RoutingId, int CustBomId, int DemandId, string PlanCode, int PartId, string InvCode, string Free1, string Free2, string Free3, string Free4, string Free5, string Free6, string Free7, string Free8, string Free9, string Free10, bool SfcFlag, bool CrpFlag, bool QcFlag, DateTime RelsDate, string RelsUser, DateTime CloseDate, DateTime OrgClsDate, string Define22, string Define23, string Define24, string Define25, double Define26, double Define27, string Define28, string Define29, string Define30, string Define31, string Define32, string Define33, int Define34, int Define35, DateTime Define36, DateTime Define37, int LeadTime, byte OpScheduleType, bool OrdFlag, byte WIPType, string SupplyWhCode, string ReasonCode, byte IsWFControlled, int iVerifyState, int iReturnCount, string Remark, string SourceMoCode, int SourceMoSeq, int SourceMoId, int SourceMoDId, string SourceQCCode, int SourceQCId, int SourceQCDId, string CostItemCode, string CostItemName, DateTime RelsTime, string CloseUser, DateTime CloseTime, DateTime OrgClsTime, byte AuditStatus, int PAllocateId, string DemandCode, byte CollectiveFlag, byte OrderType, int OrderDId, string OrderCode, int OrderSeq, string ManualCode, bool ReformFlag, byte SourceQCVouchType, bool FmFlag)
            {
                // NewRow returns a detached row with column defaults, built through the table's
                // row factory. That is why the cast to the typed row holds.
                mom_orderdetailRow row = (mom_orderdetailRow)this.NewRow();
                // Values are positional and must follow the table's column order exactly, because
                // ItemArray assigns by index rather than by name. Slot 1 is the MoId column, as
                // the column lookups below show. It is left null here so that a row with no parent
                // gets no parent key. Adding, removing or reordering a column without changing
                // this array shifts every later value into the wrong column. That either raises a
                // type conversion error or silently stores data under the wrong field.
                object[] objArray1 = new object[] { MoDId, null, SortSeq, MoClass, MoTypeId, Qty, MrpQty, AuxUnitCode, AuxQty, ChangeRate, MoLotCode, WhCode, MDeptCode, SoType, SoDId, SoCode, SoSeq, DeclaredQty, QualifiedInQty, Status, OrgStatus, BomId, RoutingId, CustBomId, DemandId, PlanCode, PartId, InvCode, Free1, Free2, Free3, Free4, Free5, Free6, Free7, Free8, Free9, Free10, SfcFlag, CrpFlag, QcFlag, RelsDate, RelsUser, CloseDate, OrgClsDate, Define22, Define23, Define24, Define25, Define26, Define27, Define28, Define29, Define30, Define31, Define32, Define33, Define34, Define35, Define36, Define37, LeadTime, OpScheduleType, OrdFlag, WIPType, SupplyWhCode, ReasonCode, IsWFControlled, iVerifyState, iReturnCount, Remark, SourceMoCode, SourceMoSeq, SourceMoId, SourceMoDId, SourceQCCode, SourceQCId, SourceQCDId, CostItemCode, CostItemName, RelsTime, CloseUser, CloseTime, OrgClsTime, AuditStatus, PAllocateId, DemandCode, CollectiveFlag, OrderType, OrderDId, OrderCode, OrderSeq, 
                    ManualCode, ReformFlag, SourceQCVouchType, FmFlag };
                // Worked example: with MoDId 5 and a parent row whose first value is 1001, slot 0
                // holds 5 and slot 1 becomes 1001 before ItemArray is set. If MoDId is the primary
                // key, FindByMoDId(5) then returns this row.
                if (parentmom_orderRowBymom_order_mom_orderdetail != null)
                {
                    // The parent key is taken from column 0 of the parent row, not by name. This
                    // only works while the parent table's first column is its key. When the parent
                    // argument is null, MoId stays null and the row is added without a parent
                    // link.
                    objArray1[1] = parentmom_orderRowBymom_order_mom_orderdetail[0];
                }
                // Setting ItemArray converts each value to its column's type. A value that cannot
                // be converted throws before the row is added, so a failure here leaves the table
                // unchanged.
                row.ItemArray = objArray1;
                // Adding the row enforces the table's constraints. A MoDId already present, or a
                // MoId with no matching parent where a relation is enforced, throws at this point.
                // In that case the row is not kept in the table.
                this.Rows.Add(row);
                // The returned row is the same object that is now held in Rows, so later edits
                // made through it change the table's data directly.
                return row;
            }

            /// <summary>
            /// Returns the row with the given MoDId, or null if there is none.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public mom_orderdetailRow FindByMoDId(int MoDId)
            {
                // Lookup goes through the table's primary key, which is expected to be MoDId
                // alone. It returns null when no row has that id. Rows.Find throws if the table
                // has no primary key set.
                return (mom_orderdetailRow)this.Rows.Find(new object[] { MoDId });
            }

            /// <summary>
            /// This method satisfies the non-generic IEnumerable declared on the class. A foreach
            /// over the table therefore receives object items, and a typed loop variable casts each
            /// one to mom_orderdetailRow. The method is virtual, so a derived table can replace the
            /// sequence.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public virtual System.Collections.IEnumerator GetEnumerator()
            {
                // Enumerates the row collection directly, so rows marked deleted are included.
                // Changing the table while enumerating invalidates the enumerator.
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// The override still returns the base DataTable type, so a caller must cast the result
            /// to reach the typed members.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            public override System.Data.DataTable Clone()
            {
                // base.Clone copies the schema through CreateInstance, so the result is this typed
                // table. However, the cached column fields of the new table are still unset at
                // that point. InitVars must run before the clone's column properties are used, or
                // they return null.
                mom_orderdetailDataTable table = (mom_orderdetailDataTable)base.Clone();
                table.InitVars();
                // DataTable.Clone copies the schema, constraints included, but none of the rows.
                // The returned table starts empty.
                return table;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            protected override System.Data.DataTable CreateInstance()
            {
                // The base class calls this when it needs a fresh table of the same type, for
                // example in Clone. It must return this typed class so that the cast in Clone
                // succeeds.
                return new mom_orderdetailDataTable();
            }

            /// <summary>
            /// Re-reads every cached column reference from the Columns collection by name. It must
            /// run after the columns exist, for example after a clone or after the schema is
            /// loaded. A name that is not present leaves its field null, and the matching ...Column
            /// property then returns null.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            internal void InitVars()
            {
                // Each name must match the column name in the schema exactly. Column lookup by
                // name ignores case only when no exact match exists.
                this.columnMoDId = base.Columns["MoDId"];
                // MoId is cached like every other column, even though the long Add overload fills
                // it from the parent row rather than from an argument.
                this.columnMoId = base.Columns["MoId"];
                // The names here run in the same order as the Add array. Slot n there and the n-th
                // lookup here name the same column, which makes the two lists easy to check
                // against each other.
                this.columnSortSeq = base.Columns["SortSeq"];
                this.columnMoClass = base.Columns["MoClass"];
                this.columnMoTypeId = base.Columns["MoTypeId"];
                // Qty, MrpQty, AuxQty and ChangeRate, looked up here and just below, are the
                // columns Add fills from decimal arguments, together with DeclaredQty and
                // QualifiedInQty.
                this.columnQty = base.Columns["Qty"];
                this.columnMrpQty = base.Columns["MrpQty"];
                this.columnAuxUnitCode = base.Columns["AuxUnitCode"];
                this.columnAuxQty = base.Columns["AuxQty"];
                this.columnChangeRate = base.Columns["ChangeRate"];
                this.columnMoLotCode = base.Columns["MoLotCode"];
                this.columnWhCode = base.Columns["WhCode"];
                this.columnMDeptCode = base.Columns["MDeptCode"];
                this.columnSoType = base.Columns["SoType"];
                this.columnSoDId = base.Columns["SoDId"];
                this.columnSoCode = base.Columns["SoCode"];
                this.columnSoSeq = base.Columns["SoSeq"];
                this.columnDeclaredQty = base.Columns["DeclaredQty"];
                this.columnQualifiedInQty = base.Columns["QualifiedInQty"];
                this.columnStatus = base.Columns["Status"];
                this.columnOrgStatus = base.Columns["OrgStatus"];
                this.columnBomId = base.Columns["BomId"];
                this.columnRoutingId = base.Columns["RoutingId"];
                this.columnCustBomId = base.Columns["CustBomId"];
                this.columnDemandId = base.Columns["DemandId"];
                this.columnPlanCode = base.Columns["PlanCode"];
                this.columnPartId = base.Columns["PartId"];
                this.columnInvCode = base.Columns["InvCode"];
                // Every field is overwritten on each call. Calling InitVars again after the
                // columns are replaced therefore picks up the new DataColumn objects and drops the
                // references to the old ones.
                this.columnFree1 = base.Columns["Free1"];
                this.columnFree2 = base.Columns["Free2"];
                this.columnFree3 = base.Columns["Free3"];
                this.columnFree4 = base.Columns["Free4"];
                this.columnFree5 = base.Columns["Free5"];
                this.columnFree6 = base.Columns["Free6"];
                this.columnFree7 = base.Columns["Free7"];
                this.columnFree8 = base.Columns["Free8"];
                this.columnFree9 = base.Columns["Free9"];
                this.columnFree10 = base.Columns["Free10"];
                this.columnSfcFlag = base.Columns["SfcFlag"];
                this.columnCrpFlag = base.Columns["CrpFlag"];
                this.columnQcFlag = base.Columns["QcFlag"];
                this.columnRelsDate = base.Columns["RelsDate"];
                this.columnRelsUser = base.Columns["RelsUser"];
                this.columnCloseDate = base.Columns["CloseDate"];
                this.columnOrgClsDate = base.Columns["OrgClsDate"];
                this.columnDefine22 = base.Columns["Define22"];
                this.columnDefine23 = base.Columns["Define23"];
                this.columnDefine24 = base.Columns["Define24"];
                this.columnDefine25 = base.Columns["Define25"];
                this.columnDefine26 = base.Columns["Define26"];
                this.columnDefine27 = base.Columns["Define27"];
                this.columnDefine28 = base.Columns["Define28"];
                this.columnDefine29 = base.Columns["Define29"];
                this.columnDefine30 = base.Columns["Define30"];
                this.columnDefine31 = base.Columns["Define31"];
                this.columnDefine32 = base.Columns["Define32"];
                this.columnDefine33 = base.Columns["Define33"];
                this.columnDefine34 = base.Columns["Define34"];
                this.columnDefine35 = base.Columns["Define35"];
                this.columnDefine36 = base.Columns["Define36"];
                this.columnDefine37 = base.Columns["Define37"];
                this.columnLeadTime = base.Columns["LeadTime"];
                this.columnOpScheduleType = base.Columns["OpScheduleType"];
                this.columnOrdFlag = base.Columns["OrdFlag"];
                this.columnWIPType = base.Columns["WIPType"];
                this.columnSupplyWhCode = base.Columns["SupplyWhCode"];
                this.columnReasonCode = base.Columns["ReasonCode"];
                this.columnIsWFControlled = base.Columns["IsWFControlled"];
                // The lowercase leading i in these two names is part of the lookup key, and an
                // exact-case match is tried first.
                this.columniVerifyState = base.Columns["iVerifyState"];
                this.columniReturnCount = base.Columns["iReturnCount"];
                this.columnRemark = base.Columns["Remark"];
                this.columnSourceMoCode = base.Columns["SourceMoCode"];
                this.columnSourceMoSeq = base.Columns["SourceMoSeq"];
                this.columnSourceMoId = base.Columns["SourceMoId"];
                this.columnSourceMoDId = base.Columns["SourceMoDId"];
                this.columnSourceQCCode = base.Columns["SourceQCCode"];
                this.columnSourceQCId = base.Columns["SourceQCId"];
                this.columnSourceQCDId = base.Columns["SourceQCDId"];
                this.columnCostItemCode = base.Columns["CostItemCode"];
                this.columnCostItemName = base.Columns["CostItemName"];
                // RelsTime, CloseTime and OrgClsTime are cached separately from RelsDate,
                // CloseDate and OrgClsDate above. Each of these pairs is two distinct columns.
                this.columnRelsTime = base.Columns["RelsTime"];
                this.columnCloseUser = base.Columns["CloseUser"];
                this.columnCloseTime = base.Columns["CloseTime"];
                this.columnOrgClsTime = base.Columns["OrgClsTime"];
                this.columnAuditStatus = base.Columns["AuditStatus"];
                this.columnPAllocateId = base.Columns["PAllocateId"];
                this.columnDemandCode = base.Columns["DemandCode"];
                this.columnCollectiveFlag = base.Columns["CollectiveFlag"];
                this.columnOrderType = base.Columns["OrderType"];
                this.columnOrderDId = base.Columns["OrderDId"];
                this.columnOrderCode = base.Columns["OrderCode"];
                this.columnOrderSeq = base.Columns["OrderSeq"];
                this.columnManualCode = base.Columns["ManualCode"];
                this.columnReformFlag = base.Columns["ReformFlag"];
                this.columnSourceQCVouchType = base.Columns["SourceQCVouchType"];
                // FmFlag is the last lookup, matching the last slot of the Add array. A column
                // added to the schema gets no cached reference until a lookup for it is added
                // here.
                this.columnFmFlag = base.Columns["FmFlag"];
            }
        }
    }
}
