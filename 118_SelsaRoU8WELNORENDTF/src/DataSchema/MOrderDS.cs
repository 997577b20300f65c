/*
 * Gives typed access to rows of two related tables in the MOrderDS data set. For Allocate rows
 * there are methods that test and clear column values, plus navigation to AllocateSub child rows
 * through the relation named Allocate_AllocateSub. For AllocateSub rows there are typed getters
 * and setters. Every member reads or writes one column through the DataRow indexer, using the
 * column object held by the row's typed table, so that table must be the typed one. Missing values
 * are marked with DBNull: the Is…Null methods test for it and the Set…Null methods store it.
 * Several AllocateSub getters turn a DBNull cast failure into a StrongTypingException.
 */
namespace SelsaRo.U8.WELNOREN.DTF.DataSchema {
    
    
    public partial class MOrderDS : global::System.Data.DataSet {
        public partial class AllocateRow : global::System.Data.DataRow {
            
            /// <summary>
            /// True when this row's BaseQtyD holds DBNull. The column object comes from
            /// tableAllocate, the typed table the row belongs to, so the test uses that exact
            /// column instead of looking it up by name. Only DBNull counts here; a stored zero
            /// reports false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBaseQtyDNull() {
                // DataRow.IsNull only reads and leaves the row unchanged, so it can be called at
                // any time. On a row that has been deleted it throws, because a deleted row has no
                // current values to read.
                return this.IsNull(this.tableAllocate.BaseQtyDColumn);
            }

            /// <summary>
            /// Clears BaseQtyD by storing DBNull, the marker that IsBaseQtyDNull tests for. The two
            /// methods round-trip: right after this call the test returns true.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBaseQtyDNull() {
                // Convert.DBNull is the same object as DBNull.Value. The write goes through the
                // normal DataRow setter. ColumnChanging and ColumnChanged handlers on the table
                // run, and a column whose AllowDBNull is false rejects the value. An unchanged row
                // that belongs to a table becomes Modified.
                this[this.tableAllocate.BaseQtyDColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// ParentScrap and CompScrap each have the same test-and-clear pair. Each pair touches
            /// only its own column, so clearing one leaves the other quantities on the row as they
            /// were.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentScrapNull() {
                return this.IsNull(this.tableAllocate.ParentScrapColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentScrapNull() {
                // Between BeginEdit and EndEdit, this DBNull is held as a proposed value.
                // CancelEdit drops it, and the earlier ParentScrap value stays.
                this[this.tableAllocate.ParentScrapColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompScrapNull() {
                return this.IsNull(this.tableAllocate.CompScrapColumn);
            }

            /// <summary>
            /// Clearing CompScrap after ParentScrap makes two separate changes to the row, and each
            /// raises its own column events.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompScrapNull() {
                this[this.tableAllocate.CompScrapColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// A caller that unboxes the raw Qty value to a number needs this check first, since
            /// unboxing DBNull throws InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQtyNull() {
                return this.IsNull(this.tableAllocate.QtyColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQtyNull() {
                // Until AcceptChanges runs, the row keeps the earlier Qty as its original version,
                // so RejectChanges can bring it back. After AcceptChanges, DBNull becomes the
                // original.
                this[this.tableAllocate.QtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIssQtyNull() {
                return this.IsNull(this.tableAllocate.IssQtyColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIssQtyNull() {
                this[this.tableAllocate.IssQtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DeclaredQty is handled apart from Qty and IssQty. Nothing in these methods keeps the
            /// three in step, so clearing one leaves the others untouched.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeclaredQtyNull() {
                return this.IsNull(this.tableAllocate.DeclaredQtyColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeclaredQtyNull() {
                this[this.tableAllocate.DeclaredQtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// StartDemDate and EndDemDate are tested for DBNull only. These methods neither
            /// compare the two values nor check their order.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartDemDateNull() {
                return this.IsNull(this.tableAllocate.StartDemDateColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartDemDateNull() {
                // Clearing the start value leaves EndDemDate as it is, so after these calls a row
                // can hold one of the two without the other.
                this[this.tableAllocate.StartDemDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEndDemDateNull() {
                return this.IsNull(this.tableAllocate.EndDemDateColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEndDemDateNull() {
                this[this.tableAllocate.EndDemDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWhCodeNull() {
                return this.IsNull(this.tableAllocate.WhCodeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWhCodeNull() {
                this[this.tableAllocate.WhCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLotNoNull() {
                return this.IsNull(this.tableAllocate.LotNoColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLotNoNull() {
                this[this.tableAllocate.LotNoColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// WIPType, ByproductFlag and Offset each have their own pair. A flag column counts as
            /// null only when it holds DBNull, not when it holds false or zero.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWIPTypeNull() {
                return this.IsNull(this.tableAllocate.WIPTypeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWIPTypeNull() {
                this[this.tableAllocate.WIPTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByproductFlagNull() {
                return this.IsNull(this.tableAllocate.ByproductFlagColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByproductFlagNull() {
                this[this.tableAllocate.ByproductFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOffsetNull() {
                return this.IsNull(this.tableAllocate.OffsetColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOffsetNull() {
                // Nothing is put back in place of the cleared Offset: the column stays DBNull
                // until something writes a new value.
                this[this.tableAllocate.OffsetColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvCodeNull() {
                return this.IsNull(this.tableAllocate.InvCodeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvCodeNull() {
                this[this.tableAllocate.InvCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// InvFree_1 through InvFree_10 form ten pairs that differ only in the column object
            /// they pass, and each reads or writes exactly one column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_1Null() {
                return this.IsNull(this.tableAllocate.InvFree_1Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_1Null() {
                this[this.tableAllocate.InvFree_1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_2Null() {
                return this.IsNull(this.tableAllocate.InvFree_2Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_2Null() {
                this[this.tableAllocate.InvFree_2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_3Null() {
                return this.IsNull(this.tableAllocate.InvFree_3Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_3Null() {
                this[this.tableAllocate.InvFree_3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_4Null() {
                return this.IsNull(this.tableAllocate.InvFree_4Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_4Null() {
                this[this.tableAllocate.InvFree_4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_5Null() {
                return this.IsNull(this.tableAllocate.InvFree_5Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_5Null() {
                this[this.tableAllocate.InvFree_5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_6Null() {
                return this.IsNull(this.tableAllocate.InvFree_6Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_6Null() {
                this[this.tableAllocate.InvFree_6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_7Null() {
                return this.IsNull(this.tableAllocate.InvFree_7Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_7Null() {
                this[this.tableAllocate.InvFree_7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_8Null() {
                return this.IsNull(this.tableAllocate.InvFree_8Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_8Null() {
                this[this.tableAllocate.InvFree_8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_9Null() {
                return this.IsNull(this.tableAllocate.InvFree_9Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_9Null() {
                this[this.tableAllocate.InvFree_9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_10Null() {
                return this.IsNull(this.tableAllocate.InvFree_10Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_10Null() {
                this[this.tableAllocate.InvFree_10Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// AuxUnitCode, ChangeRate, AuxBaseQtyN and AuxQty are tested and cleared one by one.
            /// Nothing here recomputes one from another, so clearing ChangeRate leaves AuxQty and
            /// AuxBaseQtyN unchanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxUnitCodeNull() {
                return this.IsNull(this.tableAllocate.AuxUnitCodeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxUnitCodeNull() {
                this[this.tableAllocate.AuxUnitCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsChangeRateNull() {
                return this.IsNull(this.tableAllocate.ChangeRateColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetChangeRateNull() {
                this[this.tableAllocate.ChangeRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxBaseQtyNNull() {
                return this.IsNull(this.tableAllocate.AuxBaseQtyNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxBaseQtyNNull() {
                this[this.tableAllocate.AuxBaseQtyNColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxQtyNull() {
                return this.IsNull(this.tableAllocate.AuxQtyColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxQtyNull() {
                this[this.tableAllocate.AuxQtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// ReplenishQty follows the same pattern. Its clearer counts as a change to the row
            /// even when no other column has been touched.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReplenishQtyNull() {
                return this.IsNull(this.tableAllocate.ReplenishQtyColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReplenishQtyNull() {
                this[this.tableAllocate.ReplenishQtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Define_22 through Define_37 make sixteen pairs, the longest run in this row type.
            /// Each is bound to its own column, and all behave alike.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_22Null() {
                return this.IsNull(this.tableAllocate.Define_22Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_22Null() {
                // Each clear is a separate indexer write. Clearing several Define columns one
                // after another therefore raises one ColumnChanging and one ColumnChanged event
                // per column.
                this[this.tableAllocate.Define_22Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_23Null() {
                return this.IsNull(this.tableAllocate.Define_23Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_23Null() {
                this[this.tableAllocate.Define_23Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_24Null() {
                return this.IsNull(this.tableAllocate.Define_24Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_24Null() {
                this[this.tableAllocate.Define_24Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_25Null() {
                return this.IsNull(this.tableAllocate.Define_25Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_25Null() {
                this[this.tableAllocate.Define_25Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_26Null() {
                return this.IsNull(this.tableAllocate.Define_26Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_26Null() {
                this[this.tableAllocate.Define_26Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_27Null() {
                return this.IsNull(this.tableAllocate.Define_27Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_27Null() {
                this[this.tableAllocate.Define_27Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_28Null() {
                return this.IsNull(this.tableAllocate.Define_28Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_28Null() {
                this[this.tableAllocate.Define_28Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_29Null() {
                return this.IsNull(this.tableAllocate.Define_29Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_29Null() {
                this[this.tableAllocate.Define_29Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Clearing a column that already holds DBNull is accepted when the column allows
            /// DBNull. The call still goes through the setter and its events.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_30Null() {
                return this.IsNull(this.tableAllocate.Define_30Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_30Null() {
                this[this.tableAllocate.Define_30Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_31Null() {
                return this.IsNull(this.tableAllocate.Define_31Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_31Null() {
                this[this.tableAllocate.Define_31Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_32Null() {
                return this.IsNull(this.tableAllocate.Define_32Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_32Null() {
                this[this.tableAllocate.Define_32Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_33Null() {
                return this.IsNull(this.tableAllocate.Define_33Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_33Null() {
                this[this.tableAllocate.Define_33Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_34Null() {
                return this.IsNull(this.tableAllocate.Define_34Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_34Null() {
                this[this.tableAllocate.Define_34Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_35Null() {
                return this.IsNull(this.tableAllocate.Define_35Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_35Null() {
                this[this.tableAllocate.Define_35Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_36Null() {
                return this.IsNull(this.tableAllocate.Define_36Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_36Null() {
                this[this.tableAllocate.Define_36Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_37Null() {
                return this.IsNull(this.tableAllocate.Define_37Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_37Null() {
                this[this.tableAllocate.Define_37Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Remark reports true here only while it holds DBNull; any stored text, whatever its
            /// content, reports false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRemarkNull() {
                return this.IsNull(this.tableAllocate.RemarkColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRemarkNull() {
                this[this.tableAllocate.RemarkColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTransQtyNull() {
                return this.IsNull(this.tableAllocate.TransQtyColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTransQtyNull() {
                this[this.tableAllocate.TransQtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// ProductType and SoType are plain test-and-clear pairs. No check here ties them to
            /// the SoCode, SoSeq or SoDId columns that follow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProductTypeNull() {
                return this.IsNull(this.tableAllocate.ProductTypeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetProductTypeNull() {
                this[this.tableAllocate.ProductTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoTypeNull() {
                return this.IsNull(this.tableAllocate.SoTypeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoTypeNull() {
                this[this.tableAllocate.SoTypeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// SoCode, SoSeq and SoDId are cleared one column at a time. Emptying all three takes
            /// three calls, and each is its own change to the row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoCodeNull() {
                return this.IsNull(this.tableAllocate.SoCodeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoCodeNull() {
                this[this.tableAllocate.SoCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoSeqNull() {
                return this.IsNull(this.tableAllocate.SoSeqColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoSeqNull() {
                this[this.tableAllocate.SoSeqColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDemandCodeNull() {
                return this.IsNull(this.tableAllocate.DemandCodeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDemandCodeNull() {
                this[this.tableAllocate.DemandCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoDIdNull() {
                return this.IsNull(this.tableAllocate.SoDIdColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoDIdNull() {
                this[this.tableAllocate.SoDIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// QmFlag is the last column with a pair. As with the other flags, DBNull and a stored
            /// false or zero are told apart.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQmFlagNull() {
                return this.IsNull(this.tableAllocate.QmFlagColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQmFlagNull() {
                this[this.tableAllocate.QmFlagColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns the AllocateSub rows linked to this Allocate row. The relation is looked up
            /// by name in the table's child relations on every call. When no relation with that
            /// name exists, an empty array is returned instead of null, so callers can loop over
            /// the result without a null check.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AllocateSubRow[] GetAllocateSubRows() {
                // The string indexer of DataRelationCollection returns null for an unknown name,
                // and this test depends on that. It throws instead if several relations match the
                // name in ways that differ only by case.
                if ((this.Table.ChildRelations["Allocate_AllocateSub"] == null)) {
                    return new AllocateSubRow[0];
                }
                else {
                    // GetChildRows returns the child rows whose relation columns match this row's
                    // key values. The result is an empty array when none match. The cast to
                    // AllocateSubRow[] succeeds only if the returned array's element type is
                    // AllocateSubRow, so the relation's child table must be the typed AllocateSub
                    // table.
                    return ((AllocateSubRow[])(base.GetChildRows(this.Table.ChildRelations["Allocate_AllocateSub"])));
                }
            }
        }
        
        public partial class AllocateSubRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The owning table in its typed form, set once in the constructor. Every property
            /// takes its column object from here, so no column is looked up by name on access.
            /// </summary>
            private AllocateSubDataTable tableAllocateSub;
            
            /// <summary>
            /// The constructor is internal and takes the DataRowBuilder that a DataTable supplies
            /// when it creates a row, so rows come from the table and not from callers' own code.
            /// Casting Table throws InvalidCastException if the builder belongs to a table that is
            /// not an AllocateSubDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AllocateSubRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableAllocateSub = ((AllocateSubDataTable)(this.Table));
            }
            
            /// <summary>
            /// Reads ID as a string. Casting DBNull to string throws InvalidCastException; the
            /// catch turns it into a StrongTypingException whose message names the AllocateSub
            /// table and the ID column, with the original as the inner exception. The message text
            /// is the same whatever made the cast fail.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ID {
                get {
                    try {
                        return ((string)(this[this.tableAllocateSub.IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“AllocateSub”中列“ID”的值为 DBNull。", e);
                    }
                }
                set {
                    // The setter goes through the DataRow indexer, so the column's type,
                    // AllowDBNull and MaxLength rules and any column-change handlers apply to the
                    // assigned value.
                    this[this.tableAllocateSub.IDColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxing to int needs the stored object to be a boxed Int32 exactly. A DBNull fails
            /// and is rewrapped as a StrongTypingException, just as for ID.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DID {
                get {
                    try {
                        return ((int)(this[this.tableAllocateSub.DIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“AllocateSub”中列“DID”的值为 DBNull。", e);
                    }
                }
                set {
                    // The int is boxed on the way in. Because the property type is int, this
                    // setter cannot store DBNull.
                    this[this.tableAllocateSub.DIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Unlike ID and DID, this getter has no catch. If Sequence holds DBNull, the
            /// InvalidCastException from unboxing reaches the caller as it is, not as a
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    return ((int)(this[this.tableAllocateSub.SequenceColumn]));
                }
                set {
                    this[this.tableAllocateSub.SequenceColumn] = value;
                }
            }
            
            /// <summary>
            /// Same unguarded cast as Sequence: an InvCode holding DBNull surfaces as a plain
            /// InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvCode {
                get {
                    return ((string)(this[this.tableAllocateSub.InvCodeColumn]));
                }
                set {
                    this[this.tableAllocateSub.InvCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// The ten InvFree properties share this unguarded shape, each bound to its own column.
            /// A stored value of any type other than string makes the cast throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_1 {
                get {
                    return ((string)(this[this.tableAllocateSub.InvFree_1Column]));
                }
                set {
                    this[this.tableAllocateSub.InvFree_1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_2 {
                get {
                    return ((string)(this[this.tableAllocateSub.InvFree_2Column]));
                }
                set {
                    this[this.tableAllocateSub.InvFree_2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_3 {
                get {
                    return ((string)(this[this.tableAllocateSub.InvFree_3Column]));
                }
                set {
                    this[this.tableAllocateSub.InvFree_3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_4 {
                get {
                    return ((string)(this[this.tableAllocateSub.InvFree_4Column]));
                }
                set {
                    this[this.tableAllocateSub.InvFree_4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_5 {
                get {
                    return ((string)(this[this.tableAllocateSub.InvFree_5Column]));
                }
                set {
                    this[this.tableAllocateSub.InvFree_5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_6 {
                get {
                    return ((string)(this[this.tableAllocateSub.InvFree_6Column]));
                }
                set {
                    this[this.tableAllocateSub.InvFree_6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_7 {
                get {
                    return ((string)(this[this.tableAllocateSub.InvFree_7Column]));
                }
                set {
                    this[this.tableAllocateSub.InvFree_7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_8 {
                get {
                    return ((string)(this[this.tableAllocateSub.InvFree_8Column]));
                }
                set {
                    this[this.tableAllocateSub.InvFree_8Column] = value;
                }
            }
            
            /// <summary>
            /// InvFree_9 has no catch either, so reading it while it holds DBNull throws
            /// InvalidCastException to the caller.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_9 {
                get {
                    return ((string)(this[this.tableAllocateSub.InvFree_9Column]));
                }
                set {
                    this[this.tableAllocateSub.InvFree_9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_10 {
                get {
                    return ((string)(this[this.tableAllocateSub.InvFree_10Column]));
                }
                set {
                    this[this.tableAllocateSub.InvFree_10Column] = value;
                }
            }
            
            /// <summary>
            /// Factor is typed as a string. The getter and setter do no numeric conversion, so any
            /// arithmetic needs parsing by the caller.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Factor {
                get {
                    return ((string)(this[this.tableAllocateSub.FactorColumn]));
                }
                set {
                    this[this.tableAllocateSub.FactorColumn] = value;
                }
            }
            
            /// <summary>
            /// EffBegDate is held as a string too. No date parsing or range check happens here, and
            /// nothing orders it against EffEndDate.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EffBegDate {
                get {
                    return ((string)(this[this.tableAllocateSub.EffBegDateColumn]));
                }
                set {
                    this[this.tableAllocateSub.EffBegDateColumn] = value;
                }
            }
            
            /// <summary>
            /// EffEndDate is unguarded like EffBegDate: reading it while it holds DBNull throws
            /// InvalidCastException, not StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EffEndDate {
                get {
                    return ((string)(this[this.tableAllocateSub.EffEndDateColumn]));
                }
                set {
                    this[this.tableAllocateSub.EffEndDateColumn] = value;
                }
            }
            
            /// <summary>
            /// ReplaceFlag is guarded like ID. A DBNull value is rewrapped as a
            /// StrongTypingException that names the ReplaceFlag column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReplaceFlag {
                get {
                    try {
                        return ((string)(this[this.tableAllocateSub.ReplaceFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“AllocateSub”中列“ReplaceFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocateSub.ReplaceFlagColumn] = value;
                }
            }
            
            /// <summary>
            /// Define_22 through Define_35 all use this guarded pattern. Reading any of them while
            /// it holds DBNull gives a StrongTypingException, unlike the InvFree properties, which
            /// throw InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_22 {
                get {
                    try {
                        return ((string)(this[this.tableAllocateSub.Define_22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“AllocateSub”中列“Define_22”的值为 DBNull。", e);
                    }
                }
                set {
                    // The string is stored as given. Until AcceptChanges, the row keeps the
                    // earlier value as its original version, so RejectChanges can restore it.
                    this[this.tableAllocateSub.Define_22Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_23 {
                get {
                    try {
                        return ((string)(this[this.tableAllocateSub.Define_23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“AllocateSub”中列“Define_23”的值为 DBNull。", e);
                    }
                }
                set {
                    // Assigning a string longer than the column's MaxLength, when one is set,
                    // throws ArgumentException from the DataRow setter.
                    this[this.tableAllocateSub.Define_23Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_24 {
                get {
                    try {
                        return ((string)(this[this.tableAllocateSub.Define_24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“AllocateSub”中列“Define_24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocateSub.Define_24Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_25 {
                get {
                    try {
                        return ((string)(this[this.tableAllocateSub.Define_25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“AllocateSub”中列“Define_25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocateSub.Define_25Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_26 {
                get {
                    try {
                        // Only InvalidCastException is caught. Other exceptions from the indexer,
                        // such as reading a deleted row, pass through unchanged.
                        return ((string)(this[this.tableAllocateSub.Define_26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“AllocateSub”中列“Define_26”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocateSub.Define_26Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_27 {
                get {
                    try {
                        return ((string)(this[this.tableAllocateSub.Define_27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“AllocateSub”中列“Define_27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocateSub.Define_27Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_28 {
                get {
                    try {
                        return ((string)(this[this.tableAllocateSub.Define_28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“AllocateSub”中列“Define_28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocateSub.Define_28Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_29 {
                get {
                    try {
                        return ((string)(this[this.tableAllocateSub.Define_29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“AllocateSub”中列“Define_29”的值为 DBNull。", e);
                    }
                }
                set {
                    // Inside BeginEdit and EndEdit, the new Define_29 value stays proposed until
                    // EndEdit, and CancelEdit discards it.
                    this[this.tableAllocateSub.Define_29Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_30 {
                get {
                    try {
                        return ((string)(this[this.tableAllocateSub.Define_30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“AllocateSub”中列“Define_30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocateSub.Define_30Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_31 {
                get {
                    try {
                        return ((string)(this[this.tableAllocateSub.Define_31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“AllocateSub”中列“Define_31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocateSub.Define_31Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_32 {
                get {
                    try {
                        // The cast reads the row's default version, which is the current value
                        // unless the row is being edited.
                        return ((string)(this[this.tableAllocateSub.Define_32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“AllocateSub”中列“Define_32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocateSub.Define_32Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_33 {
                get {
                    try {
                        return ((string)(this[this.tableAllocateSub.Define_33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“AllocateSub”中列“Define_33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocateSub.Define_33Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_34 {
                get {
                    try {
                        return ((string)(this[this.tableAllocateSub.Define_34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“AllocateSub”中列“Define_34”的值为 DBNull。", e);
                    }
                }
                set {
                    // As with the other setters, handlers for the table's ColumnChanging event see
                    // the new Define_34 value before it is stored.
                    this[this.tableAllocateSub.Define_34Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_35 {
                get {
                    try {
                        // Define_35 is the last guarded property. Its DBNull message names the
                        // Define_35 column of the AllocateSub table.
                        return ((string)(this[this.tableAllocateSub.Define_35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“AllocateSub”中列“Define_35”的值为 DBNull。", e);
                    }
                }
                set {
                    // Stores the new Define_35 value through the same indexer path as every other
                    // setter in this row type.
                    this[this.tableAllocateSub.Define_35Column] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
